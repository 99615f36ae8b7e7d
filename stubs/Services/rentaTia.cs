// Stands in for the publisher's ad service (rentaTia: interstitials, banner, floating button).
// It prints what it is asked and never shows an ad.
using UnityEngine;

namespace Dalberix {
	public class rentaTia {
		static rentaTia s_Instance;

		public static rentaTia GetInstance() {
			if ( s_Instance == null ) { s_Instance = new rentaTia(); }
			return s_Instance;
		}

		public void rentaTia_Init() {
			Engine.Print("ads", "init");
		}

		public void SetScenario(string tag, eRentaTia_InterstitialScenario scenario, int value) {
			Engine.Print("ads", "scenario " + tag + " " + scenario + " " + value);
		}

		public void Interstitial_Show(string tag) {
			Engine.Print("ads", "interstitial " + tag);
		}

		public bool Interstitial_isVisible() {
			return false;
		}

		public void Banner_Show(eRentaTia_BannerPosition position) {
			Engine.Print("ads", "banner " + position);
		}

		public void Banner_Hide() {
			Engine.Print("ads", "banner hide");
		}
	}

	public class rentaTia_Button {
		static rentaTia_Button s_Instance;

		public static rentaTia_Button GetInstance() {
			if ( s_Instance == null ) { s_Instance = new rentaTia_Button(); }
			return s_Instance;
		}

		public void Show(bool bShow) {
			Engine.Print("ads", "button " + (bShow ? "show" : "hide"));
		}
	}
}
