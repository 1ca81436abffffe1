/*
 * Carries one extracted business or contact record as an EventArgs payload: company, address,
 * phone, web, people, map and search-context values. All of them are strings except LastUpdate,
 * TotalRating and PriceLevel. Every property is a plain field wrapper or auto-property with no
 * validation, so callers may store null or any text. Identity rests on the telephone number alone:
 * ToString, Equals and GetHashCode all read tel, so two records with the same Tel count as
 * duplicates whatever their other fields hold.
 */
using System;

namespace DaldaZa
{
    public class ResultItemEventArgs : EventArgs
    {
        /// <summary>
        /// Fields in this first group have no initializer, so their properties return null until
        /// set.
        /// </summary>
        private string company;
        private string contactName;
        private string longitude;
        private string latitude;
        private string map;
        private string radius;
        private string detailedURL;
        private string source;
        private string group;
        private string firstName;
        private string lastName;
        private string title;
        private string department;
        private string services;
        private string county;
        private string mobile;
        private string buildingName;


        /// <summary>
        /// Fields from here on start as empty strings, so on a fresh instance their properties
        /// return "" rather than null.
        /// </summary>
        private string category = "";
        private string address1 = "";
        private string address2 = "";
        private string state = "";
        private string city = "";
        private string country = "";
        private string postcode = "";
        private string freeTel = "";
        private string tel = "";
        private string tel2 = "";
        private string fax = "";
        private string website = "";
        private string email = "";
        private string foundationDate = "";
        private string ownerName = "";
        private string presidentName = "";
        private string vicePresidentName = "";
        private string marketingResponsableName = "";
        private string ownerEmail =  "";
        private string presidentEmail =  "";
        private string vPresidentEmail =  "";
        private string noteAboutContact =  "";
        private string foundationYear = "";
        private string phoneExt = "";
        private string searchKeyword = "";
        private string searchLocation = "";
        private string recordId = "";
        /// <summary>
        /// Holds the local time at which the object was constructed, not the time it was later
        /// filled.
        /// </summary>
        private DateTime lastUpdate = DateTime.Now;
        /// <summary>
        /// Kept as text; the numeric TotalRating and PriceLevel below are separate int properties.
        /// </summary>
        private string rating = ""; // User Rating 

        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        public string ContactName
        {
            get { return contactName; }
            set { contactName = value; }
        }
        public string Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }
        public string Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }
        public string Map
        {
            get { return map; }
            set { map = value; }
        }
        public string Radius
        {
            get { return radius; }
            set { radius = value; }
        }
        public string DetailedURL
        {
            get { return detailedURL; }
            set { detailedURL = value; }
        }
        public string Source
        {
            get { return source; }
            set { source = value; }
        }
        public string Group
        {
            get { return group; }
            set { group = value; }
        }
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Department
        {
            get { return department; }
            set { department = value; }
        }
        public string Services
        {
            get { return services; }
            set { services = value; }
        }
        public string County
        {
            get { return county; }
            set { county = value; }
        }
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }
        public string BuildingName
        {
            get { return buildingName; }
            set { buildingName = value; }
        }



        //More Data
        public string Category
        {
            get { return category; }
            set { category = value; }
        }
        public string Address1
        {
            get { return address1; }
            set { address1 = value; }
        }
        public string Address2
        {
            get { return address2; }
            set { address2 = value; }
        }
        public string State
        {
            get { return state; }
            set { state = value; }
        }
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        public string Country
        {
            get { return country; }
            set { country = value; }
        }
        /// <summary>
        /// The ZipCode property is backed by the field named postcode.
        /// </summary>
        public string ZipCode
        {
            get { return postcode; }
            set { postcode = value; }
        }
        public string FreeTel
        {
            get { return freeTel; }
            set { freeTel = value; }
        }
        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }
        public string Tel2
        {
            get { return tel2; }
            set { tel2 = value; }
        }
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
        public string Website
        {
            get { return website; }
            set { website = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        /// <summary>
        /// Auto-property with no initializer, so unlike the fields around it, it starts as null.
        /// </summary>
        public string BusinessHours { get; set; }
        public string FoundationDate
        {
            get { return foundationDate; }
            set { foundationDate = value; }
        }
        public string OwnerName
        {
            get { return ownerName; }
            set { ownerName = value; }
        }
        public string PresidentName
        {
            get { return presidentName; }
            set { presidentName = value; }
        }
        public string VicePresidentName
        {
            get { return vicePresidentName; }
            set { vicePresidentName = value; }
        }
        public string MarketingResponsableName
        {
            get { return marketingResponsableName; }
            set { marketingResponsableName = value; }
        }
        public string OwnerEmail
        {
            get { return ownerEmail; }
            set { ownerEmail = value; }
        }
        public string PresidentEmail
        {
            get { return presidentEmail; }
            set { presidentEmail = value; }
        }
        public string VPresidentEmail
        {
            get { return vPresidentEmail; }
            set { vPresidentEmail = value; }
        }
        public string NoteAboutContact
        {
            get { return noteAboutContact; }
            set { noteAboutContact = value; }
        }
        public string FoundationYear
        {
            get { return foundationYear; }
            set { foundationYear = value; }
        }
        public string PhoneExt
        {
            get { return phoneExt; }
            set { phoneExt = value; }
        }
        public string SearchKeyword
        {
            get { return searchKeyword; }
            set { searchKeyword = value; }
        }
        public string SearchLocation
        {
            get { return searchLocation; }
            set { searchLocation = value; }
        }
        public string RecordId
        {
            get { return recordId; }
            set { recordId = value; }
        }
        public DateTime LastUpdate
        {
            get { return lastUpdate; }
            set { lastUpdate = value; }
        }
        public string Rating
        {
            get { return rating; }
            set { rating = value; }
        }

        /// <summary>
        /// Both start at 0 until assigned.
        /// </summary>
        public int TotalRating { get; set; }
        public int PriceLevel { get; set; }

        /// <summary>
        /// Both start as null until assigned.
        /// </summary>
        public string MapId { get; set; }
        public string PlaceId { get; set; }

        public override string ToString()
        {
            // Returns the phone number, so any list or control that shows the object through
            // ToString displays Tel.
            return tel;
        }
        public override bool Equals(object obj)
        {
            // True only for a non-null ResultItemEventArgs whose Tel equals this one's under
            // ordinal string comparison. For example, two records with Tel "123" but different
            // Company values compare equal, while a null argument or another type gives false.
            if (obj != null && obj is ResultItemEventArgs && (obj as ResultItemEventArgs).Tel == Tel)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // Hashing the same field that Equals compares gives equal records equal hash codes,
            // which hash sets and dictionary keys depend on to treat them as one entry.
            return tel.GetHashCode();
        }
    }
}
