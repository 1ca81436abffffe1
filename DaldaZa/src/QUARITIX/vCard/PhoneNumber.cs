using System;

namespace QUARITIX.vCard
{
	/// <summary>
	/// vCard phone number types.
	/// </summary>
	[Flags]
	public enum PhoneNumberType_enum
	{
		NotSpecified = 0,
		Preferred = 1,
		Home = 2,
		Msg = 4,
		Work = 8,
		Voice = 16,
		Fax = 32,
		Cellular = 64,
		Video = 128,
		Pager = 256,
		BBS = 512,
		Modem = 1024,
		Car = 2048,
		ISDN = 4096,
		PCS = 8192
	}

	/// <summary>
	/// A vCard phone number (a TEL item).
	/// </summary>
	public class PhoneNumber
	{
		internal PhoneNumber(Item item,PhoneNumberType_enum type,string number)
		{
			Item   = item;
			Type   = type;
			Number = number;
		}

		public Item Item { get; private set; }
		public PhoneNumberType_enum Type { get; private set; }
		public string Number { get; private set; }

		/// <summary>
		/// Parses a phone number from a TEL item; its parameters list the types (TYPE=WORK,VOICE or WORK;VOICE).
		/// </summary>
		internal static PhoneNumber Parse(Item item)
		{
			PhoneNumberType_enum type = PhoneNumberType_enum.NotSpecified;
			string parameters = (item.ParametersString ?? "").ToUpperInvariant().Replace("TYPE=","");
			foreach(string parameter in parameters.Split(new char[]{',',';'},StringSplitOptions.RemoveEmptyEntries)){
				foreach(PhoneNumberType_enum value in Enum.GetValues(typeof(PhoneNumberType_enum))){
					if(value != PhoneNumberType_enum.NotSpecified && PhoneTypeToString(value).Equals("TYPE=" + parameter.Trim(),StringComparison.Ordinal)){
						type |= value;
					}
				}
			}
			return new PhoneNumber(item,type,item.Value);
		}

		/// <summary>
		/// Turns phone number types into the TEL item's parameters, for example "TYPE=WORK,VOICE".
		/// </summary>
		internal static string PhoneTypeToString(PhoneNumberType_enum type)
		{
			string names = "";
			foreach(PhoneNumberType_enum value in Enum.GetValues(typeof(PhoneNumberType_enum))){
				if(value != PhoneNumberType_enum.NotSpecified && (type & value) != 0){
					names += (names.Length > 0 ? "," : "") + (value == PhoneNumberType_enum.Preferred ? "PREF" : value == PhoneNumberType_enum.Cellular ? "CELL" : value.ToString().ToUpperInvariant());
				}
			}
			return names.Length > 0 ? "TYPE=" + names : "";
		}
	}
}
