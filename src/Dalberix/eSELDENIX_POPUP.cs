/*
 * Popup kinds and popup buttons; NONE = -1 keeps real entries from 0, and COUNT equals their
 * number (5 and 4).
 */
using UnityEngine;

namespace Dalberix
{
	public enum eSELDENIX_POPUP
	{
		NONE = -1,
		POPUP_OK,
		POPUP_YES_NO,
		POPUP_YES_NO_CANCEL,
		POPUP_WAIT,
		POPUP_RENTATIA_MSG,
		COUNT
	}
	public enum eSELDENIX_POPUP_BUTTON
	{
		NONE = -1,
		OK,
		YES,
		NO,
		CANCEL,
		COUNT
	}
}
