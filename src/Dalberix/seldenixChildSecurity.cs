namespace Dalberix {
	/// <summary>
	/// The child-security screen is drawn by the native side; on Android EnableChildSecurity does
	/// nothing, so it is never visible.
	/// </summary>
	public static class seldenixChildSecurity {
		public static bool IsVisible() {
			return false;
		}
	}
}
