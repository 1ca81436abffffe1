using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace DrasaFen {
		/// <summary>
		/// Languages the licence dialogs are shown in.
		/// </summary>
		public enum ENUMLanguageList {
			ENUM_LANGUAGE_EN,
			ENUM_LANGUAGE_FR,
			ENUM_LANGUAGE_ES
		}

		/// <summary>
		/// Kind of registration handed to dlgRegistration; the program passes only the default.
		/// </summary>
		public enum RegistrationTypeENUM {
		}

		/// <summary>
		/// One add-in of the shared add-in list: its product code and its licence text.
		/// </summary>
		public class AddInManager {
			public string	AddInProductCode	= "";
			public string	AddInLicense		= "";
		}

		/// <summary>
		/// The shared add-in list, kept as an XML file.
		/// </summary>
		public class AppAddInManager {
			public List<AddInManager>	AddIns	= new List<AddInManager>();
		}

		/// <summary>
		/// Reads the shared add-in list file.
		/// </summary>
		public class ReadAndWriteLicenseClass {

				/// <summary>
				/// Returns the add-in list read from fileName; the list passed in (which may be
				/// null) is replaced by it.
				/// </summary>
				public AppAddInManager AddInLicenseList (AppAddInManager addInList, string fileName)
					{
					XmlSerializer serializer = new XmlSerializer(typeof(AppAddInManager));
					using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
						{
						return (AppAddInManager)serializer.Deserialize(stream);
						}
					}
		}

		/// <summary>
		/// Stands in for the maker's licence crypto (first layer, private key), which can't be had:
		/// it decodes nothing. Empty text gives empty text; any other text fails as a wrong key
		/// fails, so no licence is ever read.
		/// </summary>
		public class ReadProtectedLicense {

				public string DecryptString (string text, int bitStrength, string privateKeyXml)
					{
					if (string.IsNullOrEmpty(text))
						return "";
					throw new CryptographicException("The licence text cannot be decrypted with this key.");
					}
		}

		/// <summary>
		/// Stands in for the maker's licence crypto (second layer, bound to the machine), which
		/// can't be had: it decodes nothing. Empty text gives empty text; any other text fails as
		/// a wrong key fails.
		/// </summary>
		public static class LicenseFileCrypto {

				public static string Decrypt (string text, string key)
					{
					if (string.IsNullOrEmpty(text))
						return "";
					throw new CryptographicException("The licence text cannot be decrypted with this key.");
					}
		}
	}
