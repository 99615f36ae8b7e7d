/*
 * Keeps a second, independent language choice under the "mylanguage_kook" preference, taken from
 * the saved value or else from the device language with English as the fallback. ReloadTexts loads
 * the matching strings file and a credits file through seldenixUtils.LoadResource and splits each
 * into lines. GetTextWithKey looks keys up in those lines, so a load must happen first. Awake and
 * search_langue run the same selection, and search_langue can be called statically to reload after
 * the saved choice changes.
 */
using UnityEngine;
using System;
using System.Text;


public class KidECook_languagetreatment_kook : MonoBehaviour{
	public static TextAsset mytexts_kook;
	public static string [] myList_kook;
	public static TextAsset mytexts_credits_kook;
	public static string [] myList_credits_kook;
	
	public static string myLanguage_kook = null;
	// Use this for initialization
	void Awake(){

		if(PlayerPrefs.HasKey("mylanguage_kook")){
			myLanguage_kook = PlayerPrefs.GetString("mylanguage_kook");
		}else{
			switch (Application.systemLanguage){
			case SystemLanguage.English:{
				myLanguage_kook = "English";
				break;
			}
			case SystemLanguage.French:{
				myLanguage_kook = "French";
				break;
			}
			case SystemLanguage.German:{
				myLanguage_kook = "German";
				break;
			}
			case SystemLanguage.Spanish:{
				myLanguage_kook = "Spanish";
				break;
			}
			case SystemLanguage.Italian:{
				myLanguage_kook = "Italian";
				break;
			}
			case SystemLanguage.Dutch:{
				myLanguage_kook = "Dutch";
				break;
			}
			case SystemLanguage.Portuguese:{
				myLanguage_kook = "Portuguese";
				break;
			}
			default:{
				myLanguage_kook = "English";
				break;
			}
			}
			PlayerPrefs.SetString("mylanguage_kook", myLanguage_kook);
		}
		ReloadTexts();
	}
	
	
	/// <summary>
	/// Unlike KidECook_languagetreatment.ReloadTexts, there is no English default here: file stays
	/// string.Empty when the name matches none of the seven values.
	/// </summary>
	public static void ReloadTexts(){
		string file = string.Empty;

		if( myLanguage_kook == "English"){
			file = "strings_en";}
		if( myLanguage_kook == "French"){
			file = "strings_fr";}
		if( myLanguage_kook == "German"){
			file = "strings_de";}
		if( myLanguage_kook == "Spanish"){
			file = "strings_es";}
		if(myLanguage_kook == "Portuguese"){
			file = "strings_pt";}
		if(myLanguage_kook == "Italian"){
			file = "strings_it";}
		if(myLanguage_kook == "Dutch"){
			file = "strings_nl";}



		mytexts_kook = seldenixUtils.LoadResource<TextAsset>(file);
		myList_kook = mytexts_kook.text.Split('\n');

		mytexts_credits_kook = seldenixUtils.LoadResource<TextAsset>("creditss");
		myList_credits_kook = mytexts_credits_kook.text.Split('\n');
	}
	
	
	/// <summary>
	/// This is the same lookup as KidECook_languagetreatment.GetTextWithKey: it scans from last to
	/// first, requires the '=' at or before index key.Length, and turns each literal backslash-n
	/// into a newline.
	/// </summary>
	public static string GetTextWithKey(string key) {
		int nb = myList_kook.Length;
		int len = key.Length;
		
		while (nb > 0) {
			nb--;
			if (myList_kook [nb].StartsWith (key)) {
				int pos = myList_kook [nb].IndexOf ('=');
				
				if (pos <= len) {
					string tmp2 = myList_kook [nb].Substring (pos + 1);
					
					tmp2 = tmp2.Replace("\\n", "\n");
					return tmp2;
				}
			}
		}
		// Returned when no line matches, so missing keys show up on screen rather than throwing.
		return "Error In Languagefile : " + key;
	}	


	/// <summary>
	/// Writing a new name to "mylanguage_kook" and then calling this switches the loaded texts.
	/// </summary>
	public static void search_langue(){
	//To change language
		if(PlayerPrefs.HasKey("mylanguage_kook")){
			myLanguage_kook = PlayerPrefs.GetString("mylanguage_kook");
		}else{
			switch (Application.systemLanguage){
			case SystemLanguage.English:{
				myLanguage_kook = "English";
				break;
			}
			case SystemLanguage.French:{
				myLanguage_kook = "French";
				break;
			}
			case SystemLanguage.German:{
				myLanguage_kook = "German";
				break;
			}
			case SystemLanguage.Spanish:{
				myLanguage_kook = "Spanish";
				break;
			}
			case SystemLanguage.Italian:{
				myLanguage_kook = "Italian";
				break;
			}
			case SystemLanguage.Dutch:{
				myLanguage_kook = "Dutch";
				break;
			}
			case SystemLanguage.Portuguese:{
				myLanguage_kook = "Portuguese";
				break;
			}
			default:{
				myLanguage_kook = "English";
				break;
			}
			}
			PlayerPrefs.SetString("mylanguage_kook", myLanguage_kook);
		}
	ReloadTexts();
	}	
}
