/*
 * Sets up language and audio for the scene in Awake, then swings its object back and forth. The
 * language name string is mapped to a KidECook_globales language constant. Two AudioSources are
 * added to this object and stored globally, and one music clip plus 44 sound clips are loaded into
 * shared arrays. Music starts right after loading, and on Android releasing Escape quits the app.
 */
using UnityEngine;

using MyProject.Common;  // KidECook_globales.

public class KidECook_brasd : MonoBehaviour 
{
	public GameObject objthis;
	public Vector3 rotate;
	public int flag;

//**********************************************************************
//Music and sonds ; langue !!!
//**********************************************************************
	
	void Init_Loc_And_Sounds()
	{
		
		
		// An unrecognised name matches no case and leaves KidECook_globales.language unchanged.
		switch (KidECook_languagetreatment_kook.myLanguage_kook)
		{
		case "English":
			KidECook_globales.language=Constants.ENGLISH;
			
			break;
		case "French":
			KidECook_globales.language=Constants.FRANCAIS;
			
			break;
		case "German":
			KidECook_globales.language=Constants.DEUTSCH;
			
			
			break;
		case "Spanish":
			KidECook_globales.language=Constants.ESPAGNOL;
			
			break;
		case "Italian":
			KidECook_globales.language=Constants.ITALIEN;
			
			break;
		case "Dutch":
			KidECook_globales.language=Constants.NEDERLANDS;
			
			break;
		case "Portuguese":
			KidECook_globales.language=Constants.PORTUGAIS;
			
			break;
		}		
		
		// The first source is stored as the music player and the second as the effects player, so
		// both are on this object.
		KidECook_globales.audio_Musique=gameObject.AddComponent<AudioSource>();
		KidECook_globales.audio_Sfx=gameObject.AddComponent<AudioSource>();

		KidECook_globales.musiques=new Object[1];
		KidECook_globales. musiques[0] = seldenixUtils.LoadResource<AudioClip>("MUSIC/cachecache_theme");

		// The array size must match the number of clips assigned below; adding a clip means
		// raising it.
		KidECook_globales.sfxs=new Object[44];
		KidECook_globales.sfxs[0] = seldenixUtils.LoadResource<AudioClip>("SFX/click1");
		KidECook_globales.sfxs [1] = seldenixUtils.LoadResource<AudioClip>("SFX/click2");
		KidECook_globales.sfxs [2] = seldenixUtils.LoadResource<AudioClip>("SFX/click3");
		KidECook_globales.sfxs [3] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_action_ok");
		KidECook_globales.sfxs [4] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_boil_pan");
		KidECook_globales.sfxs [5] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_butter");
		KidECook_globales.sfxs [6] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_chocolate");
		KidECook_globales.sfxs [7] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_cook_oven");
		KidECook_globales.sfxs [8] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_cook_pan");
		KidECook_globales.sfxs [9] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_cupboard");
		KidECook_globales.sfxs [10] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_egg_open");
		KidECook_globales.sfxs [11] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_egg");
		KidECook_globales.sfxs [12] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_flour");
		KidECook_globales.sfxs [13] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_get");
		KidECook_globales.sfxs [14] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_heat");
		KidECook_globales.sfxs [15] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_knife");
		KidECook_globales.sfxs [16] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_let_cool");
		KidECook_globales.sfxs [17] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_liquid");
		KidECook_globales.sfxs [18] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_locked");
		KidECook_globales.sfxs [19] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_mix_liquid");
		KidECook_globales.sfxs [20] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_mix_solid");
		KidECook_globales.sfxs [21] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_mold_oven");
		KidECook_globales.sfxs [22] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_mold_worktop");
		KidECook_globales.sfxs [23] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_nav");
		KidECook_globales.sfxs [24] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_oil");
		KidECook_globales.sfxs [25] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_oven");
		KidECook_globales.sfxs [26] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_pan");
		KidECook_globales.sfxs [27] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_play");
		KidECook_globales.sfxs [28] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_pop_up");
		KidECook_globales.sfxs [29] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_pour_liquid");
		KidECook_globales.sfxs [30] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_pour_solid");
		KidECook_globales.sfxs [31] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_refrigerator");
		KidECook_globales.sfxs [32] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_reserve");
		KidECook_globales.sfxs [33] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_retour");
		KidECook_globales.sfxs [34] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_rice");
		KidECook_globales.sfxs [35] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_salt");
		KidECook_globales.sfxs [36] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_semolina");
		KidECook_globales.sfxs [37] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_spread");
		KidECook_globales.sfxs [38] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_sugar");
		KidECook_globales.sfxs [39] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_valid");
		KidECook_globales.sfxs [40] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_vanilla");
		KidECook_globales.sfxs [41] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_whip");
		KidECook_globales.sfxs [42] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_win");
		KidECook_globales.sfxs [43] = seldenixUtils.LoadResource<AudioClip>("SFX/sfx_worktops");

		


	}
	
	void Awake () 
	{
		// Music can only start after the clips are loaded. Running this in Awake means it finishes
		// before any Start in the scene.
		Init_Loc_And_Sounds();
		KidECook_tools.Play_musique(0);
		
	}
	
	void Start ()
	{
		objthis = gameObject;
		rotate = new Vector3 (0,0,0);
		flag=0;

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			// On Android, this key covers the device back button.
			if (Input.GetKeyUp (KeyCode.Escape)) 
			{
				Application.Quit();
			}

		}
		// Swings between -20 and +20 degrees with a period of pi seconds. Example: at t = 0.785 s,
		// sin(1.57) = 1, giving 20 degrees.
		rotate.z = Mathf.Sin(Time.time*2)*20;
		objthis.transform.rotation = Quaternion.Euler( rotate );

	}
}
