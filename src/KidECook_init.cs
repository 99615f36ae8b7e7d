using UnityEngine;
using MyProject.Common;

/// <summary>
/// Start of the "cuisine" scene: camera, recipe chooser, structures, saved ticks, texts and sounds,
/// all in Awake so they exist before any Start of the kitchen scripts.
/// </summary>
public class KidECook_init : MonoBehaviour
{
	// true once a dish is finished: quitting then shows the GAME_OVER interstitial, else BACK.
	public static bool s_bNextOn;

	// the clips KidECook_brasd loads in Title, in its order
	static string[] noms_sfx=new string[]{
		"click1","click2","click3","sfx_action_ok","sfx_boil_pan","sfx_butter","sfx_chocolate","sfx_cook_oven",
		"sfx_cook_pan","sfx_cupboard","sfx_egg_open","sfx_egg","sfx_flour","sfx_get","sfx_heat","sfx_knife",
		"sfx_let_cool","sfx_liquid","sfx_locked","sfx_mix_liquid","sfx_mix_solid","sfx_mold_oven","sfx_mold_worktop","sfx_nav",
		"sfx_oil","sfx_oven","sfx_pan","sfx_play","sfx_pop_up","sfx_pour_liquid","sfx_pour_solid","sfx_refrigerator",
		"sfx_reserve","sfx_retour","sfx_rice","sfx_salt","sfx_semolina","sfx_spread","sfx_sugar","sfx_valid",
		"sfx_vanilla","sfx_whip","sfx_win","sfx_worktops",
	};

	void Awake()
	{
		KidECook_globales.m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();
		// the chooser root, found while it is still active
		KidECook_globales.obj_master_recettes=GameObject.Find("master_recettes");
		KidECook_globales.page1=1;
		s_bNextOn=false;

		KidECook_tools.Init_les_structures();
		KidECook_tools.Init_graduations();
		KidECook_savefile_kook.Load();
		KidECook_languagetreatment_kook.search_langue();
		Init_sons();
	}

	// The sources KidECook_brasd made in Title went with that scene.
	void Init_sons()
	{
		KidECook_globales.audio_Musique=gameObject.AddComponent<AudioSource>();
		KidECook_globales.audio_Sfx=gameObject.AddComponent<AudioSource>();

		KidECook_globales.musiques=new Object[1];
		KidECook_globales.musiques[0]=seldenixUtils.LoadResource<AudioClip>("MUSIC/cachecache_theme");
		KidECook_globales.sfxs=new Object[noms_sfx.Length];
		for(int i=0;i<noms_sfx.Length;i++)
		{
			KidECook_globales.sfxs[i]=seldenixUtils.LoadResource<AudioClip>("SFX/"+noms_sfx[i]);
		}
		// 0 is music on (KidECook_icone_musique_kook)
		if(KidECook_globales.musique_on_off==0)
		{
			KidECook_tools.Play_musique(0);
		}
	}
}
