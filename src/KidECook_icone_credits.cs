using UnityEngine;
using MyProject.Common;
using LitJson;

using MyProject.Common2;

/**
 * Affiche CREDITS dans la fenetre options
 */

public class KidECook_icone_credits : MonoBehaviour
{
	public GameObject objthis;		// l'objet attache a ce script	
	public GameObject obj;			// le texte des credits
	public GameObject obj_src;		// l'objet cible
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

		// on cache le texte de credits
		obj = GameObject.Find ("texte_credits");
		KidECook_Helper.SetVisible (obj, false);
		KidECook_tools2.Change_Texte_Texte ("texte_credits", KidECook_languagetreatment.mytexts_credits.text);

		
	}
	
	// Update is called once per frame
	// Boucle de jeu
	void Update ()
	{
		
		if (KidECook_globales2.move == 1) return;

		// si en cours
		if (KidECook_globales2.credits_en_cours == 1)
		{
			// On affiche le texte credits
			obj = GameObject.Find ("texte_credits");
			KidECook_Helper.SetVisible (obj, true);
			vec = obj.transform.localPosition;
			vec.y += 0.008f;
			obj.transform.localPosition = vec;
			// verification a partir du top
			if (vec.y > 2.75)
			{
				KidECook_globales2.credits_fini = 1;
			}
			
		}
		else
		// si un touch
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  // OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
				
				KidECook_tools2.Play_sfx("clic_sfx");
				
				// on replace le texte au bas
				obj = GameObject.Find ("texte_credits");
				vec = obj.transform.localPosition;
				// The text is reset to the bottom on every open, so the credits always replay from
				// the start.
				vec.y = 0.026f;
				obj.transform.localPosition = vec;
				
				// on montre le texte
				KidECook_globales2.credits_en_cours = 1;
				KidECook_globales2.credits_fini = 0;
			
				// banderole credits
				KidECook_tools2.Place_objet ("bulle_options_little_choix", 4.0f, -0.921f);				// banderole credits
				KidECook_globales2.move = 1;															// effet de deplacement si on utilise le fondu visuel, sinon le move toogle dans fade est suffisant
				StartCoroutine (KidECook_tools2.MoveSpriteXY ("bulle_options_little_credits", -1.099f, -0.921f, 24, true, false));
									
 
				
			}
		}
		
	}
	
}
