using TMPro;

namespace Dalberix {
	public static class seldenixHelper {
		public static float GetFontSize(TextMeshPro text) {
			return text.fontSize;
		}

		/// <summary>
		/// Sets the text and puts back the given size (the authored one, read by GetFontSize).
		/// </summary>
		public static void SetText(TextMeshPro text, string str, float fontSize) {
			text.text = str;
			text.fontSize = fontSize;
		}
	}
}
