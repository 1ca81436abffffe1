/*
 * Holds proxy server settings in public fields that map to named XML elements, so XmlSerializer
 * can read and write them, and keeps three process-wide add-in flags in static properties. Either
 * constructor builds a ProxyServer, and the flags are shared by every caller.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Security.Principal;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.IO.Compression;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using DevExpress.Data.Filtering;

namespace DrasaFen {
		public class ProxyServer {
			/// <summary>
			/// Left at Guid.Empty when the parameterless constructor is used.
			/// </summary>
			[XmlElement("ProxyId")]					public Guid ProxyId;
			[XmlElement("RequiredAuthentication")]	public Boolean RequiredAuthentication;
			/// <summary>
			/// Text fields start as empty strings rather than null, and port and timeout are stored
			/// unparsed as text.
			/// </summary>
			[XmlElement("ProxyServerName")]			public string ProxyServerName	= "";
			[XmlElement("UserName")]				public string UserName			= "";
			[XmlElement("Password")]				public string Password			= "";
			[XmlElement("Port")]					public string Port				= "";
			[XmlElement("TimeOut")]					public string TimeOut			= "";

				/// <summary>
				/// XmlSerializer needs a public parameterless constructor to create instances when
				/// deserializing.
				/// </summary>
				public ProxyServer ()
					{
					}

				/// <summary>
				/// Arguments come in a different order from the fields: port is second and the
				/// authentication flag is last.
				/// </summary>
				public ProxyServer (Guid id, String pServerName, String pPort, String pUserName, String pPassword, String pTimeOut, Boolean pRequiredAuthentication )
					{
					ProxyId                   = id;
					ProxyServerName			  = pServerName;
					UserName				  = pUserName;
					Password				  = pPassword;
					TimeOut					  = pTimeOut;
					RequiredAuthentication	  = pRequiredAuthentication;
					Port					  = pPort;
					}
				 
		}

		public class AddInsStatusStaticClass {
			/// <summary>
			/// Each flag is false until a setter changes it.
			/// </summary>
			private static bool		multiKeywordAddIn;
			private static bool		multiLinksAddIn;
			private static bool		startAtSpecificPage;

			public static bool		MultiKeywordAddIn							{get { return multiKeywordAddIn;				} set { multiKeywordAddIn				= value; }}
			public static bool		MultiLinksAddIn								{get { return multiLinksAddIn;					} set { multiLinksAddIn					= value; }}
			public static bool		StartAtSpecificPage							{get { return startAtSpecificPage;				} set { startAtSpecificPage				= value; }}
		}
	}
