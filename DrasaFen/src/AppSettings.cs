using System;
using System.Collections.Generic;

namespace DrasaFen {
		/// <summary>
		/// The program's settings, kept in an XML file by ReadAndWriteSettings. Every member is a
		/// public field with the value a new installation starts with; XmlSerializer needs the
		/// parameterless constructor.
		/// </summary>
		public class AppSettings {
			/// <summary>
			/// Program language ("en", "fr" or "es"), default location and the user's category list.
			/// </summary>
			public string	ProgramUILanguage							= "en";
			public string	DefaulLocation								= "";
			public List<string>	CustomCategoriesList						= new List<string>();

			/// <summary>
			/// Duplicate check in the list's database: with none of the three fields chosen the
			/// program itself falls back to the telephone, so the telephone is on from the start.
			/// </summary>
			public bool		CheckForDuplicates							= true;
			public bool		CheckDuplicateWithAddress					= false;
			public bool		CheckDuplicateWithCompany					= false;
			public bool		CheckDuplicateWithTelephone					= true;

			/// <summary>
			/// Google Maps keys and the daily request count. TodayGoogleAPIUsed restarts at zero when
			/// TodayDate is not the current day (Pacific time); a job stops once it reaches DailyQuota.
			/// </summary>
			public string	GoogleMapsAPIKey							= "";
			public string	GoogleMapDemoAPI							= "";
			public bool		CombineAPIs									= false;
			public int		DailyQuota									= 2500;
			public int		TodayGoogleAPIUsed							= 0;
			public DateTime	TodayDate									= DateTime.MinValue;
			public bool		GetAddressLatidudeAndLongitudeInfo			= false;

			/// <summary>
			/// Saving: auto-save after AutoSaveEvery contacts (standard editions only), and the grid's
			/// row states are committed every ComminChangesAfter rows (15, as in frmMain).
			/// </summary>
			public bool		EnableAutoSave								= false;
			public int		AutoSaveEvery								= 100;
			public int		ComminChangesAfter							= 15;

			/// <summary>
			/// Job limits and delays. Minutes and seconds as named: MaximunMinutes ends a job,
			/// DelayBetweenRequest is the upper bound of a random pause (0 to n-1 s), a page visit
			/// waits 20 s unless the custom delay is on.
			/// </summary>
			public int		MaximunMinutes								= 60;
			public bool		MakeApauseAfterVisited						= false;
			public int		MakePauseAfterTotalPages					= 50;
			public int		MakePauseDelayInSecond						= 30;
			public bool		EnableWebPageVisitCustomDelayInSec			= false;
			public int		WebPageVisitCustomDelayInSec				= 20;
			public int		GetSearchResultsDelay						= 5;
			public int		DelayBetweenRequest							= 5;
			public bool		enableMaximunSearchPerKeyword				= false;
			public int		MaximumSearchPerKeyword						= 100;
			public bool		ShowRequiredLocationAgain					= true;

			/// <summary>
			/// Keyword lines: with the split on, a line is cut at KeywordSplitter (one character) and
			/// the fields at KeywordSearchIndex and KeywordRecordId give the keyword and its record id.
			/// </summary>
			public bool		KeywordLIneSplitIsEnable					= false;
			public string	KeywordSplitter								= ";";
			public int		KeywordSearchIndex							= 0;
			public int		KeywordRecordId								= 1;

			/// <summary>
			/// E-mail addresses containing one of these phrases are ignored while the option is on.
			/// </summary>
			public bool		UseEmailAddressPhrases						= false;
			public List<string>	EmailAddressPhraseList						= new List<string>();

			/// <summary>
			/// One proxy server (password stored encrypted, time-out in seconds) or a list of them.
			/// </summary>
			public bool		UseProxyServer								= false;
			public string	ProxyServerName								= "";
			public int		ProxyServerPort								= 8080;
			public string	ProxyServerUserName							= "";
			public string	ProxyServerPassword							= "";
			public int		ProxyServerConnectionTimeOut				= 30;
			public bool		ProxyServerRequiredAuth						= false;
			public bool		UseProxyServerList							= false;
			public List<ProxyServer>	ProxyServers								= new List<ProxyServer>();
			public bool		UseProxyQUARITIXServerList					= false;

			/// <summary>
			/// Export: with useExportOptions off every column is exported under the names below; with it
			/// on, only the chosen ones. The grid has no SCIAN or SIC column, so those two are off.
			/// </summary>
			public bool		useExportOptions							= false;
			public bool		ExportCompanyName							= true;
			public bool		ExportAddress								= true;
			public bool		ExportAddress2								= true;
			public bool		ExportBuildingName							= true;
			public bool		ExportCounty								= true;
			public bool		ExportCity									= true;
			public bool		ExportZipCode								= true;
			public bool		ExportStateProvince							= true;
			public bool		ExportCountry								= true;
			public bool		ExportTelephone								= true;
			public bool		ExportPhoneExt								= true;
			public bool		ExportTelephone2							= true;
			public bool		ExportPhoneTollFree							= true;
			public bool		ExportFax									= true;
			public bool		ExportMobile								= true;
			public bool		ExportEmail									= true;
			public bool		ExportWebSite								= true;
			public bool		ExportContactName							= true;
			public bool		ExportContactTitle							= true;
			public bool		ExportFirstName								= true;
			public bool		ExportLastName								= true;
			public bool		ExportDepartment							= true;
			public bool		ExportClassification						= true;
			public bool		ExportServiceOrProduct						= true;
			public bool		ExportScianCode								= false;
			public bool		ExportSicCode								= false;
			public bool		ExportDateAdd								= true;
			public bool		ExportFoundationDate						= true;
			public bool		ExportFoundationYear						= true;
			public bool		ExportMarketingResponsablename				= true;
			public bool		ExportOwnerName								= true;
			public bool		ExportOwnerEmail							= true;
			public bool		ExportPresidentName							= true;
			public bool		ExportPresidentEmail						= true;
			public bool		ExportVPName								= true;
			public bool		ExportVPEmail								= true;
			public bool		ExportSource								= true;
			public bool		ExportNoteAbout								= true;
			public bool		ExportBusinessHours							= true;
			public bool		ExportSearchKeyword							= true;
			public bool		ExportSearchLocation						= true;
			public bool		ExportLatidude								= true;
			public bool		ExportLongitude								= true;
			public bool		ExportMapURL								= true;
			public bool		ExportRecodrId								= true;
			public bool		ExportRating								= true;
			public string	ExportFieldNameCompanyName					= "Company";
			public string	ExportFieldNameAddress						= "Address";
			public string	ExportFieldNameAddress2						= "Address 2";
			public string	ExportFieldNameBuildingName					= "Building Name";
			public string	ExportFieldNameCounty						= "County";
			public string	ExportFieldNameCity							= "City";
			public string	ExportFieldNameZipCode						= "Zip";
			public string	ExportFieldNameStateProvince				= "State";
			public string	ExportFieldNameCountry						= "Country";
			public string	ExportFieldNameTelephone					= "Telephone";
			public string	ExportFieldNamePhoneExt						= "Phone Ext";
			public string	ExportFieldNameTelephone2					= "Telephone 2";
			public string	ExportFieldNamePhoneTollFree				= "Free Phone";
			public string	ExportFieldNameFax							= "Fax";
			public string	ExportFieldNameMobile						= "Mobile";
			public string	ExportFieldNameEmail						= "Email Address";
			public string	ExportFieldNameWebSite						= "URL";
			public string	ExportFieldNameContactName					= "ContactName";
			public string	ExportFieldNameContactTitle					= "Title";
			public string	ExportFieldNameFirstName					= "First Name";
			public string	ExportFieldNameLastName						= "Last Name";
			public string	ExportFieldNameDepartment					= "Department";
			public string	ExportFieldNameClassification				= "Group";
			public string	ExportFieldNameServiceOrProduct				= "Service Or Product Description";
			public string	ExportFieldNameScianCode					= "SCIAN Code";
			public string	ExportFieldNameSicCode						= "SIC Code";
			public string	ExportFieldNameDateAdd						= "Date Add";
			public string	ExportFieldNameFoundationDate				= "Foundation Date";
			public string	ExportFieldNameFoundationYear				= "Foundation Year";
			public string	ExportFieldNameMarketingResponsableName		= "Marketing Responsable Name";
			public string	ExportFieldNameOwnerName					= "Owner Name";
			public string	ExportFieldNameOwnerEmail					= "Owner Email";
			public string	ExportFieldNamePresidentName				= "President Name";
			public string	ExportFieldNamePresidentEmail				= "President Email";
			public string	ExportFieldNameVPName						= "Vice President Name";
			public string	ExportFieldNameVPEmail						= "VP Email";
			public string	ExportFieldNameSource						= "Source";
			public string	ExportFieldNameNoteAbout					= "Note About Contact";
			public string	ExportFieldNameBusinessHours				= "Business Hours";
			public string	ExportFieldsearchKeyword					= "Search Keyword Used";
			public string	ExportFieldSearchLocation					= "Search Location";
			public string	ExportLatidudeField							= "Latitude";
			public string	ExportLongitudeField						= "Longitude";
			public string	ExportMapField								= "Map";
			public string	ExportFieldNameRecordId						= "Record Id";
			public string	ExportFieldNameRating						= "Rating";

				public AppSettings ()
					{
					}
		}
	}
