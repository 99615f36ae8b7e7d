namespace Dalberix {
	/// <summary>
	/// Result of the e-mail sign-up (webservice_put.SOWS_RegisterEmail).
	/// </summary>
	public static class enteremailmodule {
		public static bool ErrorDisplay;
		public static bool GoodDisplay;
	}
}
