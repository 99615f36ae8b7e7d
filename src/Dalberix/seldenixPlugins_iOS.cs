/*
 * Implements ISeldenixPlugins on iOS by calling C functions linked into the app binary, which is
 * what the "__Internal" DllImport name selects. Most methods forward their arguments unchanged.
 * The exceptions adapt types or do work on the managed side: Unzip checks for the file first, and
 * PrefetchIntestitial turns bLite into an int. HasStoreAccount and ShowToast make no native call.
 */
using UnityEngine;
using System.IO;
using System.Runtime.InteropServices;  // required to use DllImport

namespace Dalberix
{
    public class seldenixPlugins_iOS : ISeldenixPlugins
    {
        /// <summary>
        /// Each extern's name and parameter list must match an exported C function exactly, or the
        /// app fails to link.
        /// </summary>
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_RegisterListener(string name);

        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_EnableChildSecurity(bool bEnable);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_SetWebViewRect(int left, int top, int width, int height);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_DisplayWebView();
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_CloseWebView();
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_GoBack();
        
        [DllImport ("__Internal")]
        private static extern bool seldenixPlugins_IsVideoPlaying();
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_PreloadURL (string url, string username, string password);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_OpenURL (string url, string username, string password);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_OpenHTML (string html);

        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_OpenFacebook (string username);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_OpenTwitter (string username);

        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_OpenGooglePlus (string username);

        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_OpenStore(string appId);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_SendMail(string cTosList, string cCCsList, string cBody, string cSubject, string cFilePath);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_Unzip(string path, string filename);
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_Ping(string name);
        
        /// <summary>
        /// bLite is passed as an int, 1 or 0, rather than a bool.
        /// </summary>
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_fetchInterstitial(string bundleId, string cUdid, string cTag, int bLite);

        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_showInterstitial();
        
        [DllImport ("__Internal")]
        private static extern void seldenixPlugins_RemoveAnimationAndOnTouch();
        
        /// <summary>
        /// Returns an unsigned 64-bit byte count directly, so GetFreeSpace needs no cast.
        /// </summary>
        [DllImport ("__Internal")]
        private static extern ulong seldenixPlugins_getFreeSpace();
        
        
        /// <summary>
        /// The marshaler takes ownership of the returned C string and frees it, so the native side
        /// must return a heap-allocated copy.
        /// </summary>
        [DllImport ("__Internal")]
        private static extern string seldenixPlugins_getNetworkProviderName();
        
        
        
        //================================
        //====== INSTANCE Functions ======
        //================================
        public seldenixPlugins_iOS ()
        {
        }

        /// <summary>
        /// Nothing to set up, since the native functions are bound when the app is linked.
        /// </summary>
        public void Init()
        {
        }

        public void RegisterListener(string name)
        {
            seldenixPlugins_RegisterListener(name);
        }

        public void SetCloseWebViewOnTouch(bool bEnable)
        {
            // bEnable is not passed on; the same native call runs for both true and false.
            seldenixPlugins_RemoveAnimationAndOnTouch();
        }

        public void EnableChildSecurity(bool bEnable)
        {
            seldenixPlugins_EnableChildSecurity(bEnable);
        }

        public void SetWebViewRectInPixels (Rect rect)
        {
            // Coordinates are truncated toward zero, so an x of 12.9 becomes 12.
            seldenixPlugins_SetWebViewRect((int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
        }
        
        public void PreloadURL (string url, string username, string password)
        {
            // Unlike the Android version, username and password reach native code along with the
            // URL.
            seldenixPlugins_PreloadURL(url, username, password);
        }
        
        public void OpenURL (string url, string username, string password)
        {
            seldenixPlugins_OpenURL(url, username, password);
        }
        
        public void OpenHtml (string html)
        {
            seldenixPlugins_OpenHTML (html);
        }
        
        public void OpenFacebook (string username)
        {
            seldenixPlugins_OpenFacebook(username);
        }

        public void OpenTwitter (string username)
        {
            seldenixPlugins_OpenTwitter(username);
        }

        public void OpenGooglePlus (string username)
        {
            seldenixPlugins_OpenGooglePlus(username);
        }

        public void OpenStore(string appId, string packageName)
        {
            // Only appId reaches native code; packageName is dropped.
            seldenixPlugins_OpenStore(appId);
        }
        public void SendMail(string cTosList, string cCCsList, string cBody, string cSubject, string cFilePath)
        {
            seldenixPlugins_SendMail(cTosList, cCCsList, cBody, cSubject, cFilePath);
        }
        
        public bool Unzip (string filename)
        {
            // The native unzip returns nothing, so true only means the file existed and the native
            // call was made. The folder is passed with a trailing slash and the file name
            // separately.
            if (File.Exists(Application.persistentDataPath + "/" + filename))
            {
                seldenixPlugins_Unzip(Application.persistentDataPath + "/", filename);
                return true;
            }

            // A missing file returns false without calling native code.
            return false;
        }
        
        public void ShowWebView()
        {
            seldenixPlugins_DisplayWebView();
        }

        public void CloseWebView()
        {
            seldenixPlugins_CloseWebView();
        }

        public void GoBack()
        {
            seldenixPlugins_GoBack();
        }

        public bool IsVideoPlaying()
        {
            return seldenixPlugins_IsVideoPlaying();
        }
        
        public void Ping(string ipAddr)
        {
            seldenixPlugins_Ping(ipAddr);
        }
        
        public void PrefetchIntestitial (string appId, string udid, string tag, bool bLite)
        {
            // Unlike the Android version, no market preference is passed.
            seldenixPlugins_fetchInterstitial (appId, udid, tag, bLite ? 1 : 0);
        }

        public void DisplayInterstitial ()
        {
            seldenixPlugins_showInterstitial();
        }
        
        public ulong GetFreeSpace ()
        {
            return seldenixPlugins_getFreeSpace ();
        }
        

        public bool HasStoreAccount()
        {
            // Reports an account every time, without asking native code.
            return true;
        }
        
        
        
        public string GetNetworkOperatorName()
        {
             return seldenixPlugins_getNetworkProviderName();
        }


        /// <summary>
        /// Empty, so no toast appears on this platform.
        /// </summary>
        public void ShowToast(string msg)
        {
        }
    }
}
