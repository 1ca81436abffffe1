/*
 * Translates the position chosen in a DevExpress combo box into a fixed column-name string. The
 * single method reads only SelectedIndex from the control it is given, so the order of the combo's
 * items must match the case order here: index 0 yields Company, 15 yields EmailAddress and 36
 * yields LastName. Every index without a case, including a negative one, falls back to Address,
 * the same string index 1 gives. A caller therefore cannot tell from the result alone whether
 * there was no usable selection or an explicit Address choice.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;


namespace DaldaZa
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of combo boxes.
    /// </summary>
    public class GetColumnsNames
    {
        /// <summary>
        /// Assigns tagName in exactly one switch branch and returns it after the switch. tagName
        /// starts empty, but every path overwrites it, default included, so the method never
        /// returns an empty string. A null cbName throws NullReferenceException when SelectedIndex
        /// is read.
        /// </summary>
        public string GetSelectColoumnName(DevExpress.XtraEditors.ComboBoxEdit cbName)
        {
            string tagName = "";
            switch (cbName.SelectedIndex)
            {
                case 0: //company
                    {
                        tagName = "Company";
                        break;

                    }
                case 1: //Address
                    {
                        tagName = "Address";
                        break;
                    }
                case 2: //Address2
                    {
                        tagName = "Address2";
                        break;
                    }
                case 3: //City
                    {
                        tagName = "City";
                        break;
                    }
                case 4: //Zip
                    {
                        tagName = "Zip";
                        break;
                    }
                case 5: //State
                    {
                        tagName = "State";
                        break;
                    }
                case 6: //County
                    {
                        tagName = "County";
                        break;
                    }
                case 7: //BuildingName
                    {
                        tagName = "BuildingName";
                        break;
                    }
                case 8: //Country
                    {
                        tagName = "Country";
                        break;
                    }
                case 9: //Telephone1
                    {
                        tagName = "Telephone1";
                        break;
                    }
                case 10: //PhoneExt
                    {
                        tagName = "PhoneExt";
                        break;
                    }
                case 11: //Telephone2
                    {
                        tagName = "Telephone2";
                        break;
                    }
                case 12: //FreePhone
                    {
                        tagName = "FreePhone";
                        break;
                    }
                case 13: //Fax
                    {
                        tagName = "Fax";
                        break;
                    }
                case 14: //Mobile
                    {
                        tagName = "Mobile";
                        break;
                    }
                case 15: //EmailAddress
                    {
                        tagName = "EmailAddress";
                        break;
                    }
                case 16: //URL
                    {
                        tagName = "URL";
                        break;
                    }
                case 17: //Servicetagname
                    {
                        // Index 17 returns ServiceOrProductDescription, which is longer than its
                        // case label, so code that matches on the result must use this full name.
                        tagName = "ServiceOrProductDescription";
                        break;
                    }

                case 18: //Businessourstagname
                    {
                        // Index 18 likewise returns BusinessHours rather than the label text.
                        tagName = "BusinessHours";
                        break;
                    }

                case 19: //Department
                    {
                        tagName = "Department";
                        break;
                    }

                case 20: //Foundationdate
                    {
                        // FoundationDate here and FoundationYear at index 21 are separate names,
                        // so picking one never yields the other.
                        tagName = "FoundationDate";
                        break;
                    }

                case 21: //foundationyear
                    {
                        tagName = "FoundationYear";
                        break;
                    }
                case 22: //OwnerName
                    {
                        tagName = "OwnerName";
                        break;
                    }
                case 23: //OwnerEmail
                    {
                        tagName = "OwnerEmail";
                        break;
                    }
                case 24: //PresidentName
                    {
                        tagName = "PresidentName";
                        break;
                    }
                case 25: //PresidentEmail
                    {
                        tagName = "PresidentEmail";
                        break;
                    }
                case 26: //VicePresidentName
                    {
                        tagName = "VicePresidentName";
                        break;
                    }
                case 27: //VPEmail
                    {
                        // Index 27 returns the short form VPEmail.
                        tagName = "VPEmail";
                        break;
                    }
                case 28: //MarketingResponsableName
                    {
                        tagName = "MarketingResponsableName";
                        break;
                    }
                case 29: //NoteAboutContact
                    {
                        tagName = "NoteAboutContact";
                        break;
                    }
                case 30: //ContactName
                    {
                        // From this case through case 36 the break shares the assignment's line;
                        // the behaviour matches the earlier cases.
                        tagName = "ContactName"; break;
                    }
                case 31: //Title
                    {
                        tagName = "Title"; break;
                    }
                case 32: //Source
                    {
                        tagName = "Source"; break;
                    }
                case 33: //DateAdd
                    {
                        tagName = "DateAdd"; break;
                    }

                case 34: //Group
                    {
                        tagName = "Group"; break;
                    }

                case 35: //FirstName
                    {
                        tagName = "FirstName"; break;
                    }

                case 36: //LastName
                    {
                        tagName = "LastName"; break;
                    }
                // Reached for any index outside 0 to 36, so an unselected or out-of-range combo
                // still produces a usable name.
                default: //theAddress
                    {
                        tagName = "Address";
                        break;
                    }
            }
            return tagName;
        }
    }
}
