/*
 * Registers an email address with a remote web service. The coroutine builds a GET URL from the
 * address, device details and saved publisher, market and app ids, waits for the reply, and
 * reports the outcome by setting enteremailmodule.ErrorDisplay or GoodDisplay. s_mailURL keeps the
 * last URL sent.
 */
using UnityEngine;
using System.Collections;
using Dalberix;

public class webservice_put : MonoBehaviour
{
	public static string s_mailURL;
	
	public static IEnumerator SOWS_RegisterEmail(string email, string app, string version)
	{
		Debug.Log("Webservice launched");
		
		string lang = SOWS_GetLanguageCode(Application.systemLanguage);
		string gend = string.Empty;
		string bd = string.Empty;
		string firstName = "Android - ";
		firstName += SystemInfo.deviceModel;
		// PlayerPrefs.GetString returns an empty string for a missing key, so with all three keys
		// missing this is "__".
		string lastName = PlayerPrefs.GetString("publisher") + "_" + PlayerPrefs.GetString("market") + "_" + PlayerPrefs.GetString("appid");
		
		string url = "https://www.dalberix.com/in-game/register-email.php?email="
			+  WWW.EscapeURL(email)
				+ "&first-name=" + WWW.EscapeURL(firstName)
				+ "&last-name=" +WWW.EscapeURL(lastName)
				+  "&lang="+lang
				+ "&app=" + app
				+  "&app-version="+ version
				+  "&device-model="+ WWW.EscapeURL(SystemInfo.deviceModel)
				+  "&system-version="+ WWW.EscapeURL(SystemInfo.operatingSystem)
				+  "&gender="+gend
				+  "&birthdate="+bd;
		
		Debug.Log(url);
		s_mailURL = url;
		var www = new WWW(url);
		
		// Suspends until the request finishes, so the method must be run with StartCoroutine.
		yield return www;
		
		if(www.error != null)
		{
			Debug.Log("Webservice failed");
			Debug.LogWarning(www.error);
			enteremailmodule.ErrorDisplay = true;
		}
		else
		{
			Debug.Log(www.text);
			// Only a body of exactly "ERROR" counts as failure, and any other reply is treated as
			// success.
			if(www.text == @"ERROR")
			{
				enteremailmodule.ErrorDisplay = true;
			}
			else
			{
				enteremailmodule.GoodDisplay = true;
			}
		}
	}
	
	/// <summary>
	/// Ten languages map to two-letter codes, and every other language falls back to "en".
	/// </summary>
	public static string SOWS_GetLanguageCode(SystemLanguage lang)
	{
		if(lang == SystemLanguage.Chinese )
		{
			return "zh";
		}
		else if(lang == SystemLanguage.Dutch )
		{
			return "nl";
		}
		else if(lang == SystemLanguage.English )
		{
			return "en";
		}
		else if(lang == SystemLanguage.French )
		{
			return "fr";
		}
		else if(lang == SystemLanguage.German )
		{
			return "de";
		}
		else if(lang == SystemLanguage.Italian )
		{
			return "it";
		}
		else if(lang == SystemLanguage.Japanese )
		{
			return "ja";
		}
		else if(lang == SystemLanguage.Portuguese )
		{
			return "pt";
		}
		else if(lang == SystemLanguage.Russian )
		{
			return "ru";
		}
		else if(lang == SystemLanguage.Spanish )
		{
			return "es";
		}
		else
		{
			return "en";
		}
	}
	
}
