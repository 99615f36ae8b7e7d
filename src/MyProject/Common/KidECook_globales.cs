/*
 * Holds state shared by many scripts as public static fields of a static partial class, so any
 * script reads or writes it without an instance. A value lasts until some script changes it,
 * across scene loads too. Some fields act as signals between scripts: flag_niveau is raised
 * elsewhere and cleared by KidECook_doseur, while full, page1 and selection decide whether the two
 * arrow scripts show and which tab is lit. Fields with no initializer start at 0 or null.
 */
using System;
using UnityEngine;

namespace MyProject.Common
{
	public static partial class KidECook_globales
	{
		/// <summary>
		/// Fixed table of Constants.NB_STRS entries. buffer_delete below has the same length, so an
		/// index valid for one is valid for the other.
		/// </summary>
		public static structures[] 	str = new structures[Constants.NB_STRS];
		/// <summary>
		/// Room for 800 entries; the array never grows.
		/// </summary>
		public static str_textlinks[] textlinks = new str_textlinks[800];

		public static int 		premiere;
		public static int 		derniere;
		public static int 		libre;

		public static int 		nb_delete;
	
		public static int 		fl_test = 0;

		public static int 		gagne = 0;

		public static Camera 	m_ViewCamera;
	
		public static int 		flag_routines = -1;
	
		public static int 		language;
	
		/// <summary>
		/// These three buffers share a length of 15, so one index fits all three.
		/// </summary>
		public static int[] 	buffer_random = new int[15];
		public static int[] 	items_valide = new int[15];
		public static int[] 	buffer_random_range = new int[15];
		
		public static UnityEngine.Object[]	 	musiques;
		public static UnityEngine.Object[] 		sounds;
		public static UnityEngine.Object[] 		sfxs;

		public static AudioClip musique;
		public static AudioClip sound;
		public static AudioClip sfx;
		
		public static int[]  	buffer_delete = new int[Constants.NB_STRS];
		
		public static AudioSource audio_Musique = new AudioSource();
		public static AudioSource audio_Sounds 	= new AudioSource();
		public static AudioSource audio_Sfx 	= new AudioSource();

		/// <summary>
		/// cut starts at -1 while the counters next to it start at 0.
		/// </summary>
		public static long 		cut = -1;
		public static int 		stop_pick = 0;
		public static int 		range_couteau = 0;
		public static int 		test_rondelles = 0;
		public static int 		rondelle = 0;

		public static int 		state_frigo;
		public static int 		state_placard;
		public static int 		state_four; 
		public static int 		state_tabledetravail;
		public static int 		state_plaques; 
		public static int 		state_bouton_plaques; 
		public static int 		state_bouton_four; 
	
		public static int 		str_frigo;
		public static int 		str_four;
		public static int 		str_placard;
		public static int 		str_plaques;

		public static int 		str_bandeauorange;
		public static int 		str_ingredient;
		public static int 		str_ustensile;

		public static int 		str_free;
	
		public static long 		fl_script;
		public static long 		nr_script;
		public static long 		index_script;
		public static long 		commande_script;

		public static string 	name;

		public static GameObject obj_ingredient;
	
		public static int 		nr_elements;
		public static int 		current_element;
	
		public static int 		id_objet;
		public static int 		id_voulu;
	
		public static int 		index_textes_script;
		public static int 		phase;
		public static int 		nb_rondelles;
		public static int 		nb_rondelles_in_plate;
		/// <summary>
		/// full, page1 and selection drive the arrow scripts. Both arrows hide when full or page1
		/// is 0, the right one also when selection is 15 and the left one when it is 0, so
		/// selection stepped from 0 only by the arrows stays within 0 to 15.
		/// </summary>
		public static int 		page1;
		public static int 		selection;
		public static int 		force_script;

		public static long 		quantite;


		/// <summary>
		/// Fixed sizes: 768 script strings and 256 game object slots.
		/// </summary>
		public static string[] 		string_script = new string[768];
		public static GameObject[] 	objs_in_game = new GameObject[256];
	
		public  static  GameObject 	obj_master_recettes;
	
		public static GameObject 	obj_frigo;
		public static GameObject 	obj_bulle;
		public static GameObject 	obj_placard;
		public static GameObject 	obj_four;
		public static GameObject 	obj_next;
	
		public static int 			move;
	
		public static int 			index_objets;
	
		public static long 			sugar;
		public static long 			water;
		public static long 			juice;
		public static long 			milk;
		public static long 			chocolat;
		public static long 			flour;
		public static long 			oil;
		public static long 			rice;
		public static long 			salt;
		public static long 			semoule;
		public static long 			vanilla;

		public static int 	str_sugar;
		public static int 	str_water;
		public static int 	str_jus;
		public static int 	str_milk;
		public static int 	str_chocolat;
		public static int 	str_flour;
		public static int 	str_oil;
		public static int 	str_riz;
		public static int 	str_salt;
		public static int 	str_semoule;
		public static int 	str_vanilla;
		public static int 	str_jaune;
		public static int 	str_blanc;
		public static int 	str_fraises;
		public static int 	str_beurre;
		public static int 	str_pate;
		public static int 	str_tarte;
		public static int 	str_patecrepe;
		public static int 	str_creme;
		public static int 	str_caramel;
		public static int 	str_moule;
		public static int 	str_blancs;
		public static int 	str_jaunes;
		public static int 	str_ile;
		public static int 	str_pommes;
	
		public static int 	blanc_oeuf;
		public static int 	jaune_oeuf;
	
		public static int 		index_rondelles;
		public static int 		nb_non_trouves;
	
		/// <summary>
		/// Start, target and multiplier for each colour channel, kept as separate floats for red,
		/// green and blue.
		/// </summary>
		public static float 	r_start, g_start, b_start;
		public static float 	r_target, g_target, b_target; 
    	public static float 	r_mul, g_mul, b_mul;
	
		public static GameObject goemitter; 
    	public static GameObject goemitter_poele;
	
		public static int 		str_tombe_blanc;
		public static int 		str_tombe_jaune;
	
		public static int 		fl_bulles = 0;
	
		public static Vector3 	rotate;
	
		public static float 	startTime;
		public static float		timer;
		public static float 	old_temp;
		public static float 	temp;

		/// <summary>
		/// KidECook_dedans tests a Flags in KidECook_globales2, which is another class, so that
		/// check does not read this value.
		/// </summary>
		public static int 		Flags = 0;
	
		public static int 		melange = 0;
		public static long 		force_color_casserole = 0;
		public static long 		nb_move = 0;
	
		/// <summary>
		/// ingredient and nb_objets start at -1 rather than 0.
		/// </summary>
		public static int 		ingredient = -1;
	
		public static int 		nb_objets = -1;
	
		public static int 		spatule_desserte = 0;
		public static int 		spatule_plaques = 0;
		public static int 		batteur = 0;
	
		public static int 		nb_tartes = 0;
		public static int 		postarte = 0;
		public static int 		placefruits = 0;
		public static int 		contenant = 0;
		public static int 		fraises = 0;
		public static int 		tablette = 0;
	
		public static int 		fl_color = 0;
	
		public static int 		index_casserole = 0;
	
		public static int 		objet_saisi = 0;
		public static GameObject obj_saisi = null;

		public static GameObject obj_i = null;
	
		public static int 		flag_bouton_plaque = 0;
	
		public static int 		flag_bouton_four = 0;
	
		/// <summary>
		/// The four locks start at 1 while most flags here start at 0.
		/// </summary>
		public static int 		lock_frigo = 1;
		public static int 		lock_four = 1;
		public static int 		lock_placard = 1;
		public static int 		lock_plaques = 1;
	
		public static int 		relache = 0;
	
		/// <summary>
		/// Set non-zero elsewhere to make KidECook_doseur grow one step. The doseur puts it back to
		/// 0 on its next frame, so each step needs a fresh write.
		/// </summary>
		public static int 		flag_niveau = 0;
	
		public static int 		type_objet = 0;
	
		public static int 		nb_particules = 0;
	
		public static int 		index_sucre = 0;
	
		public static float 	grady = 0;
	
		public static string 	string_rondelle = "";
		public static string 	string_clone = "";
	
		/// <summary>
		/// One float for each colour channel.
		/// </summary>
		public static float[] 	color_liquide = new float [3];
	
		public static int 		tranche_coupe = 0;
	
		public static int doseur = 0;
	
		public static int assiete = 0;
		public static int saladier = 0;
	
		public static float limite = 0;
		public static float limitex = 0;
	
		public static int 	pourcent = 0;
	
		public static int 	nextlevel = 0;
	
		public static int 	nb_fraises_coupe = 0;
	
		/// <summary>
		/// 1001 slots, so indices 0 to 1000 inclusive are valid.
		/// </summary>
		public static float [] posgraduations = new float[1001];
	
		public static int 		fl_audio = 0;
		public static string 	audio_name = "";
	
		public static int 		index_jaune_oeuf = 0;
		public static int 		index_blanc_oeuf = 0;
	
		/// <summary>
		/// A separate field from the options in KidECook_globales2 that the game buttons test.
		/// </summary>
		public static int 		options = 0;
	
		public static int 		langue = 0;



		public static int musique_on_off = 0;
		public static int speciales = 0;
	
		public static int 		id = 0;
	
		public static int 		yellow = 0;
	
		/// <summary>
		/// full starts at 1, so both arrow scripts pass their first check from the start, while
		/// old_full starts at 0.
		/// </summary>
		public static int 		full = 1;
		public static int 		old_full = 0;
	
		public static int 		force_recette = 0;
		public static int 		force_quitter = 0;
		}
	}
