using UnityEngine;
using MyProject.Common;
using LitJson;


/**
 * Affiche les Langues dans une fenetre popup accessible de partout
 */

public class KidECook_icone_langues_kook : MonoBehaviour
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
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  // OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
				
				
				// on place la fenetre normalement
				KidECook_tools.Place_objet ("fenetre1", 3.0f, -0.89f);								// on descend par defaut tout de suite le fond de fenetre
				KidECook_tools.Play_sfx ("click1");		// on joue le son demande
				MyProject.Common.KidECook_globales.move = 1;								// effet de deplacement si on utilise le fondu visuel, sinon le move toogle dans fade est suffisant
				StartCoroutine (KidECook_tools.MoveSpriteXY ("fenetre2", -0.97f, -0.89f, 24, true, false));
				
 
				
			}
		}
		
	}
	
}
