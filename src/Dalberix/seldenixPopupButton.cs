/*
 * Holds one popup button. Init caches its collider and its "text" child, IsTouched matches a
 * raycast hit against that collider and plays the manager's click sound, and SetText writes a
 * localized label at the cached font size.
 */
using TMPro;
using UnityEngine;

namespace Dalberix {
	public class seldenixPopupButton : MonoBehaviour {
		public	eSELDENIX_POPUP_BUTTON	m_Button;
		Collider					m_Collider;
		TextMeshPro					m_Text;
        float                       m_FontSize;

        bool                        m_bUITextConstraint;

		public void Init() {
			m_Collider = GetComponent<Collider>();
			GameObject goChild = seldenixUtils.FindInChildren(gameObject, "text", true);
			if ( goChild != null ) {
                m_Text = goChild.GetComponent<TextMeshPro>();
                m_FontSize = seldenixHelper.GetFontSize(m_Text);
                // When this is true, the owning popup skips this button in Redraw.
                m_bUITextConstraint = goChild.GetComponent<seldenixI18N_UIText>() != null;
            }
		}

        public bool isUITextConstraint() { return m_bUITextConstraint; }

		public bool IsTouched(Collider hitCol) {
			if ( m_Collider == null ) { return false; } // button hasn't initialized
			// The match compares collider references, so only a hit on this button's own collider
			// counts.
			bool bResult = hitCol == m_Collider;
            if ( bResult ) {
                seldenixPopupManager.GetInstance().PlayClick();
            }
			return bResult;
		}
        
        public void SetText(seldenixI18N_String text) {
        
            if ( m_Text == null ) { return; }
            if ( text == null ) { return; }   // undefined label
            seldenixHelper.SetText(m_Text, seldenixI18N.GetStringWithKey(ref text), m_FontSize);
        }
	}
}
