/*
 * Chooses the game's language at startup from the saved "mylanguage" preference, or else from the
 * device language with English as the fallback, and saves the choice on first run. The language
 * name is mapped to a Constants2 id and stored in both id_langue and KidECook_globales2.langue.
 * ReloadTexts then loads the matching strings file and the credits file as arrays of lines.
 * GetTextWithKey looks up a translated line in that array, so ReloadTexts must have run first.
 */
using System;
using System.Text;
using MyProject.Common2;
using UnityEngine;
using LitJson;

public class KidECook_languagetreatment : MonoBehaviour{
	public static string myLanguage;
	public static int id_langue = 0;
	public static TextAsset mytexts;
	public static string [] myList;
	public static TextAsset mytexts_credits;
	public static string [] myList_credits;

	void Awake(){
		if(PlayerPrefs.HasKey("mylanguage")){
			myLanguage = PlayerPrefs.GetString("mylanguage");
		}else{
			switch (Application.systemLanguage){
			case SystemLanguage.English:{
				myLanguage = "English";
				break;
			}
			case SystemLanguage.French:{
				myLanguage = "French";
				break;
			}
			case SystemLanguage.German:{
				myLanguage = "German";
				break;
			}
			case SystemLanguage.Spanish:{
				myLanguage = "Spanish";
				break;
			}
			case SystemLanguage.Italian:{
				myLanguage = "Italian";
				break;
			}
			case SystemLanguage.Dutch:{
				myLanguage = "Dutch";
				break;
			}
			case SystemLanguage.Portuguese:{
				myLanguage = "Portuguese";
				break;
			}
			default:{
				myLanguage = "English";
				break;
			}
			}
			PlayerPrefs.SetString("mylanguage", myLanguage);
			
			KidECook_globales2.langue = id_langue;
		}
		
		// This also runs for a saved value, so any unrecognized name maps to English.
		switch(myLanguage)
		{
		case "English":
		{
			id_langue = Constants2.ENGLISH;
			break;
		}
		case "French":
		{
			id_langue = Constants2.FRANCAIS;
			break;
		}
		case "German":
		{
			id_langue = Constants2.DEUTSCH;
			break;
		}
		case "Spanish":
		{
			id_langue = Constants2.ESPAGNOL;
			break;
		}
		case "Italian":
		{
			id_langue = Constants2.ITALIEN;
			break;
		}
		case "Dutch":
		{
			id_langue = Constants2.NEDERLANDS;
			break;
		}
		case "Portuguese":
		{
			id_langue = Constants2.PORTUGAIS;
			break;
		}
		default:{
			id_langue = Constants2.ENGLISH;
			break;
		}
		}

		KidECook_globales2.langue = id_langue;

		ReloadTexts();
	}
	// Update is called once per frame
	void Update (){

	}
	public static void ReloadTexts(){
		// Any name other than the six listed below keeps the English file.
		string file="strings_en_little";

		if (myLanguage == "French"){
			file = "strings_fr_little";
		}
		if (myLanguage == "German"){
			file = "strings_de_little";
		}
		if (myLanguage == "Spanish"){
			file = "strings_es_little";
		}
		if(myLanguage == "Portuguese"){
			file = "strings_pt_little";
		}
		if(myLanguage == "Italian"){
			file = "strings_it_little";
		}
		if(myLanguage == "Dutch"){
			file = "strings_nl_little";
		}
		mytexts = (TextAsset)Resources.Load(file, typeof(TextAsset));
		myList = mytexts.text.Split('\n');
			
		mytexts_credits = (TextAsset)Resources.Load("credits", typeof(TextAsset));
		myList_credits = mytexts_credits.text.Split('\n');
	}


	/// <summary>
	/// Scans lines from last to first, so a later duplicate key wins. A line matches when it starts
	/// with key and its '=' sits at or before index key.Length: for key "play", "play=Go" has '='
	/// at 4 and returns "Go", while "player=X" has it at 6 and is skipped.
	/// </summary>
	public static string GetTextWithKey(string key) {
		int nb = myList.Length;
		int len = key.Length;

		while (nb > 0) {
				nb--;
				if (myList [nb].StartsWith (key)) {
						int pos = myList [nb].IndexOf ('=');

						if (pos <= len) {
								string tmp2 = myList [nb].Substring (pos + 1);
								
								tmp2 = tmp2.Replace("\\n", "\n");
								return tmp2;
						}
				}
		}
		return "Error In Languagefile : " + key;
	}
}
