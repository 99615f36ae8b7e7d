/*
 * Next-recipe button that jiggles sideways every frame. A click on it moves the finished dish and
 * the button itself to (2, 2). If full is 1 it then shows an interstitial and advances to the next
 * script; otherwise it sets force_quitter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ES3Types;
using LitJson;
using MyProject.Common;

public class KidECook_nextrecette : MonoBehaviour {

	/// Store who was hit
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject objthis;
	public int fl;
	public int cp;
	public int cp2;
	// Use this for initialization
	void Start () {
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera>();
		objthis = gameObject;
		fl = 0;
		// cp counts frames down from 10. Nine frames move the button 0.003 in one direction (0.027
		// in all), and the tenth resets cp and flips the direction, so it oscillates without
		// drifting.
		cp = 10;
		cp2 = 10;
	}
	
	// Update is called once per frame
	void Update () {
		GameObject obj;
		Vector3 vec = objthis.transform.localPosition;
		switch (fl) {
		// Steps are per frame, not scaled by time, so the jiggle is faster at higher frame rates.
		case 0:
			cp--;
			if (cp == 0) {
				cp = cp2;
				fl ^= 1;
			} else {
				vec.x += 0.003f;
			}
			break;
		case 1:
			cp--;
			if (cp == 0) {
				cp = cp2;
				fl ^= 1; 
			} else {
				vec.x -= 0.003f;
			}
			break;
		}
		objthis.transform.localPosition = vec;
		if (Input.GetMouseButtonDown(0)) {					
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, (float)1e8)) {	
				obj = GameObject.Find ("plat_fini");
				Vector3 temp = obj.transform.localPosition;
				temp.x = 2f;
				temp.y = 2f;
				obj.transform.localPosition = temp;
				Next_OFF ();
				if (KidECook_globales.full == 1) {
					StartCoroutine(coShowPub());
				} else {
					KidECook_globales.force_quitter = 1;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Waits one frame at a time while the interstitial stays visible, then moves nr_script on. It
	/// wraps from 15 to 0, so the index stays within 0 to 15.
	/// </summary>
	private System.Collections.IEnumerator coShowPub(){
		Dalberix.rentaTia.GetInstance().Interstitial_Show("GAME_OVER");
		
		while(Dalberix.rentaTia.GetInstance().Interstitial_isVisible())yield return null;
		
		KidECook_globales.nr_script++;
		if (KidECook_globales.nr_script == 16) {
			KidECook_globales.nr_script = 0;
		}
		KidECook_tools.next_script ();
		KidECook_tools.Play_sfx ("sfx_action_ok");
	}

	private void Next_OFF () {
		GameObject obj = GameObject.Find ("next");
		Vector3 temp = obj.transform.localPosition;
		temp.x = 2f;
		temp.y = 2f;
		obj.transform.localPosition = temp;
	}

}
