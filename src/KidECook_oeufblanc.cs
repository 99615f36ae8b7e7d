/*
 * Registers this object in str[str_blanc].obj at Start. While blanc_oeuf is non-zero, a click on
 * its collider sets that entry's commande to 19, after which further clicks are ignored.
 */
using UnityEngine;
using ES3Types;
using LitJson;
using MyProject.Common;

public class KidECook_oeufblanc : MonoBehaviour {
	/// Store who was hit
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;

	// Use this for initialization
	void Start () {
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera>();
		// Start writes into this entry, so str and str_blanc must already be set when this
		// component starts.
		KidECook_globales.str [KidECook_globales.str_blanc].obj = gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if (KidECook_globales.blanc_oeuf == 0)
			return;
		if (KidECook_globales.str [KidECook_globales.str_blanc].commande == 19)
			return;
		if(Input.GetMouseButtonDown(0)) {					
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, (float)1e8)) {				
				KidECook_globales.str [KidECook_globales.str_blanc].commande = 19;
			} 
		}
	}
}
