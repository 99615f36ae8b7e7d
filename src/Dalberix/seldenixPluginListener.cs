/*
 * Receives messages from the native plugin layer. seldenixPluginListener registers itself with
 * seldenixPlugins on Awake and turns string replies into flags for web view loading, web view
 * visibility, ping and interstitial results, which game code polls through the public getters.
 * seldenixCommandListener answers a launch-app message by closing the web view.
 */
using UnityEngine;

namespace Dalberix
{
    public class seldenixCommandListener : MonoBehaviour
    {
        public void LaunchApp (string jsonAppInfo)
        {
            // The payload is only logged; the web view closes whatever the payload contains.
            Debug.Log("launch app = " + jsonAppInfo);
            seldenixPlugins.Instance().CloseWebView();
        }
    }

    public class seldenixPluginListener : MonoBehaviour 
    {
        enum ePingResult
        {
            Waiting,
            Success,
            Failed,
        };

        enum eInterstitialResult
        {
            Waiting,
            Success,
            Failed,
        };

        bool m_bComplete = false;
        bool m_bError = false;
        bool m_bWebViewDisplayed = false;
        ePingResult m_PingResult = ePingResult.Waiting;
        eInterstitialResult m_InterstitialResult = eInterstitialResult.Waiting;

        void Awake ()
        {
            // Flags are reset before registering, so the first replies land on a clean state.
            Reset();
            seldenixPlugins.Instance().RegisterListener (this);
        }

        public void Reset ()
        {
            this.m_bComplete = false;
            this.m_bError = false;
            this.m_bWebViewDisplayed = false;
            this.m_PingResult = ePingResult.Waiting;
            this.m_InterstitialResult = eInterstitialResult.Waiting;
        }

        void LoadCompleteWithError (string error)
        {
            // Only "YES" marks an error; any other string counts as a clean load, and in either
            // case the load is marked complete.
            this.m_bError = error == "YES";
            this.m_bComplete = true;
        }

        void WebViewDisplayed (string visible)
        {
            // Only "YES" means visible; any other string hides it.
            this.m_bWebViewDisplayed = visible == "YES";
        }

        public bool isLoadCompleted ()
        {
            return this.m_bComplete;
        }

        public bool isLoadCompletedWithError ()
        {
            return this.m_bError;
        }

        public bool isWebViewDisplayed ()
        {
            return this.m_bWebViewDisplayed;
        }

        void PingResult (string result)
        {
            // Anything other than "SUCCESS" is recorded as a failure.
            if (result == "SUCCESS")
            {
                this.m_PingResult = ePingResult.Success;
            }
            else
            {
                this.m_PingResult = ePingResult.Failed;
            }
        }

        public bool PingSuccess ()
        {
            // Returns false both while a reply is still awaited and after a failure.
            return this.m_PingResult == ePingResult.Success;
        }

        void InterstitialResult (string result)
        {
            if (result == "SUCCESS")
            {
                this.m_InterstitialResult = eInterstitialResult.Success;
            }
            else
            {
                this.m_InterstitialResult = eInterstitialResult.Failed;
            }
        }

        /// <summary>
        /// isInterstitialReady and isInterstitialFailed are both false until a result arrives, so
        /// callers can tell waiting apart from failure.
        /// </summary>
        public bool isInterstitialReady ()
        {
            return this.m_InterstitialResult == eInterstitialResult.Success;
        }

        public bool isInterstitialFailed ()
        {
            return this.m_InterstitialResult == eInterstitialResult.Failed;
        }
    }

};
