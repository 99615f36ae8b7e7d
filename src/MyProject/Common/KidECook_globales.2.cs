using System;

namespace MyProject.Common
{
	public class KidECook_globales
	{
		public static string langue="";

		public static float duree_game=600;
		public static bool fl_keyboard = false;
		public static float[] joycoord=new float[2];
		public static UnityEngine.GameObject dl;
		public static UnityEngine.AudioListener listener;

		public static bool isMobile = true;

		public static float startTime;
		public static string audio_name;

		//AUDIO//sons et musiques
		public static UnityEngine.Object[] sfxs;
		public static UnityEngine.AudioClip sfx;
		public static UnityEngine.AudioSource audio_Sfx;
		public static int fl_audio;
		public static UnityEngine.Object[] musiques;
		public static UnityEngine.AudioClip musique;
		public static UnityEngine.AudioSource audio_Musique;

		//FLAGS//Flags
		public static long OPTIONS;
		public static long Flags;
		public static long flag_routines;
		public static long blanc_oeuf;
		public static long jaune_oeuf;
		public static long fl_test;

		//FLAGD//Flag[]
		public static int[] keys;
		//INDEX//Byte Flags pour les portes
		public static int state_frigo;
		public static int state_placard;
		public static int state_four;
		public static int state_tabledetravail;
		public static int gagne;
		public static int state_plaques;
		public static int state_bouton_plaques;
		public static int state_bouton_four;
		public static int jus_a_pelliculer;
		public static int index_jaune_oeuf;
		public static int index_blanc_oeuf;
		public static long cut;

		public static System.Collections.Generic.Dictionary<string, string> texts_kidecook = new System.Collections.Generic.Dictionary<string, string>();

		//INDEX//valeurs identifiants dans layout lorsque grab
		public static int id_objet;
		public static int id_voulu;

		//NOM//nom de l objet en cours
		public static string name;

		//INDEX//Nombre de fraises presentes a l ecran
		public static int nb_rondelles;

		//FLAGS//True pour arreter les pick
		public static int stop_pick;

		//FLAG pour relancer le couteau
		public static int range_couteau;
		//FLAGS//utilises pour tester les deplacement des rondelles (pas definitif)
		public static int test_rondelles;

		//INDEX//valeur courante des rondelles observees
		public static long rondelle;

		//INDEX//nombre de rondelles dans l assiete
		public static int nb_rondelles_in_plate;

		//INDEX//valeur courante des index incrementes dans le temps
		public static long quantite;
		public static float temp;
		public static float old_temp;

		public static long move;

		//INDEX//index valeurs dans la pile de l etat en cours
		public static int index_objets;

		//OBJETS//objets in game
		public static UnityEngine.GameObject[] objs_in_game;

		//INDEX//index des fraises, sucre coupes
		public static int index_casserole;

		//INDEX//bloque le bouton apres qu il soit enclenche
		public static int flag_bouton_plaque;
		public static int flag_bouton_four;

		//INDEX//niveau du bandeau d ingredients
		public static int index_niveau;

		//INDEX//index shmitt bandeau
		public static int index_shmitt;

		//INDEX//on informe Kookaas qu un ingredient a ete touche pour lui rappeler de bouger
		public static int poke;

		//FLAGS//true si on a bouge le batteur avec le bandeau d ingredients
		public static int relance_bandeau;
		//FLAGS//true si on peut bouger le placard
		public static int lock_placard;
		public static int lock_plaques;
		public static int lock_four;
		public static int lock_frigo;

		//VALEUR//valeur du basculement du jaune d oeuf
		public static int jaune;

		//INDEX//index des rondelles en cours
		public static int index_rondelles;

		//CALC//valeur _random_range
		public static long[] buffer_random=new long[256];

		//INDEX//valeur niveau de la casserole
		public static float niveau_casserole_pate;
		public static float niveau_casserole_fraise;
		public static float niveau_casserole_chocolat;

		//FLAGS//num des astuces
		public static int nb_non_trouves;

		//FLAGS//pour le niveau des saladiers
		public static int flag_niveau;
		public static float limite;
		public static float limitex;
		public static int pourcent; //num gobject a changer

		//FLAGS//passage au niveau suivant
		public static int nextlevel;

		//INDEX//pour les mesurages en cours
		public static int type_objet;

		//FLAGS//pour activer les bulles
		public static int nb_particules;
		public static int fl_bulles;
		public static int melange;

		public static float grady; //valeur y location de la grad de mesure

		//FLAGS//test a faire pour les deplacements
		public static long nb_move;

		//FLAGS//type recette
		public static long nr_script;

		//FLAGS//type recette
		public static long save_nr_script;

		//FLAGS//gestion choix du plat a fabriquer
		public static long next_plat0;
		public static long next_plat1;
		public static long next_plat2;
		public static long debut_index;
		public static long save_debut_index;

		//FLAGS//Flag pour le LMO
		public static long fl_recette;
		public static int src_recette;

		//INDEX//Numero d ingredient pour le bandeau d ingredients
		public static int ingredient;

		//INDEX//Nombre d objets manipule
		public static int nb_objets;

		//FLAGS//oscillo spatule
		public static int spatule_desserte;

		//FLAGS//oscillo spatule plaques
		public static int spatule_plaques;

		//FLAGS//oscillo batteur
		public static int batteur;

		//FLAGS//nb tartes orange faites
		public static int nb_tartes;

		//INDEX//position de la tarte dans le four
		public static int postarte;

		//INDEX//numero du store objet de la tarte
		public static int str_tarte;

		//INDEX//numero index pour pioche
		public static int placefruits;

		//NUM//numero de l iegbectms a deplacer
		public static int contenant;

		//FLAGS//pour ne deplacer la fraise que une fois
		public static int fraises;

		//FLAGS//tablette pour empecher les clics sous les objets
		public static int tablette;

		//FLAGS//pour ne pas rechanger la couleur quand on la melange
		public static int fl_color;

		//INDEX//numero de l objet saisi
		public static int objet_saisi;

		//FLAGS//pour relacher le pioche
		public static int relache;

		//FLAG//pour le son
		public static int fl_sfx;
		public static int fl_music;

		//INDEX//variable pour le bandeau d ingredients
		public static int index_sucre;

		//INDEX//variables pour reconnaitre les fruits coupes
		public static long tranche_coupe;

		//INDEX//position dans les store des p doseurs
		public static int doseur;
		public static int assiete;
		public static int saladier;

		//NUM//numero de la plaque chauffante pour la rondelle
		public static long mon_feu;

		//INDEX//valeur accu fraises coupees
		public static int nb_fraises_coupe;

		//FLAGS//sous menu
		public static int hms_level;

		//FLAGS//fait prendre une teinte aux liquides
		public static long force_color_casserole;

		//VALEURS//couleur actuelle du liquide a mesurer
		public static float[] color_liquide=new float[3];

		//GLOBALES//pour le deplacement des strdeplacements
		public static UnityEngine.Vector3 destination;
		public static UnityEngine.Vector3 objectifs;

		public static UnityEngine.Vector3 current;
		public static UnityEngine.Vector3 optimal;

		//GLOBALES//pour la cam begine
		public static UnityEngine.Ray ray;
		public static UnityEngine.Camera m_ViewCamera;
		public static UnityEngine.Vector3 cam_pos;

		//GLOBALES//pour le bandeau d objectif
		public static UnityEngine.GameObject bandeauorange;
		public static int state_bandeauorange;
		public static int type_bandeauorange;

		//GLOBALES pour automate d Etat
		public static int Cooking_idle;
		public static int Cooking_frigo;
		public static int Cooking_fraises;
		public static int Cooking_decoupe;
		public static int Cooking_eau;

		//flag pour le fond night
		public static int night_time;
		public static int flag_night;

		//pour la position dans les graduations des casseroles
		public static float[] posgraduations=new float[1001];
		//INDEX//variable pour le script

		public static long flashingy;
		public static long index_script;
		public static long flashingscript;
		public static long over_script;
		public static long phase;
		public static long index_travail;

		public static long commande_script;
		public static long fl_script;
		public static long force_script;
		public static long index_textes_script;

		//NUM//numero de l ingredient que l on mesure
		public static int ingredient_a_peser;

		//INDEX//index pour le pipette en melangeant
		public static int index_melange;

		//OBJET//objet saisi dans le store objets
		public static UnityEngine.GameObject obj_saisi;

		//INDEX//numero de l objet a virer
		public static int index_bandeau;

		//INDEX//numero d objet dans le store
		public static int nStr;

		//INDEX//numero d ingredient dans le store
		public static int str_frigo;
		public static int str_placard;
		public static int str_four;
		public static int str_plaques;
		public static int str_bandeauorange;
		public static int str_ingredient;
		public static int str_ustensile;
		public static int str_free;
		public static int str_sugar;
		public static int str_water;
		public static int str_fraises;
		public static int str_jus;
		public static int str_flour;
		public static int str_milk;
		public static int str_jaune;
		public static int str_blanc;
		public static int str_beurre;
		public static int str_oil;
		public static int str_riz;
		public static int str_salt;
		public static int str_vanilla;
		public static int str_pate;
		public static int str_patecrepe;
		public static int str_creme;
		public static int str_chocolat;
		public static int str_caramel;
		public static int str_moule;
		public static int str_blancs;
		public static int str_semoule;
		public static int str_jaunes;
		public static int str_ile;
		public static int str_pommes;
		public static int str_pate_marron;
		public static int str_tombe_blanc;
		public static int str_tombe_jaune;

		public static StrMO_kook[] str;

		public static int premiere;
		public static int derniere;
		public static int libre;
		public static int cr;
		public static string langue1;

		//INDEX//structures a detruire
		public static int nb_delete;
		public static int[] buffer_delete=new int[256];


		//INDEX//index du hms_bandeau_ingredients
		public static int index;

		//GLOBALES//pour le layer d aide
		public static UnityEngine.GameObject info;
		public static int state_info;

		//GLOBALES pour la voie
		public static UnityEngine.GameObject vertical;

		//FLAG//pour fraiseuse
		public static int nb_fraises;

		//FLAGS//recettes
		public static int[,] flags_recettes;

		//valeurs geree par le LMO en binaire
		//avec possibilite d avoir un coeff global
		public static long[] recettedescription;

		public static int[] misterkidoushouilles;

		//SCRIPT//textes
		public static string[] commandes;

		//SCRIPT//textes
		public static string[] string_script;
		public static string[] string_script_relache;

		//global par rapport au random splash des phrases entre les menus.
		public static string tickle = string.Empty;

		//GLOBALES//correspondance des ingredients
		public static bool pattern;

		public static int[] correspondances;

		//GLOBALES//Pour les saladiers, position des boutons plus
		public static UnityEngine.Vector3[] saladiers;
		public static UnityEngine.Vector3[] posscoord;

		//PAR//difficulté
		public static int difficulte;

		//PAR//case pour celui qui a grabbé   0,1,2,3 ou 5 si trop loin du bout
		public static int[] fromwhere=new int[256];

		//PAR//difficulté du LMO
		public static int pref;

		//GLOBALES//tableau de noms de return_nb_ingredient
		public static String[] myStr;

		//localisation des php
		public static String myLocal;

		public static bool showSplash;

	}
}
