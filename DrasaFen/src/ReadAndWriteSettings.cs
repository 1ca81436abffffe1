using System;
using System.IO;
using System.Xml.Serialization;

namespace DrasaFen {
		/// <summary>
		/// Reads and writes AppSettings as an XML file.
		/// </summary>
		public class ReadAndWriteSettings {

				/// <summary>
				/// Returns the settings saved in fileName. When the file does not exist yet, new
				/// settings with their defaults are saved there and returned.
				/// </summary>
				public AppSettings LoadSettings (string fileName)
					{
					if (!File.Exists(fileName))
						{
						AppSettings defaults = new AppSettings();
						SaveSettings(ref defaults, fileName);
						return defaults;
						}
					XmlSerializer serializer = new XmlSerializer(typeof(AppSettings));
					using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
						{
						return (AppSettings)serializer.Deserialize(stream);
						}
					}

				/// <summary>
				/// Writes settings to fileName, creating its folder when needed.
				/// </summary>
				public void SaveSettings (ref AppSettings settings, string fileName)
					{
					string folder = Path.GetDirectoryName(fileName);
					if (!string.IsNullOrEmpty(folder))
						Directory.CreateDirectory(folder);
					XmlSerializer serializer = new XmlSerializer(typeof(AppSettings));
					using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
						{
						serializer.Serialize(stream, settings);
						}
					}
		}
	}
