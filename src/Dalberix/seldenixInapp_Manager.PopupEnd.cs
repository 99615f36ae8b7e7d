/*
 * Shows the closing popup of a store operation from a coroutine. It waits until no popup is open,
 * then opens a one-button popup; on success that popup's callback finishes the operation with
 * true.
 */
using System;
using System.Collections;

namespace Dalberix
{
	public partial class seldenixInapp_Manager
	{
		/// <summary>
		/// The result popup: the success text, or INAPP_MSG_STORE_FAILED on an error. Closing it
		/// finishes the operation.
		/// </summary>
		IEnumerator coShowPopupEnd (string popupSuccessKey, eSeldenixInapp_Error error)
		{
			// Checked once a frame, so the result never opens over another popup.
			while (seldenixPopupManager.GetInstance().IsOpen())
			{
				yield return null;
			}

			if (error == eSeldenixInapp_Error.CHOCOINAPP_NO_ERROR)
			{
				seldenixPopupManager.GetInstance().ShowPopup(eSELDENIX_POPUP.POPUP_OK, new seldenixI18N_String(seldenixI18N.kCommonPrefix, popupSuccessKey, -1), this.onPopupSuccess, null, null, null);
			}
			else
			{
				seldenixPopupManager.GetInstance().ShowPopup(eSELDENIX_POPUP.POPUP_OK, new seldenixI18N_String(seldenixI18N.kCommonPrefix, "INAPP_MSG_STORE_FAILED", -1), this.onPopupFail, null, null, null);
			}
		}

		bool onPopupSuccess (eSELDENIX_POPUP_BUTTON _button)
		{
			OperationFinished(true);
			return true;
		}
	}
}
