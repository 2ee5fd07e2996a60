using System.Text;

namespace ApexBaseClasses
{
	public class StringUtilities
	{
		/// <summary>
		/// The first maxChars characters of s; null gives "".
		/// </summary>
		public static string Left(string s, int maxChars)
		{
			if (s == null)
			{
				return "";
			}
			return s.Length <= maxChars ? s : s.Substring(0, maxChars);
		}

		/// <summary>
		/// Splits a name written in PascalCase into words, each with a space before it:
		/// "ArmyReserve, Navy" gives " Army Reserve, Navy".
		/// </summary>
		public static string FormatObjectName(string name)
		{
			StringBuilder oBuilder = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				if (char.IsUpper(name[i]) && (i == 0 || name[i - 1] != ' '))
				{
					oBuilder.Append(' ');
				}
				oBuilder.Append(name[i]);
			}
			return oBuilder.ToString();
		}
	}
}
