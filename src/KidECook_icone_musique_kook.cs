using UnityEngine;
using MyProject.Common;
using LitJson;


/**
 * Script pour le on/off de musique
 */

public class KidECook_icone_musique_kook : MonoBehaviour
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
		
		GameObject obj = GameObject.Find ("icone_musique_off");
		// Music starts in the "on" state: the off icon is parked out of view at (3, 3) and the
		// flag is 0.
		KidECook_tools.Place_objet ("icone_musique_off", 3.0f, 3.0f);
		KidECook_globales.musique_on_off = 0;
	}
	
	// Update is called once per frame
	// Boucle de jeu
	void Update ()
	{
		
		if (MyProject.Common.KidECook_globales.move == 1) return;
		// si un touch
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  // OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
			 
				KidECook_tools.Play_sfx ("click1");
				
				
				// musique on-off
				KidECook_globales.musique_on_off ^= 1;
				switch (KidECook_globales.musique_on_off)
				{
				case 0:
					
					GameObject obj = GameObject.Find ("icone_musique_off");
					// Case 0 means music on: the off icon is hidden and the music is restarted
					// from track 0.
					KidECook_tools.Place_objet ("icone_musique_off", 3.0f, 3.0f);
					KidECook_tools.Play_musique (0);    // debut de la partie en demarrant la musique
					
					break;	
				case 1:
					
					obj = GameObject.Find ("icone_musique_off");
					// Case 1 means music off: the off icon is placed over this button and the
					// music is stopped.
					KidECook_tools.Place_objet ("icone_musique_off", -0.004f, 0.009f);
					KidECook_globales.audio_Musique.Stop ();
					
					break;
				}
				
				
				
				
			}
		}
		
	}
	
}
