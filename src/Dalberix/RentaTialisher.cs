/*
 * Enums for ad results, interstitial frequency modes, banner size states and banner positions;
 * NONE = -1 keeps "unset" apart from TOPLEFT, which is 0.
 */
using System.Runtime.CompilerServices;

namespace Dalberix
{
	public enum eRentaTia_AdStatus
	{
		SUCCESS,
		NOT_AVAILABLE,
		FAILED,
		CLICKED,
		CLOSED
	}
	public enum eRentaTia_InterstitialScenario
	{
		COUNT_FREQUENCY,
		SECONDS_FREQUENCY,
		ALWAYS
	}
	public enum eRentaTia_BannerResizes
	{
		EXPANDED,
		COLLAPSED
	}
	public enum eRentaTia_BannerPosition
	{
		NONE = -1,
		TOPLEFT,
		TOPCENTER,
		TOPRIGHT,
		CENTER,
		BOTTOMLEFT,
		BOTTOMCENTER,
		BOTTOMRIGHT
	}
}
