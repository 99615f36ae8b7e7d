/*
 * Closes the options window on a tap when no move is running. It plays a click, fades the options
 * layer to 0, sets move and slides "fenetre1" to x 3. It then clears options, so
 * KidECook_retour_game_kook accepts taps again, and shows the rentaTia_Button instance.
 */
using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using Dalberix;
using UnityEngine;

public class KidECook_retour_options_kook : MonoBehaviour {
	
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
				KidECook_tools.Play_sfx("click1");

				StartCoroutine(KidECook_fade_options_kook.Fade(0.0f));
				KidECook_globales.move=1;
			StartCoroutine(KidECook_tools.MoveSpriteXY ("fenetre1",3f,-0.89f,24, true,false));
				KidECook_globales.options=0;

				rentaTia_Button.GetInstance().Show(true);
			}
		}
	}
}
