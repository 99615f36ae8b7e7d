using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Object = UnityEngine.Object;

#if UNITY_EDITOR
using UnityEditor;
#endif

namespace Dalberix {
	public class seldenixPlugins : MonoBehaviour, ISeldenixPlugins {
		bool m_bHideGUI;

		//////////////////////////////////////////////////////////////////////////
		// singleton
		static seldenixPlugins s_Instance = null;
		static seldenixPluginListener s_Listener = null;
		static seldenixCommandListener s_CommandListener = null;

		ISeldenixPlugins m_SeldenixPlugins;
		
		void OnLevelWasLoaded() {
			Init();
		}
		
		IEnumerator DelayShowGUI() {
			float t = 0;
			float duration = 0.5f;
			while ( t < duration ) {
				t += Time.deltaTime;
				m_bHideGUI = true;
				yield return null;
			}
			m_bHideGUI = false;
		}

		public bool isSystemBusy() {
			bool bBusy = seldenixChildSecurity.IsVisible();
			seldenixPopupManager popupManager = seldenixPopupManager.GetInstance();
			if ( popupManager != null ) { bBusy |= popupManager.IsOpen(); }
			return bBusy;
		}

		public bool shouldHideGUI() {
			return m_bHideGUI || isSystemBusy();
		}

		public void ShowGUI(bool bShow) { m_bHideGUI = !bShow; }

		public static seldenixPlugins Instance() {
			if ( s_Instance == null ) {
				GameObject go = new GameObject("seldenixPlugins");
				DontDestroyOnLoad(go);
				s_Instance = go.AddComponent<seldenixPlugins>();
				s_Instance.Init();
			}
			return s_Instance;
		}
		
		public static seldenixPluginListener getListener() {
			if ( s_Listener == null ) {
				GameObject go = new GameObject("seldenixPlugins_Listener");
				s_Listener = go.AddComponent<seldenixPluginListener>();
			}
			return s_Listener;
		}
		
		public static seldenixCommandListener getCommandListener() {
			if ( s_CommandListener == null ) {
				GameObject go = new GameObject("seldenixCommandListener");
				s_CommandListener = go.AddComponent<seldenixCommandListener>();
			}
			return s_CommandListener;
		}
		
		public static string GetProjectPrefs(string key) {
			return key;
		}
		
		public void Init() {
			#if UNITY_ANDROID && !UNITY_EDITOR
			m_SeldenixPlugins = new seldenixPlugins_Android();
			#elif UNITY_IOS && !UNITY_EDITOR
			m_SeldenixPlugins = new seldenixPlugins_iOS();
			#else
			m_SeldenixPlugins = new seldenixPlugins_OSX();
			#endif
			m_SeldenixPlugins.Init();
			
			getListener();
			getCommandListener();
		}
		
		public bool isReady() {
			return getListener().isLoadCompleted() && !getListener().isLoadCompletedWithError();
		}
		public bool isError() { return getListener().isLoadCompleted() && getListener().isLoadCompletedWithError(); }

		public bool isWebViewDisplayed() {
			return getListener().isWebViewDisplayed();
		}

		public void SetWebViewRect(Rect rect, Camera c) {
			float xShift = c.pixelWidth*0.5f;
			float yShift = c.pixelHeight*0.5f;
			if ( c.aspect < 1.0f ) {
				rect.x *= xShift;
				rect.y *= xShift;
			} else {
				rect.x *= yShift;
				rect.y *= yShift;
			}
			rect.x += xShift;
			rect.y += yShift;
			rect.width *= xShift;
			rect.height *= yShift;
			m_SeldenixPlugins.SetWebViewRectInPixels(rect);
		}
		public void RegisterListener(seldenixPluginListener go) {
			RegisterListener(go.name);
			s_Listener = go;
		}

		public void RegisterListener(string name) {
			m_SeldenixPlugins.RegisterListener(name);
		}
		
		public ulong GetFreeSpace() {
			return m_SeldenixPlugins.GetFreeSpace();
		}
		
		public void SetWebViewRectInPixels(Rect rect) {
			m_SeldenixPlugins.SetWebViewRectInPixels(rect);
		}
		
		public void EnableChildSecurity(bool bEnable) {
			m_SeldenixPlugins.EnableChildSecurity(bEnable);
		}
		
		public void SetCloseWebViewOnTouch(bool bEnable) {
			m_SeldenixPlugins.SetCloseWebViewOnTouch(bEnable);
		}
		
		public void ShowWebView() {
			m_SeldenixPlugins.ShowWebView();
		}
		
		public void CloseWebView() {
			m_SeldenixPlugins.CloseWebView();
		}
		
		public void GoBack() {
			m_SeldenixPlugins.GoBack();
		}
        
        public bool IsVideoPlaying() {
            return m_SeldenixPlugins.IsVideoPlaying();
        }
		
		public void PreloadURL(string url, string username="", string password="") {
			getListener().Reset();
			m_SeldenixPlugins.PreloadURL(url, username, password);
		}
	
		public void OpenURL(string url, string username="", string password="") {
			getListener().Reset();
			m_SeldenixPlugins.OpenURL(url, username, password);
		}
	
		public void OpenHtml(string html) {
			getListener().Reset();
			m_SeldenixPlugins.OpenHtml(html);
        }

		public void OpenFacebook(string username) {
			m_SeldenixPlugins.OpenFacebook(username);
		}

		public void OpenTwitter(string username) {
			m_SeldenixPlugins.OpenTwitter(username);
		}

		public void OpenGooglePlus(string username) {
			m_SeldenixPlugins.OpenGooglePlus(username);
		}

		public void OpenStore(string appId, string packageName) {
			m_SeldenixPlugins.OpenStore(appId, packageName);
		}

		public void SendMail(string cTosList, string cCCsList, string cBody, string cSubject, string cFilePath) {
			m_SeldenixPlugins.SendMail(cTosList, cCCsList, cBody, cSubject, cFilePath);
		}

		public bool HasStoreAccount() { return m_SeldenixPlugins.HasStoreAccount(); }

		public string GetNetworkOperatorName() { return m_SeldenixPlugins.GetNetworkOperatorName(); }

		public bool Unzip(string filename) { return m_SeldenixPlugins.Unzip(filename); }

		public void Ping(string ipAddr) { m_SeldenixPlugins.Ping(ipAddr); }

		public void ShowToast(string msg) { m_SeldenixPlugins.ShowToast(msg); }

		public bool PingSuccess() {	return getListener().PingSuccess(); }

		public void PrefetchIntestitial(string tag) {
		}

		public bool isInterstitialReady() {
			return getListener().isInterstitialReady();
		}

		public bool isInterstitialFailed() {
			return getListener().isInterstitialFailed();
		}

		public void DisplayInterstitial() {
		}
	}
}
