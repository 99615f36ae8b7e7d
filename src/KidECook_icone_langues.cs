using UnityEngine;
using MyProject.Common;
using LitJson;

using MyProject.Common2;

/**
 * Affiche LANGUAGE dans la fenetre options
 */

public class KidECook_icone_langues : MonoBehaviour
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

		// traduction
		KidECook_tools2.Change_Texte_Texte ("texte_choix_langue", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE"));
		KidECook_tools2.Change_Texte_Texte ("texte_langue_english", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE_EN"));
		KidECook_tools2.Change_Texte_Texte ("texte_langue_deutsch", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE_DE"));
		KidECook_tools2.Change_Texte_Texte ("texte_langue_francais", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE_FR"));
		KidECook_tools2.Change_Texte_Texte ("texte_langue_espanol", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE_ES"));
		KidECook_tools2.Change_Texte_Texte ("texte_langue_nederlands", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE_NL"));
		KidECook_tools2.Change_Texte_Texte ("texte_langue_portugues", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE_PT"));
		KidECook_tools2.Change_Texte_Texte ("texte_langue_italiano", KidECook_languagetreatment.GetTextWithKey ("OPTIONS_LANGAGE_IT"));
	}
	
	// Update is called once per frame
	// Boucle de jeu
	void Update ()
	{
		
		if (KidECook_globales2.move == 1) return;
		
		// si un touch
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  // OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
			
				KidECook_tools2.Play_sfx("clic_sfx");
				
					
			
				KidECook_tools2.Place_objet ("bulle_options_little_choix", 4.0f, -0.921f);				// banderole options
				KidECook_globales2.move = 1;															// effet de deplacement si on utilise le fondu visuel, sinon le move toogle dans fade est suffisant
				StartCoroutine (KidECook_tools2.MoveSpriteXY ("bulle_options_little_langue", -1.099f, -0.921f, 24, true, false));

				
 
				
			}
		}
		
	}
	
}
