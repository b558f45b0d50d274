using System.Globalization;

namespace Assets.Scripts.Util {
	public class FMUtil {
		// Comma thousands separators whatever the machine's culture: 12500 as "12,500".
		public static string FormatComma(int value) {
			return value.ToString("#,##0", CultureInfo.InvariantCulture);
		}
	}
}
