/*
 * Queues popup requests and shows them one at a time. ShowPopup only adds a request to the queue.
 * The coShowPopup coroutine takes a request once the state machine is back in fsmWAIT with no
 * current popup, and sets m_CurrentPopup and the callback. The FSM coroutine then runs fsmWAIT,
 * fsmPOPUP_SHOW, fsmPOPUP_UPDATE and fsmPOPUP_HIDE in turn. Both coroutines share m_State and
 * m_CurrentPopup, and clearing m_CurrentPopup at the end of the hide step is what lets the next
 * queued popup in.
 */
using System.Collections;
using System.Collections.Generic;
using System;

using UnityEngine;

namespace Dalberix {

	public class seldenixPopupManager : MonoBehaviour {
		const float kPOPUP_DURATION_SHOW = 0.5f;
		const float kPOPUP_DURATION_HIDE = 0.5f;
		
		/// <summary>
		/// Order must follow eSELDENIX_POPUP, since the enum value indexes m_Popup, which is filled
		/// from these names.
		/// </summary>
		private static readonly string[] s_PopupName = new string[] {
			"popup_ok", "popup_yes_no", "popup_yes_no_cancel", "popup_wait", "popup_rentatia_msg",
		};
        
		static seldenixPopupManager s_Instance = null;
		Camera			m_Camera;
		seldenixPopup		m_CurrentPopup;
		eSELDENIX_POPUP_BUTTON m_PressedButton;
		Func< eSELDENIX_POPUP_BUTTON, bool > m_PopupCallback;
		GameObject		m_goBG;
		Material		m_BGMaterial;
		float			m_BGAlpha;
		/// <summary>
		/// There is one slot per eSELDENIX_POPUP value, and a slot stays null when Awake finds no
		/// child with that name.
		/// </summary>
		seldenixPopup[]	m_Popup = new seldenixPopup[(int)eSELDENIX_POPUP.COUNT];
		bool			m_bForceClose;

        /// <summary>
        /// Becomes true only after the queue has stayed empty for several passes of coShowPopup, so
        /// IsOpen does not drop to false between back-to-back popups.
        /// </summary>
        bool            m_bIdle;
        AudioSource     m_AudioSource;

        class CPopupInfo {
            public eSELDENIX_POPUP popup;
            public seldenixI18N_String strMessage;
            public Func<eSELDENIX_POPUP_BUTTON, bool> popupCallback;
            public seldenixI18N_String strYesOK, strNo, strCancel;
        }
        Queue<CPopupInfo> m_PendingPopupList = new Queue<CPopupInfo>();

		/// <summary>
		/// Looks up an existing manager in the scene instead of creating one, so it returns null
		/// when none is loaded.
		/// </summary>
		public static seldenixPopupManager GetInstance() {
			if ( s_Instance == null ) {
                s_Instance = GameObject.FindObjectOfType<seldenixPopupManager>();
            }
			return s_Instance;
		}

		bool OnPopupOKCB(eSELDENIX_POPUP_BUTTON button) {
			return true;
		}

        void OnLanguageChanged(eSELDENIX_LANGUAGE lang) {
            // Only the popup on screen is redrawn; queued popups get localized when Setup runs for
            // them.
            if ( m_CurrentPopup != null ) { m_CurrentPopup.Redraw(); }
        }
		
		//////////////////////////////////////////////////////////////////////////
		// unity functions
		void Awake() {
			// find camera
            m_Camera = seldenixUtils.FindInChildren(gameObject, "CameraPopup", false).GetComponent<Camera>();
            m_AudioSource = GetComponent<AudioSource>();
			// find bg and cache material
            m_goBG = seldenixUtils.FindInChildren(gameObject, "bg_filtre", false);
            m_BGMaterial = m_goBG.GetComponent<MeshRenderer>().material;
			// The material's starting alpha is kept as the full fade level, which the show and
			// hide tweens scale.
			m_BGAlpha = m_BGMaterial.GetFloat("_Alpha");
			m_goBG.SetActive(false);

			for ( int i = 0; i < m_Popup.Length; ++i ) {
				GameObject goPopup = seldenixUtils.FindInChildren(gameObject, s_PopupName[i], true);
				if ( ! goPopup ) { continue; }
				m_Popup[i] = goPopup.GetComponent<seldenixPopup>();
				m_Popup[i].Popup_Init();
			}
		}

		void Start() {
            seldenixI18N.RegisterToLanguageChangedEvent(OnLanguageChanged);
			StartCoroutine(FSM(eSTATE.fsmWAIT));
            StartCoroutine(coShowPopup());
		}

        public void PlayClick() {
            if ( m_AudioSource == null ) { return; }
            m_AudioSource.Stop();
            // Stopping first restarts the sound when clicks come quickly, and a random pitch
            // between 0.95 and 1.05 makes repeated clicks sound different.
            m_AudioSource.pitch = UnityEngine.Random.Range(0.95f, 1.05f);
            m_AudioSource.Play();
        }

		public bool IsOpen() {
            // Stays true from the moment ShowPopup queues a request until the queue is empty and
            // the idle delay has passed.
            return (!m_bIdle) || m_PendingPopupList.Count > 0;
		}
		/// <summary>
		/// The flag ends the update step with no button pressed, so the callback receives NONE.
		/// With bAll, pending requests are dropped and their callbacks never run.
		/// </summary>
		public void ForceClose(bool bAll = false) {
			m_bForceClose = true;
            if ( bAll ) {
                m_PendingPopupList.Clear();
            }
		}
		
		public void ShowPopup(
			eSELDENIX_POPUP popup,
            seldenixI18N_String strMessage,
			Func< eSELDENIX_POPUP_BUTTON, bool > popupCallback,
            seldenixI18N_String strYesOK = null,
            seldenixI18N_String strNo = null,
            seldenixI18N_String strCancel = null
			) {

            // Setting this here, before coShowPopup reads the queue, makes IsOpen return true
            // within the same frame.
            m_bIdle = false;

            CPopupInfo popupInfo = new CPopupInfo();
            popupInfo.popup = popup;
            popupInfo.strMessage = strMessage;
            popupInfo.popupCallback = popupCallback;
            popupInfo.strYesOK = strYesOK;
            popupInfo.strNo = strNo;
            popupInfo.strCancel = strCancel;

            m_PendingPopupList.Enqueue(popupInfo);
		}

        IEnumerator coShowPopup() {

            int iIdleLevel = 0;

            m_bIdle = true;

            while ( true ) {

                // Waits until the state machine is idle and has taken the last popup, so a new
                // popup never replaces one not yet shown or still showing.
                while ( m_State != eSTATE.fsmWAIT || m_CurrentPopup != null ) { yield return null; }

                if ( m_PendingPopupList.Count > 0 ) {
                    // pop a popup out and show
                    m_bIdle = false;
                    iIdleLevel = 0;

                    CPopupInfo popupInfo = m_PendingPopupList.Dequeue();
                    m_PopupCallback = popupInfo.popupCallback;
                    m_CurrentPopup = m_Popup[(int)popupInfo.popup];
                    m_CurrentPopup.Setup(popupInfo.strMessage, popupInfo.strYesOK, popupInfo.strNo, popupInfo.strCancel);
                }
                else {  // start idle time
                    // After 10 empty passes in a row, the eleventh pass marks the manager idle,
                    // and taking a new request resets the count.
                    if ( iIdleLevel < 10 ) {
                        iIdleLevel++;
                    }
                    else {
                        m_bIdle = true;
                    }
                }

                yield return null;
            }
        }
		eSTATE	m_State;
		
		public enum eSTATE {
			fsmWAIT,
			fsmPOPUP_SHOW,
			fsmPOPUP_UPDATE,
			fsmPOPUP_HIDE,
			fsmExit,
		};
		
		IEnumerator FSM(eSTATE state) {
			m_State = state;
			while ( state != eSTATE.fsmExit ) {
				// The state's name is used as the coroutine method name. So each eSTATE value
				// except fsmExit needs a method with exactly that name that takes an eSTATE
				// parameter.
				yield return StartCoroutine(m_State.ToString(), m_State);
			}
		}

		IEnumerator fsmWAIT(eSTATE state) {
			while ( true ) {
				if ( m_CurrentPopup != null ) { break; }
				yield return null;
			}
			// Clears a ForceClose issued while no popup was open, so it cannot shut the popup that
			// is about to be shown.
			m_bForceClose = false;
			m_State = eSTATE.fsmPOPUP_SHOW;
		}

		IEnumerator fsmPOPUP_SHOW(eSTATE state) {
			m_goBG.SetActive(true);
			m_CurrentPopup.gameObject.SetActive(true);
			m_CurrentPopup.Popup_Open();

			Transform trPopup = m_CurrentPopup.transform;
			float col = m_BGAlpha;
			float t = 0;
			float d = kPOPUP_DURATION_SHOW;
			while ( t != d ) {
				t += Time.deltaTime;
				// Clamping t to d is what lets the t != d test end the loop; without the clamp, t
				// would step past d and almost never equal it.
				if ( t > d ) { t = d; }
				// Alpha eases from 0 to 1 over 0.5 seconds and is multiplied by the cached base
				// alpha, while the scale bounces from 0 to 1.
				float alpha = seldenixTween.SineEaseOut(t, 0, 1, d);
				col = alpha * m_BGAlpha;
				m_BGMaterial.SetFloat("_Alpha", col);
				float scale = seldenixTween.BounceEaseOut(t, 0, 1, d);
				trPopup.localScale = scale * Vector3.one;
				yield return null;
			}
			m_State = eSTATE.fsmPOPUP_UPDATE;
		}

		IEnumerator fsmPOPUP_UPDATE(eSTATE state) {
			m_PressedButton = eSELDENIX_POPUP_BUTTON.NONE;
			while ( m_PressedButton == eSELDENIX_POPUP_BUTTON.NONE ) {
				if ( m_bForceClose ) { break; }
                RaycastHit hit;
				if ( seldenixInput.GetMouseButtonDown(0) && seldenixInput.Raycast(m_Camera, out hit, 1000) ) {
					// A touch that hits no button, or that the popup consumes itself, returns
					// NONE, and the loop keeps waiting.
					m_PressedButton = m_CurrentPopup.PopupOnTouched(hit.collider);
				}
				m_CurrentPopup.Popup_Update();
				yield return null;
			}
			m_State = eSTATE.fsmPOPUP_HIDE;
		}

		IEnumerator fsmPOPUP_HIDE(eSTATE state) {
			Transform trPopup = m_CurrentPopup.transform;
			float col = m_BGAlpha;
			float t = 0;
			float d = kPOPUP_DURATION_HIDE;
			while ( t != d ) {
				t += Time.deltaTime;
				if ( t > d ) { t = d; }
				// Both curves start at 1 and change by -1, so the background fades out and the
				// popup shrinks toward 0.
				float alpha = seldenixTween.SineEaseIn(t, 1, -1, d);
				col = alpha * m_BGAlpha;
				m_BGMaterial.SetFloat("_Alpha", col);
				float scale = seldenixTween.ExpoEaseOut(t, 1, -1, d);
				trPopup.localScale = scale * Vector3.one;
				yield return null;
			}
			// The state goes back to wait before the callback runs, but m_CurrentPopup stays set
			// until the end of this step. So a popup queued from inside the callback is picked up
			// only after cleanup. The callback's bool result is not used.
			m_State = eSTATE.fsmWAIT;
			if ( m_PopupCallback != null ) {
				m_PopupCallback(m_PressedButton);
			}
			m_CurrentPopup.Popup_Close();
			m_CurrentPopup.gameObject.SetActive(false);
			m_goBG.SetActive(false);
			m_bForceClose = false;
			m_CurrentPopup = null;
		}
	}
}
