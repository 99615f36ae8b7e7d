using UnityEngine;
using MyProject.Common;
using LitJson;


/**
 * Script pour le logo ramenant a l'ecran titre
 */

public class KidECook_home_button_kidekook : MonoBehaviour
{
	public Camera m_ViewCamera;		// la camera en vue pour le POINTER
	public RaycastHit hitInfo;		// resultat du RayCast capture
	public Ray ray;					// le RayCast envoye par le POINTER
	
	public GameObject obj;			// objet cache

	// Use this for initialization
	// Initialisations
	void Start ()
	{
		
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera> ();
		obj = this.gameObject;
		
		// on allume les fades
		obj = GameObject.Find ("fade_global");
		KidECook_Helper.SetVisible (obj, true);
		obj = GameObject.Find ("fade");
		KidECook_Helper.SetVisible (obj, true);
		
	}
	
	// Update is called once per frame
	// Boucle de jeu
	void Update ()
	{

		// pour eviter le bug lorsqu'on a changé de scene
		if (KidECook_globales.page1 == 0) return;	
		
					
		// The title scene loads only once the fade is complete. The flag is global, so the request
		// can come from another script as well as from the tap below.
		if (KidECook_globales.nextlevel == 1 && Fade_off_fini () == true)	// si on detecte le changement de scene et le fin du fade
		{
			// The flag is reset after the load call, so this runs once for each request.
			Application.LoadLevel ("Title");
			KidECook_globales.nextlevel = 0;
		}
		
		if (Input.GetMouseButtonDown (0))	// lorsqu'on a toucher l'ecran (Android ou iPhone)
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);  	// OrthoCamera is your orthographic game camera
			if (GetComponent<Collider> ().Raycast (ray, out hitInfo, 100000000f))	// si objet atteint
			{
				
				KidECook_tools.Play_sfx ("click1");
				// The tap only starts the fade and sets the flag; the scene change itself happens
				// in a later frame, once Fade_off_fini returns true.
				StartCoroutine (KidECook_fade_general.Fade (1.0f, 0.0f));
				KidECook_globales.nextlevel = 1;
				
			}
		}
		
		
	}
	
	// fonction booleenne qui dit si le fade-out est fini
	private bool Fade_off_fini ()
	{	
		tk2dSprite sprt;
		
		GameObject obj = GameObject.Find ("fade_global");
		sprt = obj.GetComponent<tk2dSprite> ();
		// This is an exact float comparison, so it needs the fade to end with an alpha of exactly
		// 1.0. The home script checks >= instead.
		if (sprt.color.a == 1.0f)
		{
			return true;
		}
		return false;
	}
	
}
