/*
 * Prepares the market screen when its scene wakes. Init_Loc_And_Sounds turns the language name
 * into a language constant, adds three AudioSources to this object and loads the music, the common
 * effects and the language-specific voice clips into shared globals. Music track 0 then starts.
 * Awake then swaps the title sprite for the one that matches the language, hides both help arrows
 * and resets the help page index before it refreshes the language page. The help arrow scripts
 * later read and change the same id_aide and move globals.
 */
using UnityEngine;
using ES3Types;
using LitJson;
using MyProject.Common2;

public class KidECook_init_market : MonoBehaviour {

	// Use this for initialization
	private void Awake () {	
		Init_Loc_And_Sounds ();
		// Init_Loc_And_Sounds runs first, so the audio sources and clip arrays are filled before
		// Play_musique(0) is called.
		KidECook_tools2.Play_musique (0);
		// Titre
		tk2dSprite sprt;
		GameObject titre = GameObject.Find ("titre_market");
		sprt = titre.GetComponent<tk2dSprite>();
		// A language name outside these seven cases leaves the title sprite as it was in the
		// scene.
		switch (KidECook_languagetreatment.myLanguage) {
		case "English" : 
			sprt.SetSprite("titre_en");
			break;
		case "French" : 
			sprt.SetSprite("titre_fr");
			break;
		case "German" : 
			sprt.SetSprite("titre_de");
			break;
		case "Spanish" : 
			sprt.SetSprite("titre_es");
			break;
		case "Italian" : 
			sprt.SetSprite("titre_it");
			break;
		case "Dutch" : 
			sprt.SetSprite("titre_nl");
			break;
		case "Portuguese" : 
			sprt.SetSprite("titre_pt");
			break;
		}		
		// Aides
		GameObject fd = GameObject.Find ("aide_fleched");
		// Both arrows start hidden, and each arrow script skips clicks while isVisible reports its
		// own object as hidden.
		KidECook_Helper.SetVisible (fd, false);	
		GameObject fg = GameObject.Find ("aide_flecheg");
		KidECook_Helper.SetVisible (fg, false);	
		// Page index 0 is the first help page. The forward arrow raises it and the back arrow
		// lowers it.
		KidECook_globales2.id_aide = 0;	
		// Update page langue
		KidECook_tools2.Update_page_langues ();
	}

	private void Start () {
			}

	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Matches the same seven language names. An unknown name leaves language and sounds with
	/// whatever values they already held.
	/// </summary>
	private void Init_Loc_And_Sounds () {
		// système
		switch (KidECook_languagetreatment.myLanguage) {
		case "English" : 
			KidECook_globales2.language = Constants2.ENGLISH;
			break;
		case "French" : 
			KidECook_globales2.language = Constants2.FRANCAIS;
			break;
		case "German" : 
			KidECook_globales2.language = Constants2.DEUTSCH;
			break;
		case "Spanish" : 
			KidECook_globales2.language = Constants2.ESPAGNOL;
			break;
		case "Italian" : 
			KidECook_globales2.language = Constants2.ITALIEN;
			break;
		case "Dutch" : 
			KidECook_globales2.language = Constants2.NEDERLANDS;
			break;
		case "Portuguese" : 
			KidECook_globales2.language = Constants2.PORTUGAIS;
			break;
		}
		// Each call adds a separate AudioSource, so music, voice sounds and effects each have
		// their own source and can play at once.
		KidECook_globales2.audio_Musique = gameObject.AddComponent<AudioSource> ();
		KidECook_globales2.audio_Sounds = gameObject.AddComponent<AudioSource> ();
		KidECook_globales2.audio_Sfx = gameObject.AddComponent<AudioSource> ();
		// LoadAll returns every AudioClip under that Resources folder as an array. Music and
		// common effects are shared by all languages, and only the voice set below depends on the
		// language.
		KidECook_globales2.musiques = Resources.LoadAll ("MUSIC", typeof(AudioClip));	
		KidECook_globales2.sfxs = Resources.LoadAll ("SFX/COMMON", typeof(AudioClip));
		switch (KidECook_languagetreatment.myLanguage) {
		case "English" : 
			KidECook_globales2.sounds = Resources.LoadAll ("SFX/EN", typeof(AudioClip));	
			break;
		case "French" : 
			KidECook_globales2.sounds = Resources.LoadAll ("SFX/FR", typeof(AudioClip));	
			break;
		case "German" : 
			KidECook_globales2.sounds = Resources.LoadAll ("SFX/DE", typeof(AudioClip));	
			break;
		case "Spanish" : 
			KidECook_globales2.sounds = Resources.LoadAll ("SFX/ES", typeof(AudioClip));	
			break;
		case "Italian" : 
			KidECook_globales2.sounds = Resources.LoadAll ("SFX/IT", typeof(AudioClip));	
			break;
		case "Dutch" : 
			KidECook_globales2.sounds = Resources.LoadAll ("SFX/NL", typeof(AudioClip));	
			break;
		case "Portuguese" : 
			KidECook_globales2.sounds = Resources.LoadAll ("SFX/PT", typeof(AudioClip));	
			break;
		}
	}
}
