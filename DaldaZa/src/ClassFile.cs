/*
 * Holds the saved settings of a contact-list search together with the contacts it has collected,
 * in a shape that XmlSerializer can write to and read from XML. ClassFile keeps the search,
 * white-page and start-URL options as public fields with short element names, and keeps the
 * contacts in a private ArrayList that is exposed to the serializer only as the Addresses array
 * property. Each contact is an Address holding flat string and int fields. When a file is read,
 * the serializer builds the object through its parameterless constructor, so any element missing
 * from the file keeps the default given in its field initializer.
 */
using System.Xml.Serialization;
using System.Collections;

namespace DaldaZa
{
	/// <summary>
	/// The root element name and every XmlElement name below are what saved files contain, so
	/// renaming one makes older files load that value as its default without an error.
	/// </summary>
	[XmlRoot("ContactListBuilderFields")]
	public class ClassFile
	{
		[XmlElement("SOBGOKW")]
		public int SearchOptionByCategoryOrKeyword = 0;

		[XmlElement("SSE")]
		public int SelectedSearchWebSite;

		[XmlElement("SL")]
		public int SearchLanguage;

		[XmlElement("SP")]
		public int SearchStartPage;

		[XmlElement("SEK")]
		public string SearchEngineKeyword = "";

		[XmlElement("SEG")]
		public string SearchBySelectedCategory = "";

		[XmlElement("SBL")]
		public string SearchByLocation = "";

		/// <summary>
		/// For example, a file with no ML element loads this as 500.
		/// </summary>
		[XmlElement("ML")]
		public int maxContactToExtract = 500;

		[XmlElement("SWKL")]
		public bool SearchWithKeyWordList = false;

		[XmlElement("GC")]
		public string GroupClassification = "";

		[XmlElement("KL")]
		public string KeuwordList = "";

		[XmlElement("UEP")]
		public bool UseEndPage = false;

		[XmlElement("EP")]
		public int EndPage = 1;

		[XmlElement("SURLO")]
		public int StartURLOption;

		[XmlElement("SURL")]
		public string StartURL = "";

		[XmlElement("URLF")]
		public string URLListFilter = "";

		[XmlElement("SURLSP")]
		public int StartURLStartPage = 1;

		[XmlElement("SURLMax")]
		public int StartURLMaxLinkToGet = 500;

		[XmlElement("UFGC")]
		public int UseFoundGroupClassification;

		[XmlElement("GetDetailsInformation")]
		public bool GetDetailsInformation = true;
		
		[XmlElement("GetEmailFromWebSite")]
		public bool GetEmailFromWebSite = false;

		[XmlElement("ExtractOnlyURL")]
		public bool ExtractOnlyURL = true;
		
		[XmlElement("WSWS")]
		public int WhitePageSelectedWebSite = 0;
		
		[XmlElement("WSL")]
		public int WhitePageSelectedLanguage = 0;
		
		[XmlElement("WSP")]
		public string WhitePageStartPage = "";
		
		[XmlElement("WEP")]
		public string WhitePageEndPage = "";
		
		[XmlElement("WEPE")]
		public bool WhitePageEndPageIsEnable = false;
		
		[XmlElement("WMCTE")]
		public int WhitePageMaxContactToExtract = 500;
		
		[XmlElement("WFN")]
		public string WhitePageFirstName = "";
		
		[XmlElement("WLN")]
		public string WhitePageLastName = "";
		
		[XmlElement("WL")]
		public string WhitePageLocation = "";
		
		[XmlElement("WS")]
		public string WhitePageSate = "";
		
		[XmlElement("WSLNLE")]
		public bool WhitePageSearchListIsEnable = false;
		
		[XmlElement("WSLNL")]
		public string WhitePageLastnameList = "";
		
		[XmlElement("WSURL")]
		public string WhitePageStartURL = "";
		
		[XmlElement("WURLL")]
		public string WhitePageURLList = "";
		
		[XmlElement("WMCTES")]
		public int WhitePageMaxContactToExtractSpecific = 500;
		
		[XmlElement("WSOS")]
		public int WhitePageSearchOptionURL = 500;
		
		[XmlElement("WSOEOP")]
		public bool WhitePageSearchOptionOnlySetPage = false;

        [XmlElement("Radius")]
		public int Radius = 50000;

        /// <summary>
        /// The initializer is only the value for a new object; a loaded file overwrites it with
        /// whatever DBVersion it holds.
        /// </summary>
        [XmlElement("DBVersion")]
		public string _version = "1.0.0.0";
		
		/// <summary>
		/// Private, so XmlSerializer ignores it; only AddAddress and the Addresses setter fill it,
		/// and both add only Address objects, which the getter's CopyTo into an Address array
		/// relies on.
		/// </summary>
		private ArrayList _lstAddress;
		
		/// <summary>
		/// Parameterless constructor that XmlSerializer uses; it creates the list so that the
		/// Addresses getter and AddAddress never see a null list.
		/// </summary>
		public ClassFile()
		{
			_lstAddress = new ArrayList();
		}
		
		/// <summary>
		/// The serializer reads this getter to write the contacts and passes the whole array to the
		/// setter when loading.
		/// </summary>
		[XmlElement("Addresses")]
		public Address[] Addresses
		{
			get
			{
				// Each call builds a new array, so changing its slots does not change the stored
				// list, although the Address objects in it are the same instances as in the list.
				Address[] ppRet = new Address[_lstAddress.Count];
				_lstAddress.CopyTo(ppRet);
				return ppRet;
			}
			set
			{
				// A null value leaves the current contacts untouched, while an empty array clears
				// them all.
				if (value == null)
				{
					return;
				}
				Address[] ppArray = value;
				// Replaces the list rather than adding to it, so setting an array of two contacts
				// after three were stored leaves exactly those two.
				_lstAddress.Clear();
				foreach (Address p in ppArray)
				{
					_lstAddress.Add(p);
				}
			}
		}
		
		/// <summary>
		/// Appends at the end and returns the index the contact got, which is 0 for the first call
		/// on an empty list and 1 for the next.
		/// </summary>
		public int AddAddress(Address addr)
		{
			return _lstAddress.Add(addr);
		}
	}
	
	/// <summary>
	/// One contact record, serialized as a repeated Addresses element under the root.
	/// </summary>
	public class Address
	{
		[XmlElement("EA")]
		public string EmailAddress = "";
		
		[XmlElement("URL")]
		public string URL = "";
		
		[XmlElement("SO")]
		public string Source = "";
		
		/// <summary>
		/// Has no initializer, so a record built with the parameterless constructor holds
		/// DateTime.MinValue here until it is set.
		/// </summary>
		[XmlElement("DA")]
		public System.DateTime DateAdd;
		
		[XmlElement("GR")]
		public string Group = "";
		
		[XmlElement("FN")]
		public string FirstName = "";
		
		[XmlElement("LN")]
		public string LastName = "";
		
		[XmlElement("C")]
		public string Company = "";
		
		[XmlElement("T")]
		public string Title = "";
		
		[XmlElement("D")]
		public string Department = "";
		
		[XmlElement("A")]
		public string CIEAddress = "";
		
		[XmlElement("A2")]
		public string Address2 = "";
		
		[XmlElement("CI")]
		public string City = "";
		
		[XmlElement("S")]
		public string State = "";
		
		[XmlElement("Z")]
		public string Zip = "";
		
		[XmlElement("CO")]
		public string Country = "";
		
		[XmlElement("TE1")]
		public string Telephone1 = "";
		
		[XmlElement("TE2")]
		public string Telephone2 = "";
		
		[XmlElement("F")]
		public string Fax = "";
		
		[XmlElement("M")]
		public string Mobile = "";
		
		[XmlElement("FP")]
		public string FreePhone = "";
		
		[XmlElement("SPD")]
		public string ServiceOrProductDescription = "";
		
		[XmlElement("BH")]
		public string BusinessHours = "";
		
		[XmlElement("FD")]
		public string FoundationDate = "";

        [XmlElement("FY")]
		public int FoundationYear = 0;
		
		[XmlElement("ON")]
		public string OwnerName = "";
		
		[XmlElement("PN")]
		public string PresidentName = "";
		
		[XmlElement("VPN")]
		public string VicePresidentName = "";
		
		[XmlElement("MRN")]
		public string MarketingResponsableName = "";
		
		[XmlElement("OE")]
		public string OwnerEmail = "";
		
		[XmlElement("PE")]
		public string PresidentEmail = "";
		
		[XmlElement("VPE")]
		public string VPEmail = "";
		
		[XmlElement("NAC")]
		public string NoteAboutContact = "";
		
		[XmlElement("TE")]
		public int PhoneExt = 0;
		
		[XmlElement("BN")]
		public string BuildingName = "";
		
		[XmlElement("COU")]
		public string County = "";
		
		[XmlElement("CN")]
		public string ContactName = "";
		
		[XmlElement("SSK")]
		public string SearchKeyword = "";
		
		[XmlElement("SSL")]
		public string SearchLocation = "";
		
		[XmlElement("Rd")]
		public string RecordId = "";
		
		[XmlElement("Rt")]
		public string Rating = "";
		
		[XmlElement("TR")]
		public int TotalRating = 0;
		
		[XmlElement("PL")]
		public int PriceLevel = 1;

        [XmlElement("PId")]
		public string PlaceId = "";
		
		[XmlElement("MId")]
		public string MapId = "";
		
		/// <summary>
		/// Needed by XmlSerializer, which cannot create an Address without it; every field keeps
		/// its initializer value.
		/// </summary>
		public Address()
		{
		}
		
		/// <summary>
		/// The parameter order does not follow the field order: pFreePhone comes before pMobile,
		/// pMapId before pPlaceId, and pPriceLevel before pTotalRating. Neighbouring parameters
		/// often share a type, so passing values in field order still compiles but puts them in the
		/// wrong fields.
		/// </summary>
		public Address(string pEmailAddress, string pURL, string pSource, string pGroup, string pFirstName, string pLastName, string pCompany, string pTitle, string pDepartment, string pCIEAddress, string pAddress2, string pCity, string pState, string pZip, string pCountry, string pTelephone1, string pTelephone2, string pFax, string pFreePhone, string pMobile, string pServiceOrProductDescription, string pBusinessOurs, string pFoundationDate, string pOwnerName, string pPresidentName, string pVicePresidentName, string pMarketingResponsableName, string pOwnerEmail, string pPresidentEmail, string pVPEmail, string pNoteAboutContact, int pFoundationYear, int pPhoneExt, string pBuildingName, string pCounty, string pContactName, System.DateTime pDateAdd, string pSearchKeyword, string pSearchLocation, string pRecordId, string pRating, string pMapId, string pPlaceId, int pPriceLevel, int pTotalRating)
		{
			EmailAddress = pEmailAddress;
			Source = pSource;
			URL = pURL;
			DateAdd = pDateAdd;
			Group = pGroup;
			FirstName = pFirstName;
			LastName = pLastName;
			Company = pCompany;
			Title = pTitle;
			Department = pDepartment;
			CIEAddress = pCIEAddress;
			Address2 = pAddress2;
			City = pCity;
			State = pState;
			Zip = pZip;
			Country = pCountry;
			Telephone1 = pTelephone1;
			Telephone2 = pTelephone2;
			Fax = pFax;
			FreePhone = pFreePhone;
			Mobile = pMobile;
			ServiceOrProductDescription = pServiceOrProductDescription;
			BusinessHours = pBusinessOurs;
			FoundationDate = pFoundationDate;
			OwnerName = pOwnerName;
			PresidentName = pPresidentName;
			VicePresidentName = pVicePresidentName;
			MarketingResponsableName = pMarketingResponsableName;
			OwnerEmail = pOwnerEmail;
			PresidentEmail = pPresidentEmail;
			VPEmail = pVPEmail;
			NoteAboutContact = pNoteAboutContact;
			FoundationYear = pFoundationYear;
			PhoneExt = pPhoneExt;
			BuildingName = pBuildingName;
			County = pCounty;
			ContactName = pContactName;
			SearchKeyword = pSearchKeyword;
			SearchLocation = pSearchLocation;
			RecordId = pRecordId;
			Rating = pRating;
			// PriceLevel and TotalRating are set from the last two parameters, which come in the
			// opposite order to these two lines.
			PriceLevel = pPriceLevel;
			TotalRating = pTotalRating;
			MapId = pMapId;
			PlaceId = pPlaceId;
		}
	}
}
