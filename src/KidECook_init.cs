using UnityEngine;
using MyProject.Common;

/// <summary>
/// Start of the "cuisine" scene: camera, recipe chooser, structures, saved ticks, texts and sounds,
/// all in Awake so they exist before any Start of the kitchen scripts. Update runs the recipe that
/// KidECook_ok or KidECook_nextrecette asks for (force_script, nr_script), step by step: each step
/// opens the gate its handler waits on, shows its text and moves on when the handler reports it done.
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

	// steps {code of Constants, value}: quantity on the jug (0..1000), strokes or seconds
	static long[] flan=new long[]{
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETSUGAR,400,
		Constants.PLATEPUTKEPTSUGAR,0,
		Constants.GETWATER,100,
		Constants.PLATEPUTKEPTWATER,0,
		Constants.WAITCUISSON,3,
		Constants.SWITCHPLATEOFF,0,
		Constants.KEEPCARAMELS,0,
		Constants.GETMOULE,0,
		Constants.PDTPUTKEPTCARAMEL,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETMILK,1000,
		Constants.PDTPUTKEPTMILK,0,
		Constants.APPLYMIXER,50,
		Constants.KEEPFLANMOULE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTFLAN,0,
		Constants.WAITBAKING,3,
	};

	static long[][] recettes=new long[][]{
		null,null,null,null,null,null,null,flan,null,null,null,null,null,null,null,null,
	};

	long[] etapes;			// the recipe being cooked
	bool entree;			// the current step is entered
	int ligne;				// its first text line
	int verse;				// particles arrived in the jug
	string[] gardes=new string[6];	// the bowl kept on each shelf slot
	Vector3 doseur_pos;
	Vector3 doseur_scale;

	void Awake()
	{
		KidECook_globales.m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();
		// the chooser root, found while it is still active
		KidECook_globales.obj_master_recettes=GameObject.Find("master_recettes");
		KidECook_globales.page1=1;
		KidECook_globales.fl_script=0;
		KidECook_globales.force_script=0;
		s_bNextOn=false;

		KidECook_tools.Init_les_structures();
		KidECook_tools.Init_graduations();
		KidECook_savefile_kook.Load();
		KidECook_languagetreatment_kook.search_langue();
		Init_sons();
		Transform doseur=GameObject.Find("doseur_milieu").transform;
		doseur_pos=doseur.localPosition;
		doseur_scale=doseur.localScale;
	}

	void Update()
	{
		if(KidECook_globales.force_script==1)
		{
			KidECook_globales.force_script=0;
			Debut_recette();
			return;
		}
		// idle, chooser shown, recipe quit, or quit bubble open
		if(KidECook_globales.fl_script==0 || KidECook_globales.page1==1 || KidECook_globales.Flags==1) return;

		Execute_strs();
		KidECook_tools.delete_structures();

		long code=etapes[KidECook_globales.index_script*2];
		long val=etapes[KidECook_globales.index_script*2+1];
		if(!entree)
		{
			entree=true;
			KidECook_globales.commande_script=code;
			KidECook_globales.phase=0;
			KidECook_globales.index_textes_script=ligne;
			KidECook_tools.Update_textes_script();
			Entre(code,val);
		}
		if(!Fini(code,val)) return;
		Sort(code);
		entree=false;
		ligne+=Nb_lignes(code);
		KidECook_globales.index_script++;
		if(KidECook_globales.index_script*2==etapes.Length)
			Fin_recette();
	}

	void Debut_recette()
	{
		etapes=recettes[KidECook_globales.nr_script];
		KidECook_tools.Clear_all_objs();
		StartCoroutine(KidECook_fade.Fade(0f));
		s_bNextOn=false;
		if(etapes==null) return;

		int n=0;
		for(int i=0;i<etapes.Length;i+=2)
		{
			if(Nb_lignes(etapes[i])>0)
				KidECook_globales.string_script[n++]=KidECook_languagetreatment_kook.GetTextWithKey("STEP_"+Nom_etape(etapes[i]));
			if(Nb_lignes(etapes[i])>1)
				KidECook_globales.string_script[n++]=KidECook_languagetreatment_kook.GetTextWithKey("STEP_NEEDEDQUANTITY");
		}
		for(int k=0;k<5;k++)
			KidECook_globales.string_script[n++]=string.Empty;

		ligne=0;
		entree=false;
		KidECook_globales.index_script=0;
		KidECook_globales.fl_script=1;
	}

	void Fin_recette()
	{
		KidECook_tools.Aff_Plat();
		KidECook_tools.Place_objet("next",1.0f,-0.8f);
		s_bNextOn=true;
		KidECook_tools.Bloque_tout();
		KidECook_globales.type_objet=0;
		KidECook_globales.fl_script=0;
		KidECook_tools.Play_sfx("sfx_win");
	}

	// text key of a step: "STEP_"+name
	static string Nom_etape(long code)
	{
		switch(code)
		{
		case Constants.GETCASEROLE: return "GETCASEROLE";
		case Constants.GETMOULE: return "GETMOULE";
		case Constants.SWITCHPLATEON: return "SWITCHPLATEON";
		case Constants.SWITCHPLATEOFF: return "SWITCHPLATEOFF";
		case Constants.SWITCHOVENON: return "SWITCHOVENON";
		case Constants.GETSUGAR: return "GETSUGAR";
		case Constants.GETWATER: return "GETWATER";
		case Constants.GETMILK: return "GETMILK";
		case Constants.PLATEPUTKEPTSUGAR: return "PLATEPUTKEPTSUGAR";
		case Constants.PLATEPUTKEPTWATER: return "PLATEPUTKEPTWATER";
		case Constants.PDTPUTKEPTCARAMEL: return "PDTPUTKEPTCARAMEL";
		case Constants.PDTPUTKEPTMILK: return "PDTPUTKEPTMILK";
		case Constants.OVENPUTFLAN: return "OVENPUTFLAN";
		case Constants.TAKEEGG: return "TAKEEGG";
		case Constants.SETGESTUREEGG: return "SETGESTUREEGG";
		case Constants.APPLYMIXER: return "APPLYMIXER";
		case Constants.WAITCUISSON: return "WAITCUISSON";
		case Constants.WAITBAKING: return "WAITBAKING";
		}
		return string.Empty;
	}

	// a pour has a second line once the ingredient is grabbed; the runner's own steps have none
	static int Nb_lignes(long code)
	{
		switch(code)
		{
		case Constants.GETSUGAR:
		case Constants.GETWATER:
		case Constants.GETMILK:
			return 2;
		case Constants.KEEPCARAMELS:
		case Constants.KEEPFLANMOULE:
		case Constants.SHOWBOWL:
			return 0;
		}
		return 1;
	}

	// ingredient poured, its bowl, its colour row in colorliquide
	static string Versement(long code,out string saladier,out int couleur)
	{
		switch(code)
		{
		case Constants.GETWATER: saladier="saladier_eau"; couleur=0; return "eau";
		case Constants.GETMILK: saladier="saladier_lait"; couleur=2; return "lait";
		}
		saladier="saladier_sucre"; couleur=3; return "sucre";
	}

	// the bowl a PLATEPUTKEPT / PDTPUTKEPT / OVENPUT step moves
	static string Saladier_etape(long code)
	{
		switch(code)
		{
		case Constants.PLATEPUTKEPTSUGAR: return "saladier_sucre";
		case Constants.PLATEPUTKEPTWATER: return "saladier_eau";
		case Constants.PDTPUTKEPTCARAMEL: return "saladier_caramel";
		case Constants.PDTPUTKEPTMILK: return "saladier_lait";
		}
		return "saladier_moule";
	}

	static int Str_saladier(string nom)
	{
		return GameObject.Find(nom).GetComponent<KidECook_saladiers>().s;
	}

	void Entre(long code,long val)
	{
		string saladier;
		int couleur;

		switch(code)
		{
		case Constants.GETCASEROLE:
		case Constants.GETMOULE:
			KidECook_globales.type_objet=1;
			KidECook_globales.id_voulu=(code==Constants.GETCASEROLE) ? 20 : 27;
			KidECook_globales.lock_plaques=0;
			KidECook_globales.str[KidECook_globales.str_plaques].commande=0;
			break;
		case Constants.SWITCHPLATEON:
		case Constants.SWITCHPLATEOFF:
			KidECook_globales.flag_bouton_plaque=1;
			break;
		case Constants.SWITCHOVENON:
			KidECook_globales.flag_bouton_four=1;
			break;
		case Constants.GETSUGAR:
		case Constants.GETWATER:
		case Constants.GETMILK:
			KidECook_globales.type_objet=2;
			KidECook_globales.id_voulu=KidECook_tools.getID(Versement(code,out saladier,out couleur));
			KidECook_globales.lock_frigo=0;
			KidECook_globales.lock_placard=0;
			KidECook_globales.quantite=val;
			KidECook_tools.Met_a_niveau();
			KidECook_tools.Force_color_liquide(couleur);
			KidECook_tools.allume("verre_doseur");
			verse=0;
			break;
		case Constants.PLATEPUTKEPTSUGAR:
		case Constants.PLATEPUTKEPTWATER:
		case Constants.PDTPUTKEPTCARAMEL:
		case Constants.PDTPUTKEPTMILK:
			KidECook_globales.str[Str_saladier(Saladier_etape(code))].flag_pick=1;
			break;
		case Constants.OVENPUTFLAN:
			// the mould goes in once the oven is open
			KidECook_globales.lock_four=0;
			break;
		case Constants.TAKEEGG:
			KidECook_globales.type_objet=2;
			KidECook_globales.id_voulu=KidECook_tools.getID("oeuf");
			KidECook_globales.lock_frigo=0;
			break;
		case Constants.SETGESTUREEGG:
			KidECook_globales.str[KidECook_globales.str_jaune].commande=0;
			KidECook_globales.str[KidECook_globales.str_blanc].commande=0;
			KidECook_globales.jaune_oeuf=1;
			KidECook_globales.blanc_oeuf=1;
			break;
		case Constants.APPLYMIXER:
			KidECook_globales.batteur=1;
			KidECook_globales.spatule_desserte=0;
			KidECook_globales.spatule_plaques=0;
			KidECook_globales.contenant=0;
			KidECook_globales.nb_move=0;
			KidECook_tools.Place_objet("batteur_doigt",0.1f,-0.12f);
			KidECook_globales.melange=1;
			break;
		case Constants.WAITCUISSON:
			KidECook_globales.temp=0;
			KidECook_tools.allume("particles_fumee_poele");
			KidECook_tools.Play_sfx("sfx_cook_pan");
			break;
		case Constants.WAITBAKING:
			KidECook_globales.temp=0;
			KidECook_tools.allume("particles_fumee");
			KidECook_tools.Play_sfx("sfx_cook_oven");
			break;
		case Constants.SHOWBOWL:
			KidECook_tools.allume("saladier");
			break;
		}
	}

	bool Fini(long code,long val)
	{
		switch(code)
		{
		case Constants.GETCASEROLE:
			// a drop beside the hob ends the drag with id_voulu -10: the step waits again
			if(KidECook_globales.id_voulu==-10 && KidECook_globales.str[KidECook_globales.str_plaques].commande!=4)
				KidECook_globales.id_voulu=20;
			return KidECook_globales.str[KidECook_globales.str_plaques].commande==4;
		case Constants.GETMOULE:
			if(KidECook_globales.id_voulu==-10 && KidECook_globales.commande_script!=-1)
				KidECook_globales.id_voulu=27;
			return KidECook_globales.commande_script==-1;
		case Constants.SWITCHPLATEON:
			return KidECook_globales.state_bouton_plaques==1;
		case Constants.SWITCHPLATEOFF:
			return KidECook_globales.state_bouton_plaques==0;
		case Constants.SWITCHOVENON:
			return KidECook_globales.state_bouton_four==1;
		case Constants.GETSUGAR:
		case Constants.GETWATER:
		case Constants.GETMILK:
			return verse*10>=val;
		case Constants.PLATEPUTKEPTSUGAR:
		case Constants.PLATEPUTKEPTWATER:
		case Constants.PDTPUTKEPTCARAMEL:
		case Constants.PDTPUTKEPTMILK:
			return KidECook_globales.str[Str_saladier(Saladier_etape(code))].commande==17;
		case Constants.OVENPUTFLAN:
			if(KidECook_globales.state_four==1)
				KidECook_globales.str[KidECook_globales.str_moule].flag_pick=1;
			return KidECook_globales.commande_script==-1;
		case Constants.TAKEEGG:
			return KidECook_globales.commande_script==-1;
		case Constants.SETGESTUREEGG:
			return KidECook_globales.str[KidECook_globales.str_jaune].commande==18 && KidECook_globales.str[KidECook_globales.str_blanc].commande==19;
		case Constants.APPLYMIXER:
			return KidECook_globales.nb_move>val;
		case Constants.WAITCUISSON:
		case Constants.WAITBAKING:
			KidECook_globales.temp+=Time.deltaTime;
			return KidECook_globales.temp>=val;
		}
		return true;
	}

	void Sort(long code)
	{
		GameObject obj;
		string saladier;
		int couleur;
		int s;

		KidECook_globales.type_objet=0;
		KidECook_globales.id_voulu=-10;
		KidECook_tools.Bloque_tout();
		switch(code)
		{
		case Constants.GETCASEROLE:
			KidECook_globales.str[KidECook_globales.str_plaques].commande=0;
			break;
		case Constants.SWITCHPLATEON:
		case Constants.SWITCHPLATEOFF:
			KidECook_globales.flag_bouton_plaque=0;
			break;
		case Constants.SWITCHOVENON:
			KidECook_globales.flag_bouton_four=0;
			break;
		case Constants.GETSUGAR:
		case Constants.GETWATER:
		case Constants.GETMILK:
			// the held ingredient is put back, the jug emptied, the measure kept in its bowl
			obj=GameObject.Find("pick");
			obj.transform.localRotation=Quaternion.Euler(0f,0f,0f);
			KidECook_tools.Place_objet("pick",2.0f,2.0f);
			KidECook_collision_ingredients.mypick=-1;
			KidECook_globales.objet_saisi=0;
			KidECook_globales.obj_saisi=null;
			KidECook_globales.relache=0;
			KidECook_globales.rotate=Vector3.zero;
			KidECook_tools.Kill_particules();
			KidECook_tools.eteind("verre_doseur");
			obj=GameObject.Find("doseur_milieu");
			obj.transform.localPosition=doseur_pos;
			obj.transform.localScale=doseur_scale;
			Versement(code,out saladier,out couleur);
			Garde(saladier);
			break;
		case Constants.PLATEPUTKEPTSUGAR:
		case Constants.PLATEPUTKEPTWATER:
		case Constants.PDTPUTKEPTCARAMEL:
		case Constants.PDTPUTKEPTMILK:
			// the bowl is poured: into the pan, the mould or the worktop bowl
			saladier=Saladier_etape(code);
			s=Str_saladier(saladier);
			KidECook_globales.str[s].commande=0;
			KidECook_globales.str[s].flag_pick=0;
			Rend(saladier);
			if(code==Constants.PLATEPUTKEPTSUGAR || code==Constants.PLATEPUTKEPTWATER)
			{
				KidECook_tools.allume("casserole_contenu_top");
				KidECook_tools.Update_niveau_casserole();
			}
			else if(code==Constants.PDTPUTKEPTCARAMEL)
			{
				KidECook_tools.allume("contenu_moule_marron");
				KidECook_tools.Place_objet("contenu_moule_marron",0f,-0.5f);
			}
			else
			{
				KidECook_tools.liquide_saladier_on();
			}
			break;
		case Constants.OVENPUTFLAN:
			KidECook_globales.str[KidECook_globales.str_moule].flag_pick=0;
			break;
		case Constants.SETGESTUREEGG:
			KidECook_tools.Make_jaune_oeuf();
			KidECook_tools.Make_blanc_oeuf();
			KidECook_tools.Place_objet("demi_jaune",4.0f,4.0f);
			KidECook_tools.Place_objet("demi_blanc",4.0f,4.0f);
			KidECook_globales.jaune_oeuf=0;
			KidECook_globales.blanc_oeuf=0;
			break;
		case Constants.APPLYMIXER:
			KidECook_globales.melange=0;
			KidECook_globales.batteur=0;
			KidECook_tools.Place_objet("batteur_doigt",4.0f,4.0f);
			break;
		case Constants.WAITCUISSON:
			KidECook_tools.eteind("particles_fumee_poele");
			break;
		case Constants.WAITBAKING:
			KidECook_tools.eteind("particles_fumee");
			break;
		case Constants.KEEPCARAMELS:
			// the caramel leaves the pan for its bowl
			KidECook_tools.eteind("casserole_contenu_top");
			Garde("saladier_caramel");
			break;
		case Constants.KEEPFLANMOULE:
			// the cream is poured into the mould, which waits on the shelf for the oven
			KidECook_tools.liquide_saladier_off();
			KidECook_tools.eteind("saladier");
			KidECook_tools.eteind("contenu_moule_marron");
			KidECook_tools.clear_oeufs();
			KidECook_tools.Place_objet("moule_doigt",4.0f,4.0f);
			Garde("saladier_moule");
			KidECook_globales.str[KidECook_globales.str_moule].obj=GameObject.Find("saladier_moule");
			break;
		}
	}

	// puts a bowl on a free shelf slot
	void Garde(string nom)
	{
		int place=KidECook_tools.cherche_place_saladier();
		gardes[place]=nom;
		KidECook_tools.Place_objet(nom,KidECook_tools.possaladiers[place*2],KidECook_tools.possaladiers[place*2+1]);
		KidECook_tools.allume(nom);
	}

	// hides a poured bowl and frees its slot
	void Rend(string nom)
	{
		GameObject obj=GameObject.Find(nom);
		KidECook_Helper.SetVisible(obj,false);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		for(int i=0;i<6;i++)
		{
			if(gardes[i]==nom)
			{
				gardes[i]=null;
				KidECook_tools.free_place_saladier(i);
			}
		}
	}

	// moves what the handlers left in str[]: pour particles fall into the jug
	void Execute_strs()
	{
		int index=KidECook_globales.premiere;
		while(index>=0)
		{
			if(KidECook_globales.str[index].del==0 && KidECook_globales.str[index].commande==30)
			{
				GameObject obj=KidECook_globales.str[index].obj;
				Vector3 pos=obj.transform.position;
				pos.y-=KidECook_globales.str[index].vitesse;
				obj.transform.position=pos;
				if(pos.y<KidECook_globales.str[index].y_depart-0.3f)
				{
					Destroy(obj);
					KidECook_tools.del_str(index);
					KidECook_globales.nb_particules--;
					KidECook_globales.flag_niveau=1;
					verse++;
				}
			}
			index=KidECook_globales.str[index].apres;
		}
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
