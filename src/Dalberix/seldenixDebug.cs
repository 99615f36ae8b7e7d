using System.Diagnostics;
using UnityEngine;

namespace Dalberix {
	public class seldenixDebug {
		public static void Log(object msg) {
			#if SELDENIX_LOG
			#if UNITY_ANDROID
			object[] param = new object[2];
			param[0] = "DalberixLog";
			param[1] = "" + msg;
			AndroidJavaClass jDebug = new AndroidJavaClass("android.util.Log");
			jDebug.CallStatic("d", param);
			#else
			UnityEngine.Debug.Log("DalberixLog > " + msg);
			#endif
			#endif
		}
	
	    public static void LogError(object msg) {
			#if UNITY_ANDROID
			object[] param = new object[2];
			param[0] = "DalberixLog";
			param[1] = "" + msg;
			AndroidJavaClass jDebug = new AndroidJavaClass("android.util.Log");
			jDebug.CallStatic("e", param);
			#else
			UnityEngine.Debug.LogError("DalberixLog > " + msg);
			#endif
	    }
	}
}
