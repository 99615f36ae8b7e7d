using System;
using UnityEngine;

namespace MyProject.Common2
{
	/// <summary>
	/// Market state shared by every script of the little market. The static fields keep their
	/// values across scene loads until the app restarts.
	/// </summary>
	public static class KidECook_globales2
	{
		/// <summary>
		/// Same numbering as Constants2.ENGLISH..ITALIEN and as langue.
		/// </summary>
		public enum LANG
		{
			LANG_EN = 0,
			LANG_FR = 1,
			LANG_DE = 2,
			LANG_NL = 3,
			LANG_ES = 4,
			LANG_PT = 5,
			LANG_IT = 6
		};

		//AUDIO//sources added by the entry script of each market scene
		public static AudioSource audio_Musique;
		public static AudioSource audio_Sounds;
		public static AudioSource audio_Sfx;

		public static UnityEngine.Object[] musiques;
		public static UnityEngine.Object[] sfxs;
		//AUDIO//voices of the current language: goods names and weights
		public static UnityEngine.Object[] sounds;

		public static int 		language;
		public static int 		langue;

		//MENU//
		public static int 		move;
		public static int 		options;
		public static int 		nextlevel;
		public static int 		state_tirette_menu;
		public static int 		id_aide;
		public static int 		credits_en_cours;
		public static int 		credits_fini;
		public static int 		musique_on_off;
		/// <summary>
		/// 0 free shopping, 1 shopping list paid by card, 2 shopping list with nbliste looks.
		/// </summary>
		public static int 		Mode_Game;
		public static int 		avatar = 2;
		public static string 	name_player = "Emma";

		//SCENE//
		public static Camera 	m_ViewCamera;
		/// <summary>
		/// The open stall: 1 fruit and vegetables, 2 butcher, 3 fishmonger, 4 cheese.
		/// </summary>
		public static int 		state_game;
		public static string 	sbalance;
		public static int 		Flags;
		public static int 		fl_payer;
		public static int 		fl_pickup;
		public static int 		liste;
		public static int 		caisse;
		public static int 		pick;
		public static int 		assez;
		public static int 		panier;
		public static int 		test;
		public static int 		un_autre;
		public static GameObject TAB;
		public static GameObject MARCHAND;
		public static int 		force_lister;
		public static int 		force_payer;
		public static int 		id;

		//STALLS//
		public static GameObject[] boxes = new GameObject[15];
		public static GameObject[] items = new GameObject[15];
		public static GameObject[] pickitems = new GameObject[15];
		public static GameObject[] pickitems_sansombre = new GameObject[15];
		public static long[] 	itemsindex = new long[15];

		public static int 		nb_Items_tab1;
		public static int 		nb_Items_tab2;
		public static int 		nb_Items_tab3;
		public static int 		nb_Items_tab4;

		public static int[] 	buffer_items_tab1 = new int[60];
		public static int[] 	buffer_items_tab2 = new int[60];
		public static int[] 	buffer_items_tab3 = new int[60];
		public static int[] 	buffer_items_tab4 = new int[60];

		public static int[] 	items_valide_tab1 = new int[60];
		public static int[] 	items_valide_tab2 = new int[60];
		public static int[] 	items_valide_tab3 = new int[60];
		public static int[] 	items_valide_tab4 = new int[60];

		public static int[] 	valide_marchands = {1, 0, 0, 0};
		public static int 		index_unloker;
		public static int 		index_liste;
		public static int 		index_liste_hard;
		public static int 		liste_easy;
		public static int 		liste_hard;
		public static int 		nbliste = 5;

		public static int[] 	buffer_random = new int[15];

		public static long[] 	coche_tab1 = new long[15];
		public static long[] 	coche_tab2 = new long[15];
		public static long[] 	coche_tab3 = new long[15];
		public static long[] 	coche_tab4 = new long[15];

		public static int[] 	stocke_coche_tab1 = {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
		public static int[] 	stocke_coche_tab2 = {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
		public static int[] 	stocke_coche_tab3 = {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
		public static int[] 	stocke_coche_tab4 = {-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};

		public static int 		index_coche_tab1;
		public static int 		index_coche_tab2;
		public static int 		index_coche_tab3;
		public static int 		index_coche_tab4;

		public static int 		nb_items_valide_tab1;
		public static int 		nb_items_valide_tab2;
		public static int 		nb_items_valide_tab3;
		public static int 		nb_items_valide_tab4;

		//FLAGS//1 for each goods id validated on the shopping list
		public static int[] 	tb_id = new int[60];
		public static int 		checkpelle;
		public static float[,] 	xy_croix = new float[60, 2];

		public static GameObject obj_fruits;
		public static GameObject obj_boucher;
		public static GameObject obj_poissonier;
		public static GameObject obj_fromager;
		public static GameObject obj_interface;
		public static tk2dSprite sprt_fruits;
		public static tk2dSprite sprt_boucher;
		public static tk2dSprite sprt_poissonier;
		public static tk2dSprite sprt_fromager;
		public static tk2dSprite sprt_interface;
		public static tk2dSpriteCollectionData data_fruits;
		public static tk2dSpriteCollectionData data_boucher;
		public static tk2dSpriteCollectionData data_poissonier;
		public static tk2dSpriteCollectionData data_fromager;
		public static tk2dSpriteCollectionData data_interface;

		//SCALE//balance is the stall index of the goods on the scale, -1 when empty
		public static int 		balance = -1;
		public static int 		fruits = -1;
		public static int 		nb_fruits = -1;
		public static structuresbalance[] strbalance = new structuresbalance[10];
		public static long 		poidskilos;
		public static long 		poidsgrammes;

		//LIST//linked from premiere through apres, -1 ends it
		public static structures[] str = new structures[Constants2.NB_STRS];
		public static int 		premiere;
		public static int 		derniere;
		public static int 		libre;

		//MONEY//amounts in the currency's units
		public static float 	totaldollars;
		public static float 	prix_marchandises;
		public static float 	prix_a_payer;

		//INDEX//top coin of each value in the hand, -1 when none
		public static int 		indexp010 = -1;
		public static int 		indexp050 = -1;
		public static int 		indexp1 = -1;
		public static int 		indexp2 = -1;
		public static int 		indexp20 = -1;

		public static GameObject[] p010 = new GameObject[5];
		public static GameObject[] p050 = new GameObject[5];
		public static GameObject[] p100 = new GameObject[5];
		public static GameObject[] p200 = new GameObject[5];
		public static GameObject[] p1000 = new GameObject[5];
		public static GameObject[] p2000 = new GameObject[5];

		public static int 		fl_test;
		public static int 		gagne;
		public static int 		test_monnaie;
		public static int 		fl_porte_monnaie;

		/// <summary>
		/// The stalls start full, so a save made in the menu before any visit to the market
		/// stores stocked stalls.
		/// </summary>
		static KidECook_globales2()
		{
			KidECook_tools2.Init_etals_depart();
		}
	}
}
