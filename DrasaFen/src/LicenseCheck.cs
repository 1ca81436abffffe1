// Stands in for the maker's licence server, which can't be had: the licence check always
// refuses, so the program stays a demo.
using System;

namespace DrasaFen {
		/// <summary>
		/// The online licence check made before a job starts.
		/// </summary>
		public class LicenseCheck {

				public LicenseCheck (string computerId, string backUpLicenseFileName, string licenseFileName, string licenseText, AppSettings settings, bool checkSerialNumber, string serialNumbers)
					{
					}

				/// <summary>
				/// Reports the licence as not verified: invalidLicense becomes "True" and the result
				/// is true, so the job is blocked. The other arguments are left as they are.
				/// </summary>
				public bool LicenseCheckIsExpired (ref string expirationDate, ref string edition, ref string invalidLicense)
					{
					invalidLicense = "True";
					return true;
					}
		}
	}
