using UnityEngine;
using MyProject.Common;
using LitJson;

using MyProject.Common2;


/**
 * Affiche le choix d'AVATAR dans la fenetre options
 */

public class KidECook_icone_avatar : MonoBehaviour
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
		KidECook_tools2.Change_Texte_Texte ("texte_choisis_little", KidECook_languagetreatment.GetTextWithKey ("INTRO_TUTO4_AVATAR"));
		// The labels are translated once at start, so a later change of language does not update
		// them here.
		KidECook_tools2.Change_Texte_Texte ("texte_2points_little", KidECook_languagetreatment.GetTextWithKey ("INTRO_TUTO4_AVATAR_NAME"));
	}
	
	// Update is called once per frame
	// Boucle de jeu
	void Update ()
	{

		// mettre a jour le texte du bouton bouton
		KidECook_tools2.Change_Texte_Texte ("texte_name_little", KidECook_globales2.name_player);
		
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
				StartCoroutine (KidECook_tools2.MoveSpriteXY ("bulle_options_little_avatar", -1.099f, -0.921f, 24, true, false));
				
				// The save is reloaded before the avatar is read, so the selection matches the
				// stored avatar.
				KidECook_savefile.Load();
				
				// on place le calque de selection sur l'avatar du joueur
				obj = GameObject.Find ("selection_avatar");
				vec = obj.transform.localPosition;							// la position du calque
				// The avatar object is found by name: "client" plus the avatar number. For
				// example, avatar 3 finds "client3".
				obj_src = GameObject.Find ("client" + KidECook_globales2.avatar);
				vec_src = obj_src.transform.localPosition;
				// The selection overlay is offset by (+0.02, +0.03) from the avatar and keeps its
				// own z, so it stays drawn on its layer.
				vec_src.x += 0.02f;
				vec_src.y += 0.03f;
				vec_src.z = vec.z;
				obj.transform.localPosition = vec_src;								// on replace le calque sur l'avatar selectionne
				
 
				
			}
		}
		
	}
	
}
