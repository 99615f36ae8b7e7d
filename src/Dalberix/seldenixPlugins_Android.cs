/*
 * Implements ISeldenixPlugins on Android by calling static methods of one Java class through
 * AndroidJavaClass. Init must run first, because every forwarding method uses jSeldenixWebView,
 * which stays null until then. A few members do nothing or return fixed values. OpenStore uses
 * Application.OpenURL instead of Java.
 */
using UnityEngine;

namespace Dalberix
{
    public class seldenixPlugins_Android : ISeldenixPlugins
    {
        //================================
        //======  INSTANCE Variables  ======
        //================================
        AndroidJavaClass jSeldenixWebView = null;

        //================================
        //====== INSTANCE Functions ======
        //================================
        public seldenixPlugins_Android ()
        {
        }

        public void Init()
        {
            // Binds the Java class by its fully qualified name, which has to match the class
            // shipped in the Android build.
            jSeldenixWebView = new AndroidJavaClass("com.dalberix.seldenixUnityPlayerActivity");
            if (jSeldenixWebView == null)
            {
                Debug.Log("SeldenixPlugin Not Found");
            }
        }

        public void SetCloseWebViewOnTouch(bool bEnable)
        {
            jSeldenixWebView.CallStatic("setCloseWebViewOnTouch", bEnable);
        }

        public void EnableChildSecurity(bool bEnable)
        {
        }

        public void SetWebViewRectInPixels (Rect rect)
        {
            // Float coordinates are truncated to int, so an x of 10.7 becomes 10.
            jSeldenixWebView.CallStatic("SetWebViewRect", (int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
        }
        
        public void RegisterListener(string name)
        {
            jSeldenixWebView.CallStatic("registerUnityListener", name);
        }
        
        public void PreloadURL (string url, string username, string password)
        {
            // Username and password are not forwarded; only the URL reaches Java.
            jSeldenixWebView.CallStatic("preloadURL", url);
        }

        public void OpenURL (string url, string username, string password)
        {
            jSeldenixWebView.CallStatic("openURL", url);
        }
        
        public void OpenHtml (string html)
        {
            jSeldenixWebView.CallStatic("openHTML", html);
        }
        
        public void OpenFacebook (string username)
        {
            jSeldenixWebView.CallStatic("openFacebook", username);
        }
        
        public void OpenTwitter (string username)
        {
            jSeldenixWebView.CallStatic("openTwitter", username);
        }

        public void OpenGooglePlus (string username)
        {
            jSeldenixWebView.CallStatic("openGooglePlus", username);
        }

        public void OpenStore (string appId, string packageName)
        {
            // Opens the store through the market scheme built from packageName; appId plays no
            // part here.
            Application.OpenURL("market://details?id=" + packageName);
        }
        
        public void SendMail(string cTosList, string cCCsList, string cBody, string cSubject, string cFilePath)
        {
            jSeldenixWebView.CallStatic("sendMail", cTosList, cCCsList, cBody, cSubject, cFilePath);
        }
        
        public bool Unzip(string filename)
        {
            // Java receives the persistent data folder with a trailing slash plus the file name,
            // and its bool result is returned unchanged.
            return jSeldenixWebView.CallStatic<bool>("Unzip", Application.persistentDataPath + "/", filename);
        }

        public void ShowWebView()
        {
            jSeldenixWebView.CallStatic("displayWebView");
        }

        public void CloseWebView()
        {
            jSeldenixWebView.CallStatic("closeWebView");
        }

        /// <summary>
        /// GoBack and Ping do nothing here, and IsVideoPlaying always reports false.
        /// </summary>
        public void GoBack()
        {
        }

        public bool IsVideoPlaying()
        {
            return false;
        }

        public void Ping(string ipAddr)
        {
        }

        public void PrefetchIntestitial (string appId, string udid, string tag, bool bLite)
        {
            // Adds the MARKET project preference to the call and sends bLite as the string "1" or
            // "0".
            jSeldenixWebView.CallStatic("fetchInterstitial", appId, udid, seldenixProjectPrefs.GetString(eSELDENIX_PREF.MARKET), tag, (bLite ? "1" : "0"));
        }

        public void DisplayInterstitial ()
        {
            jSeldenixWebView.CallStatic("showInterstitial");
        }
        
        public ulong GetFreeSpace ()
        {
            // Java returns a signed long, which is cast to the ulong the method returns.
            return (ulong)jSeldenixWebView.CallStatic<long>("DiskUtils_getFreeSpace", true);
        }


        public bool HasStoreAccount()
        {
            return jSeldenixWebView.CallStatic<bool>("haveAccount");
        }


        public string GetNetworkOperatorName()
        {
            return jSeldenixWebView.CallStatic<string>("getNetworkOperatorName");
        }

        /// <summary>
        /// openVideo is only on this class, so callers must hold this concrete type to use it.
        /// </summary>
        public void openVideo(string videoLink)
        {
            jSeldenixWebView.CallStatic("openVideo", videoLink);
        }

        enum eMarket
        {
            GooglePlay,
            Amazon,
            Kurio,
            Samsung,
        };

        public void ShowToast(string msg)
        {
            jSeldenixWebView.CallStatic("showToast", msg);
        }
    }
}
