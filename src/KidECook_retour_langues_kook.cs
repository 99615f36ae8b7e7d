/*
 * Turns this object into a button that works only when no window move is running. A tap on its
 * collider places "fenetre2" at (3, -0.89), plays a click, sets the shared move flag and slides
 * "fenetre1" to (-0.97, -0.89).
 */
using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;

public class KidECook_retour_langues_kook : MonoBehaviour {
	
	public GameObject objthis;
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	void  Start (){
		objthis=this.gameObject;
		m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();
	}

	void  Update (){
		if (KidECook_globales.move==1) {
			return;
		}
		if(Input.GetMouseButtonDown(0)){
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if(GetComponent<Collider>().Raycast(ray,out hitInfo,100000000)){
				KidECook_tools.Place_objet("fenetre2",3,-0.89f);
				KidECook_tools.Play_sfx("click1");
				// Set before the slide starts, so this button and the others that check move
				// ignore taps while it runs.
				KidECook_globales.move=1;
				StartCoroutine(KidECook_tools.MoveSpriteXY ("fenetre1",-0.97f,-0.89f,24, true,false));
			}
		}
	}
}
