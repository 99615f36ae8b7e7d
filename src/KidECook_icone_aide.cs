using UnityEngine;
using MyProject.Common;
using LitJson;

using MyProject.Common2;

/**
 * Affiche AIDE dans la fenetre options
 */

public class KidECook_icone_aide : MonoBehaviour
{
	public GameObject objthis;		// l'objet attache a ce script	
	public GameObject obj;			// objet cache
	public GameObject obj_src;		// objet cache
	public UnityEngine.Vector3 vec;	// vecteur de coordonnees XYZ de l'objet
	public UnityEngine.Vector3 vec_src;	// vecteur de coordonnees XYZ de l'objet
	public UnityEngine.Vector3 vec_select;	// vecteur de coordonnees XYZ de l'objet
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
		
		// While a panel is sliding, the tap is ignored so that two panels cannot animate at once.
		if (KidECook_globales2.move == 1) return;
		
		// si un touch
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  // OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
				
				KidECook_tools2.Play_sfx("clic_sfx");
					
			
				// banderole options
				KidECook_tools2.Place_objet ("bulle_options_little_choix", 4.0f, -0.921f);				// banderole options
				KidECook_globales2.move = 1;															// effet de deplacement si on utilise le fondu visuel, sinon le move toogle dans fade est suffisant
				StartCoroutine (KidECook_tools2.MoveSpriteXY ("bulle_options_little_aide1", -1.099f, -0.921f, 24, true, false));

				
				obj = GameObject.Find ("aide_fleched");
				// Help opens on its first page, so only the right arrow is shown. The left arrow
				// is hidden, to match id_aide = 0.
				KidECook_Helper.SetVisible (obj, true);
				obj = GameObject.Find ("aide_flecheg");
				KidECook_Helper.SetVisible (obj, false);								
				
				KidECook_globales2.id_aide = 0;

								
 
				
			}
		}
		
	}
	
}
