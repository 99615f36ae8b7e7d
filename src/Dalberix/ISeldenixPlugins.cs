/*
 * Declares the calls the game can make on a platform's native side: web view control and page
 * loading, store and social pages, mail, toasts, network and storage queries, and unzipping. Five
 * members hand a value back (IsVideoPlaying, HasStoreAccount, GetNetworkOperatorName, Unzip,
 * GetFreeSpace), and the rest return void.
 */
using UnityEngine;

namespace Dalberix {
	/// <summary>
	/// The native bridge of one platform, as seldenixPlugins forwards to it.
	/// </summary>
	public interface ISeldenixPlugins {
		void Init();
		void RegisterListener(string name);
		void SetWebViewRectInPixels(Rect rect);
		void SetCloseWebViewOnTouch(bool bEnable);
		void EnableChildSecurity(bool bEnable);
		void ShowWebView();
		void CloseWebView();
		void GoBack();
		bool IsVideoPlaying();
		void PreloadURL(string url, string username, string password);
		void OpenURL(string url, string username, string password);
		void OpenHtml(string html);
		void OpenFacebook(string username);
		void OpenTwitter(string username);
		void OpenGooglePlus(string username);
		void OpenStore(string appId, string packageName);
		void SendMail(string cTosList, string cCCsList, string cBody, string cSubject, string cFilePath);
		bool HasStoreAccount();
		string GetNetworkOperatorName();
		bool Unzip(string filename);
		void Ping(string ipAddr);
		void ShowToast(string msg);
		ulong GetFreeSpace();
	}
}
