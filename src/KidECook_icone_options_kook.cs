using UnityEngine;
using MyProject.Common;


/**
 * Affiche les options dans une fenetre popup accessible de partout
 */

public class KidECook_icone_options_kook : MonoBehaviour
{
	public GameObject objthis;		// l'objet attache a ce script	
	public Camera m_ViewCamera;		// la camera en vue pour le POINTER
	public RaycastHit hitInfo;		// resultat du RayCast capture
	public Ray ray;					// le RayCast envoye par le POINTER
	
	// Use this for initialization
	// Initialisations
	void Start ()
	{
		
		objthis = this.gameObject;
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera> ();	// la camera de vue



		
	}
	
	// Update is called once per frame
	// Boucle de jeu
	void Update ()
	{
		
		if (MyProject.Common.KidECook_globales.move == 1) return;
		// Once options is 1, this icon ignores taps, so the window cannot be opened twice.
		if (MyProject.Common.KidECook_globales.options == 1) return;		// pour dire qu'on affiche les options en même temps avec credits
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  // OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
				
				
				// on place la fenetre normalement
				KidECook_tools.Play_sfx ("click1");		// on joue le son demande
				// The dark mask fades in to half opacity (0.5) before the window slides in.
				StartCoroutine (KidECook_fade_options_kook.Fade (0.5f));		// d'abord le fond noir masqueur
				MyProject.Common.KidECook_globales.move = 1;								// effet de deplacement si on utilise le fondu visuel, sinon le move toogle dans fade est suffisant
				StartCoroutine (KidECook_tools.MoveSpriteXY ("fenetre1", -0.97f, -0.89f, 24, true, false));

				
 
				Debug.Log("OPTION SET TO 1");
				// Options is set after the coroutines start. It stays at 1 until some other code
				// closes the window.
				MyProject.Common.KidECook_globales.options = 1;

				Dalberix.rentaTia_Button.GetInstance().Show(false);
				
			}
		}
		
	}
	
}
