// Stand-ins for the anti-cheat obscured types: they hold the value plainly, with no masking.
namespace CodeStage.AntiCheat.ObscuredTypes {
	public struct ObscuredInt {
		int value;

		public static implicit operator ObscuredInt(int value) {
			ObscuredInt obscured = new ObscuredInt();
			obscured.value = value;
			return obscured;
		}

		public static implicit operator int(ObscuredInt obscured) {
			return obscured.value;
		}

		public override string ToString() {
			return value.ToString();
		}
	}

	public class ObscuredString {
		string value;

		/// <summary>
		/// A null string gives an ObscuredString that holds null here, whereas the anti-cheat
		/// library's conversion returns null itself; in both cases converting back gives null.
		/// </summary>
		public static implicit operator ObscuredString(string value) {
			ObscuredString obscured = new ObscuredString();
			obscured.value = value;
			return obscured;
		}

		public static implicit operator string(ObscuredString obscured) {
			return obscured == null ? null : obscured.value;
		}

		public override string ToString() {
			return value;
		}
	}
}
