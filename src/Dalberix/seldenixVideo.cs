/*
 * Drives a native Android video dialog through JNI. Instance creates one persistent component, and
 * its Init fetches the current Unity activity and registers it with the dialog's Java class. The
 * other methods forward to static methods on that class. Calls that open, play, resume, resize,
 * switch to full screen or close are posted to the activity's UI thread. Pause, stop, seek and the
 * getters run on the calling thread and return directly.
 */
using UnityEngine;

namespace Dalberix {
	public class seldenixVideo : MonoBehaviour {
		private static seldenixVideo s_Instance = null;
        
        /// <summary>
        /// These handles are filled in by Init and every other method reads them, so they are valid
        /// only after Instance has run.
        /// </summary>
        AndroidJavaClass jUnityPlayer;
        AndroidJavaObject jUnityActivity;
        AndroidJavaClass jSeldenixVideo;
        
        public static seldenixVideo Instance() {
			if ( s_Instance == null ) {
				GameObject go = new GameObject("seldenixPlugins");
				DontDestroyOnLoad(go);
				s_Instance = go.AddComponent<seldenixVideo>();
				s_Instance.Init();
			}
			return s_Instance;
		}
        
        void Init() {
            jUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jUnityActivity = jUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"); //Get activity from UnityPlayer Object

            jSeldenixVideo = new AndroidJavaClass("com.dalberix.plugins.webview.seldenixVideoDialog"); //Get video dialog class from AAR
            // The dialog receives the activity here, before any other call, which is why Init runs
            // inside Instance.
            jSeldenixVideo.CallStatic("registerMainActivity", jUnityActivity);//Pass Activity to video dialog
        }
        
        public void registerListener(string go) {
            // The argument is a GameObject name that the Java side receives for sending messages
            // back to Unity.
            jSeldenixVideo.CallStatic("registerUnityListener", go);
        }
        
        public void openVideo(Rect rect) {
            // Rect values are cast to int, which drops fractions, so a width of 320.9 is sent as
            // 320. The lambda runs on the UI thread, possibly after this method returns.
            jUnityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                jSeldenixVideo.CallStatic("openVideo", (int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
            }));
        }
        
        public void playVideo(string url, int position) {
            jUnityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                jSeldenixVideo.CallStatic("playVideo", url, position);
            }));
        }
        
        public void resumeVideo() {
            jUnityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                jSeldenixVideo.CallStatic("resumeVideo");
            }));
        }
		
		public void setFullScreen() {
		    seldenixDebug.Log("seldenixVideo - setFullScreen");
            jUnityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                jSeldenixVideo.CallStatic("setFullScreen");
            }));
		}        
        
        public void changeVideoSize(Rect rect) {
            seldenixDebug.Log("changeVideoSize");
            
            jUnityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                jSeldenixVideo.CallStatic("changeVideoSize", (int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height);
            }));
        }
        
        public void pauseVideo() {
            seldenixDebug.Log("pauseVideo");
            // This call goes straight to Java on the current thread instead of through
            // runOnUiThread.
            jSeldenixVideo.CallStatic("pauseVideo");
        }
        
        public void stopVideo() {
            seldenixDebug.Log("stopVideo");
            jSeldenixVideo.CallStatic("stopVideo");
        }
        
        
        public void closeVideo() {
            seldenixDebug.Log("closeVideo");

            jUnityActivity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
                jSeldenixVideo.CallStatic("closeVideo");
            }));
        }
        
        public int getVideoPosition() {
            // The position comes back synchronously from the Java call.
            return jSeldenixVideo.CallStatic<int>("getVideoPosition");
        }
        
        public int getVideoDuration() {
            return jSeldenixVideo.CallStatic<int>("getVideoDuration");
        }
        
        public void setVideoPosition(int position) {
            jSeldenixVideo.CallStatic("setVideoPosition", position);
        }
        
        public bool isVideoPlaying() {
            return jSeldenixVideo.CallStatic<bool>("isVideoPlaying");
        }
	}
}
