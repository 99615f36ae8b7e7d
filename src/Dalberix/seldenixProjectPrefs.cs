/*
 * Reads project settings from the "projectPrefs" text resource. On the first lookup, LoadFile
 * loads the resource and Decrypt turns its Base64 text into plain text. Each key=value line then
 * fills a static dictionary, which HasKey and GetString query using the key string mapped from an
 * eSELDENIX_PREF value.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Dalberix {
	public class seldenixProjectPrefs {
		/// <summary>
		/// Order must follow eSELDENIX_PREF, since the enum value indexes this array.
		/// </summary>
		static readonly string[] s_Keys = {
			"publisher",
			"productName",
			"bundleIdentifier",
			"bundleVersion",
			"liteVersion",
			"crossmarket_productid",
			"market",
			"googleanalyticskey",
			"ads_playtemkey",
			"ads_unityads_gameid",
			"ads_mopub_initerstialkey",
			"ads_mopub_bannerkey_phone",
			"ads_mopub_bannerkey_tablet",
			"push_gcmsenderid",
			"push_notifflags",
			"push_ios_launchcount",
			"batch_apikey_ios",
			"batch_apikey_android",
		};
		
		/// <summary>
		/// Stays null until the first lookup, and stays an empty dictionary when the resource is
		/// missing.
		/// </summary>
		static Dictionary<string,string> s_PrefsDic = null;
		
		public static bool HasKey(eSELDENIX_PREF pref) {
			if ( s_PrefsDic == null ) { LoadFile(); }
			string key = GetKey(pref);
			return s_PrefsDic.ContainsKey(key);
		}
		
		public static string GetKey(eSELDENIX_PREF pref) {
			return s_Keys[(int)pref];
		}
		
		public static string GetString(eSELDENIX_PREF pref) {
			if ( s_PrefsDic == null ) { LoadFile(); }
			string key = GetKey(pref);
			if ( s_PrefsDic.ContainsKey(key) ) {
				return s_PrefsDic[key];
			}
			// A key that is not present yields an empty string rather than an error.
			return string.Empty;
		}
		
		static T LoadResource<T>(string path) where T : Object {
			T res = Resources.Load<T>(path);
			return res;
		}

		static void LoadFile() {
			TextAsset txt = LoadResource<TextAsset>("projectPrefs");
			s_PrefsDic = new Dictionary<string, string>();
			if ( txt != null ) {
				string decrypted = Decrypt(txt.text);
				string[] pair = Regex.Split(decrypted, "[\\r\\n]");
				// The loop walks lines from last to first, so for a duplicate key the line nearest
				// the top of the file wins.
				for ( int i = pair.Length; i > 0; ) {
					--i;
					string[] keyValues = Regex.Split(pair[i], "=");
					// Blank lines, which splitting on both \r and \n leaves behind, and lines
					// without "=" are skipped.
					if ( keyValues.Length < 2 ) { continue; }
					// Only the text between the first and second "=" is kept, so "a=b=c" stores
					// "b" under "a".
					s_PrefsDic[keyValues[0]] = keyValues[1];
				}
			}
		}
		
		static string Decrypt(string toDecrypt) {
			string key = "PLACEHOLDER_PREFS_DECRYPTION_KEY";
			string sCutKey = key;
			// Only the first 16 characters of the key feed the cipher.
			if ( key.Length > 16 ) {
				sCutKey = key.Substring(0, 16);
			}

			byte[] keyArray = Encoding.UTF8.GetBytes(sCutKey);
			byte [] toEncryptArray = Convert.FromBase64String(toDecrypt);

			RijndaelManaged rDel = new RijndaelManaged();
			rDel.Key = keyArray;
			// ECB mode with PKCS7 padding, so the padding is removed from the decrypted bytes
			// before UTF-8 decoding.
			rDel.Mode = CipherMode.ECB;
			rDel.Padding = PaddingMode.PKCS7;

			ICryptoTransform cTransform = rDel.CreateDecryptor();
			byte [] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

			return Encoding.UTF8.GetString(resultArray);
		}
	}
}
