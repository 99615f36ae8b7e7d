using UnityEngine;
using System;
using MyProject.Common;
using MyProject.Common2;
using LitJson;

/**
 * Script principal de l'ecran titre : glissement de la banderole puis passage a la prochaine scene
 */

public class KidECook_home : MonoBehaviour
{
	/// <summary>
	/// The touch counter is static, so it is shared by every instance and keeps its value when the
	/// scene is reloaded.
	/// </summary>
	public Camera m_ViewCamera;		// la camera en vue pour le POINTER
	public static int nb_touch = 0;	// compteur de touch toggle
	public int nextlevel;			// indicateur de passage a la prochaine scene
	
	
	// Use this for initialization
	// Initialisations
	void Start ()
	{

		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera> ();
		nextlevel = 0;

	}
	
	// Update is called once per frame
	// Boucle de jeu
	void Update ()
	{

		// controle des verrous
		if (KidECook_globales2.move == 1) return;
		// Taps are ignored while a banner is moving, while the options window is open or while
		// fl_payer is set, so a tap cannot start a second animation over the first one.
		if (KidECook_globales2.options == 1) return;
		if (KidECook_globales2.fl_payer == 1) return;

		RaycastHit hitInfo = new RaycastHit ();
		Ray ray;
		// Once the transition has started, no tap is read until the scene is loaded.
		if (nextlevel == 1)		// lorsqu'on est en transition pour passer a la prochaine scene
		{
			tk2dSprite spr_general;
			GameObject obj_general = GameObject.Find ("spritefade_general");
			spr_general = obj_general.GetComponent<tk2dSprite> ();
			// The scene loads only when the fade sprite is fully opaque, so the new scene never
			// appears before the screen is covered.
			if (spr_general.color.a >= 1.0f)	// si la transition est terminee, on appelle la prochaine scene
			{
				nextlevel = 0;
				Application.LoadLevel ("menu_littlemarket");
			}
			
			return;
		}
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  // OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
				// dans tous les cas, on toggle selon le nb touch
				nb_touch++;
				// The counter cycles between 1 and 2: odd taps slide the banner left, even taps
				// slide it back and leave the scene.
				if (nb_touch > 2) nb_touch = 1;
				switch (nb_touch)
				{
				case 1:	// premier touch : on deplace la banderole jaune a gauche
					KidECook_tools2.Play_sfx("clic_sfx");
					// glissement de banderole
					KidECook_globales2.move = 1;
					// The move flag set just above blocks further taps until the slide ends. The
					// second slide uses the opposite offset (+0.15) and puts the banner back where
					// it started.
					StartCoroutine (KidECook_tools2.MoveSprite_relatif ("Title", -0.15f, 0f, 8));	// effet de deplacement de la banderole jaune 
					break;
				case 2:	// second touch : load niveau du parc
					KidECook_tools2.Play_sfx("clic_sfx");
					// glissement de banderole
					KidECook_globales2.move = 1;
					StartCoroutine (KidECook_tools2.MoveSprite_relatif ("Title", 0.15f, 0f, 8));	// effet de deplacement de la banderole jaune 
					
					
					StartCoroutine (KidECook_fade_general2.Fade (1f, 0f));	// on declenche le fade-in
					KidECook_globales2.state_tirette_menu = 0;				// on va verifier si on a appuye sur une tirette a la coroutine GestionPlayerEditor pour allumer les boutons
					
					// Setting this flag makes the next Update calls poll the fade alpha instead of
					// reading taps.
					nextlevel = 1;											// on dit qu'on va changer de scene
					
					// nettoyage des variables de sauvegarde
					KidECook_tools2.Clear_Coches();
					
					// nettoyage du script
					KidECook_globales2.fl_payer = 0;
					// These session values are reset before the market scene loads, so it starts
					// from a clean state.
					KidECook_globales2.Flags = 0;
					KidECook_globales2.liste = 0;
					KidECook_globales2.fl_pickup = 0;
					
					// on valide le premier marchand par defaut
					KidECook_globales2.valide_marchands[0] = 1;
					

					
					break;	
				}								
				
				
			}
		}
	}
}
