/*
 * Forward arrow of a four-page help panel. A click on its own collider raises the shared page
 * index id_aide and swaps help bubbles, but only while the arrow is visible and no slide is
 * running. The current bubble is placed at x 4 and the next one slides to x -1.099 through
 * MoveSpriteXY. move is set to 1 first, and both this script and the back arrow ignore clicks
 * while it stays 1. Example: index 0 becomes 1, bubble 1 leaves and bubble 2 slides in.
 */
using UnityEngine;
using ES3Types;
using LitJson;
using MyProject.Common2;

public class KidECook_little_fleched : MonoBehaviour {

	/// Store who was hit
	public GameObject objthis;
	public GameObject obj;
	public GameObject obj_src;
	public Vector3 vec;
	public Vector3 vec_src;
	public Vector3 vec_select;
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;

	// Use this for initialization
	private void Start () {	
		objthis = gameObject;
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	private void Update () {
		if (KidECook_globales2.move == 1) return;
		if (!KidECook_tools2.isVisible (objthis.name)) return;
		if(Input.GetMouseButtonDown(0)) {					
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
			// Casting against this object's own collider, rather than through the whole scene,
			// means only clicks that land on this arrow count.
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, (float)1e8)) {	
				KidECook_globales2.id_aide++; 
				// An index outside 1 to 3 after the increment matches no case, so no bubble moves,
				// though id_aide keeps the new value.
				switch (KidECook_globales2.id_aide) {
				case 1 :
					KidECook_tools2.Play_sfx ("clic_sfx");
					KidECook_tools2.Place_objet("bulle_options_little_aide1", 4f, -0.921f);			
					obj = GameObject.Find ("aide_flecheg");
					KidECook_Helper.SetVisible (obj, true);	
					KidECook_globales2.move = 1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_aide2", -1.099f, -0.921f, 24f, true, false));	
					break;
				case 2 :
					KidECook_tools2.Play_sfx ("clic_sfx");
					KidECook_tools2.Place_objet("bulle_options_little_aide2", 4f, -0.921f);
					obj = GameObject.Find ("aide_flecheg");
					KidECook_Helper.SetVisible (obj, true);	
					KidECook_globales2.move = 1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_aide3", -1.099f, -0.921f, 24f, true, false));	
					break;
				case 3 :
					KidECook_tools2.Play_sfx ("clic_sfx");
					KidECook_tools2.Place_objet("bulle_options_little_aide3", 4f, -0.921f);
					obj = GameObject.Find ("aide_flecheg");
					KidECook_Helper.SetVisible (obj, true);	
					// Bubble 4 is the last page, so the forward arrow is hidden here.
					obj = GameObject.Find ("aide_fleched");
					KidECook_Helper.SetVisible (obj, false);	
					KidECook_globales2.move = 1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_aide4", -1.099f, -0.921f, 24f, true, false));	
					break;			
				}
			}
		}	
	}
}
