using System;

namespace MyProject.Common
{
	public static partial class KidECook_globales
	{

		public static float duree_game=600;
		public static bool fl_keyboard = false;
		public static float[] joycoord=new float[2];
		public static UnityEngine.GameObject dl;
		public static UnityEngine.AudioListener listener;

		public static bool isMobile = true;


		//AUDIO//sons et musiques

		//FLAGS//Flags
		public static long OPTIONS;

		//FLAGD//Flag[]
		public static int[] keys;
		//INDEX//Byte Flags pour les portes
		public static int jus_a_pelliculer;

		public static System.Collections.Generic.Dictionary<string, string> texts_kidecook = new System.Collections.Generic.Dictionary<string, string>();

		//INDEX//valeurs identifiants dans layout lorsque grab

		//NOM//nom de l objet en cours

		//INDEX//Nombre de fraises presentes a l ecran

		//FLAGS//True pour arreter les pick

		//FLAG pour relancer le couteau
		//FLAGS//utilises pour tester les deplacement des rondelles (pas definitif)

		//INDEX//valeur courante des rondelles observees

		//INDEX//nombre de rondelles dans l assiete

		//INDEX//valeur courante des index incrementes dans le temps


		//INDEX//index valeurs dans la pile de l etat en cours

		//OBJETS//objets in game

		//INDEX//index des fraises, sucre coupes

		//INDEX//bloque le bouton apres qu il soit enclenche

		//INDEX//niveau du bandeau d ingredients
		public static int index_niveau;

		//INDEX//index shmitt bandeau
		public static int index_shmitt;

		//INDEX//on informe Kookaas qu un ingredient a ete touche pour lui rappeler de bouger
		public static int poke;

		//FLAGS//true si on a bouge le batteur avec le bandeau d ingredients
		public static int relance_bandeau;
		//FLAGS//true si on peut bouger le placard

		//VALEUR//valeur du basculement du jaune d oeuf
		public static int jaune;

		//INDEX//index des rondelles en cours

		//CALC//valeur _random_range

		//INDEX//valeur niveau de la casserole
		public static float niveau_casserole_pate;
		public static float niveau_casserole_fraise;
		public static float niveau_casserole_chocolat;

		//FLAGS//num des astuces

		//FLAGS//pour le niveau des saladiers

		//FLAGS//passage au niveau suivant

		//INDEX//pour les mesurages en cours

		//FLAGS//pour activer les bulles


		//FLAGS//test a faire pour les deplacements

		//FLAGS//type recette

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

		//INDEX//Nombre d objets manipule

		//FLAGS//oscillo spatule

		//FLAGS//oscillo spatule plaques

		//FLAGS//oscillo batteur

		//FLAGS//nb tartes orange faites

		//INDEX//position de la tarte dans le four

		//INDEX//numero du store objet de la tarte

		//INDEX//numero index pour pioche

		//NUM//numero de l iegbectms a deplacer

		//FLAGS//pour ne deplacer la fraise que une fois

		//FLAGS//tablette pour empecher les clics sous les objets

		//FLAGS//pour ne pas rechanger la couleur quand on la melange

		//INDEX//numero de l objet saisi

		//FLAGS//pour relacher le pioche

		//FLAG//pour le son
		public static int fl_sfx;
		public static int fl_music;

		//INDEX//variable pour le bandeau d ingredients

		//INDEX//variables pour reconnaitre les fruits coupes

		//INDEX//position dans les store des p doseurs

		//NUM//numero de la plaque chauffante pour la rondelle
		public static long mon_feu;

		//INDEX//valeur accu fraises coupees

		//FLAGS//sous menu
		public static int hms_level;

		//FLAGS//fait prendre une teinte aux liquides

		//VALEURS//couleur actuelle du liquide a mesurer

		//GLOBALES//pour le deplacement des strdeplacements
		public static UnityEngine.Vector3 destination;
		public static UnityEngine.Vector3 objectifs;

		public static UnityEngine.Vector3 current;
		public static UnityEngine.Vector3 optimal;

		//GLOBALES//pour la cam begine
		public static UnityEngine.Ray ray;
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
		//INDEX//variable pour le script

		public static long flashingy;
		public static long flashingscript;
		public static long over_script;
		public static long index_travail;


		//NUM//numero de l ingredient que l on mesure
		public static int ingredient_a_peser;

		//INDEX//index pour le pipette en melangeant
		public static int index_melange;

		//OBJET//objet saisi dans le store objets

		//INDEX//numero de l objet a virer
		public static int index_bandeau;

		//INDEX//numero d objet dans le store
		public static int nStr;

		//INDEX//numero d ingredient dans le store
		public static int str_pate_marron;


		public static int cr;
		public static string langue1;

		//INDEX//structures a detruire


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
