/*
 * Wraps one popup prefab. Popup_Init caches its buttons, its message text and the base font size,
 * Setup stores the four localized strings and draws them, and Redraw can run again later to
 * re-localize those same strings. The manager then calls Popup_Open, Popup_Update every frame,
 * PopupOnTouched on clicks and Popup_Close. Each of these forwards to a virtual hook, so a
 * subclass can add behavior without replacing the base flow.
 */
using TMPro;
using UnityEngine;

namespace Dalberix {
	public class seldenixPopup : MonoBehaviour {
		seldenixPopupButton[]		m_Buttons;
        TextMeshPro             m_Message;
        float                   m_MessageSize;

        seldenixI18N_String        m_strMessage;
        seldenixI18N_String        m_strYesOK;
        seldenixI18N_String        m_strNo;
        seldenixI18N_String        m_strCancel;

		public void Popup_Init() {
			// The true argument also collects inactive children, so buttons hidden at init time
			// are still found.
			m_Buttons = gameObject.GetComponentsInChildren<seldenixPopupButton>(true);
			m_Message = seldenixUtils.FindInChildren(gameObject, "message", true).GetComponent<TextMeshPro>();
            // The font size is cached once so that every later SetText call can pass the same base
            // size.
            if ( m_Message ) { m_MessageSize = seldenixHelper.GetFontSize(m_Message); }
			for ( int i = 0; i < m_Buttons.Length; ++i ) {
				m_Buttons[i].Init();
			}
			InitSpecific();
		}

        /// <summary>
        /// Each call replaces all four strings, so a label passed as null falls back to its default
        /// in Redraw.
        /// </summary>
        public void Setup(seldenixI18N_String strMessage, seldenixI18N_String strYesOK, seldenixI18N_String strNo, seldenixI18N_String strCancel) {
            m_strMessage = strMessage;
            m_strYesOK = strYesOK;
            m_strNo = strNo;
            m_strCancel = strCancel;

            Redraw();
        }

        // draw on screen
        public void Redraw() {
            if ( m_strMessage != null  ) {
                seldenixHelper.SetText(m_Message, seldenixI18N.GetStringWithKey(ref m_strMessage), m_MessageSize);
            }

            foreach ( seldenixPopupButton button in m_Buttons ) {
                // Buttons whose text carries a seldenixI18N_UIText localize themselves and are left
                // untouched.
                if ( button.isUITextConstraint() ) { continue; }
                seldenixI18N_String strButton = null;
                switch ( button.m_Button ) {
                    case eSELDENIX_POPUP_BUTTON.OK:
                    // OK and YES share one label, and any label left null falls back to the common
                    // key for that button.
                    case eSELDENIX_POPUP_BUTTON.YES:   strButton = m_strYesOK ?? new seldenixI18N_String(seldenixI18N.kCommonPrefix, "COMMON_OK"); break;
                    case eSELDENIX_POPUP_BUTTON.NO:    strButton = m_strNo ?? new seldenixI18N_String(seldenixI18N.kCommonPrefix, "COMMON_NO"); break;
                    case eSELDENIX_POPUP_BUTTON.CANCEL: strButton = m_strCancel ?? new seldenixI18N_String(seldenixI18N.kCommonPrefix, "COMMON_CANCEL"); break;
                }
                // Buttons of any other kind keep a null label, and SetText ignores a null label.
                button.SetText(strButton);
            }
        }
		
		public void Popup_Open() {
			OpenSpecific();
		}
	
		public void Popup_Update() {
			UpdateSpecific();
		}
	
		public void Popup_Close() {
			CloseSpecific();

            // Once these are cleared, a later Redraw, such as one caused by a language change,
            // leaves the message as it is until the next Setup.
            m_strMessage = null;
            m_strYesOK = null;
            m_strNo = null;
            m_strCancel = null;
		}
        
        public eSELDENIX_POPUP_BUTTON PopupOnTouched(Collider col) {
            // When a subclass returns true from TouchedSpecific, it consumes the touch, and NONE
            // keeps the manager waiting for another click.
            if ( TouchedSpecific(col) ) { return eSELDENIX_POPUP_BUTTON.NONE; }
            foreach ( seldenixPopupButton button in m_Buttons ) {
                if ( button.IsTouched(col) ) { return button.m_Button; }
            }
            return eSELDENIX_POPUP_BUTTON.NONE;
        }
	
		protected virtual void InitSpecific() {}
		protected virtual void OpenSpecific() {}
		protected virtual void UpdateSpecific() {}
		protected virtual void CloseSpecific() {}
		protected virtual bool TouchedSpecific(Collider hitCol) { return false; }
	}
}
