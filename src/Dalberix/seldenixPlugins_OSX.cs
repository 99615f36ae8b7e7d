/*
 * Implements ISeldenixPlugins without any native library. Only OpenURL, the three social profile
 * methods and OpenStore do anything, and each builds a URL and hands it to Application.OpenURL.
 * Every other method is empty or returns a fixed negative answer, so callers get false, 0 or an
 * empty string.
 */
using UnityEngine;
using System.Runtime.InteropServices;  // required to use DllImport

namespace Dalberix
{
    public class seldenixPlugins_OSX : ISeldenixPlugins
    {
        //================================
        //====== INSTANCE Functions ======
        //================================
        public seldenixPlugins_OSX ()
        {
        }

        public void Init()
        {
        }

        public void RegisterListener(string name)
        {
        }

        public void SetCloseWebViewOnTouch(bool bEnable)
        {
        }

        public void EnableChildSecurity(bool bEnable)
        {
        }

        public void SetWebViewRectInPixels (Rect rect)
        {
        }
        
        public void PreloadURL (string url, string username, string password)
        {
        }

        public void OpenURL (string url, string username, string password)
        {
            // Username and password are not used; the URL opens outside the app.
            Application.OpenURL(url);
        }
        
        public void OpenHtml (string html)
        {
        }
        
        public void OpenFacebook (string username)
        {
            // The username is appended to the profile URL as given, with no escaping.
            Application.OpenURL("http://facebook.com/profile.php?id=" + username);
        }
        
        public void OpenTwitter (string username)
        {
            Application.OpenURL("https://twitter.com/#!/" + username);
        }
        
        public void OpenGooglePlus (string username)
        {
            Application.OpenURL("https://plus.google.com/" + username);
        }
        
        public void OpenStore (string appId, string packageName)
        {
            // The URL is built from appId alone; neither the market preference nor packageName
            // changes it.
            string market = seldenixProjectPrefs.GetString(eSELDENIX_PREF.MARKET);
            string url = string.Empty;
			
            {
                url = "http://itunes.apple.com/app/id" + appId + "?mt=8";
            }

            if (url != string.Empty)
            {
                Application.OpenURL(url);
            }
        }
        
        public void SendMail(string cTosList, string cCCsList, string cBody, string cSubject, string cFilePath)
        {
        }

        public bool Unzip(string filename)
        {
            // Reports that nothing was unzipped.
            return false;
        }

        public void ShowWebView()
        {
        }

        public void CloseWebView()
        {
        }

        public void GoBack()
        {
        }

        public bool IsVideoPlaying()
        {
            return false;
        }

        public ulong GetFreeSpace ()
        {
            // Reports 0 bytes free, so any check for a positive amount of free space fails.
            return 0;
        }

        public void Ping(string ipAddr)
        {
        }

        public void PrefetchIntestitial (string appId, string udid, string tag, bool bLite)
        {
        }

        public void DisplayInterstitial ()
        {
        }

        public bool HasStoreAccount()
        {
            // Reports that no store account exists.
            return false;
        }


        public string GetNetworkOperatorName()
        {
            return string.Empty;
        }

        public void ShowToast(string msg)
        {
        }
    }
}
