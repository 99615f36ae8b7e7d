/*
 * Back arrow of the same four-page help panel, mirroring the forward arrow. A click on its
 * collider lowers the shared id_aide, places the bubble now showing at x 4 and slides the previous
 * bubble back to x -1.099. move is set to 1, and both arrows ignore clicks while it stays 1. It
 * keeps the arrows in step with the page reached: it hides itself on the first page and shows the
 * forward arrow again when leaving the last.
 */
using UnityEngine;
using ES3Types;
using LitJson;
using MyProject.Common2;

public class KidECook_little_flecheg : MonoBehaviour {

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
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, (float)1e8)) {	
				KidECook_globales2.id_aide--; 
				switch (KidECook_globales2.id_aide) {
				// Index 0 means bubble 2 is leaving and bubble 1 returns. The first page has no
				// earlier page, so the back arrow hides and the forward arrow shows.
				case 0 :				
					KidECook_tools2.Play_sfx ("clic_sfx");			
					KidECook_tools2.Place_objet("bulle_options_little_aide2", 4f, -0.921f);
					obj = GameObject.Find ("aide_flecheg");
					KidECook_Helper.SetVisible (obj, false);	
					obj = GameObject.Find ("aide_fleched");
					KidECook_Helper.SetVisible (obj, true);	
					KidECook_globales2.move = 1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_aide1", -1.099f, -0.921f, 24f, true, false));	
					break;
				// Index 1: bubble 3 leaves, bubble 2 returns and the back arrow stays shown.
				case 1 :
					KidECook_tools2.Play_sfx ("clic_sfx");
					KidECook_tools2.Place_objet("bulle_options_little_aide3", 4f, -0.921f);
					KidECook_globales2.move = 1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_aide2", -1.099f, -0.921f, 24f, true, false));	
					obj = GameObject.Find ("aide_flecheg");
					KidECook_Helper.SetVisible (obj, true);	
					break;
				case 2 :
					KidECook_tools2.Play_sfx ("clic_sfx");
					// Index 2: the last bubble, 4, leaves and bubble 3 returns.
					KidECook_tools2.Place_objet("bulle_options_little_aide4", 4f, -0.921f);
					KidECook_globales2.move = 1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_aide3", -1.099f, -0.921f, 24f, true, false));	
					obj = GameObject.Find ("aide_flecheg");
					KidECook_Helper.SetVisible (obj, true);	
					// Back from the last page, so the forward arrow shows again.
					obj = GameObject.Find ("aide_fleched");
					KidECook_Helper.SetVisible (obj, true);	
					break;				
				}
			}
		}	
	}
}
