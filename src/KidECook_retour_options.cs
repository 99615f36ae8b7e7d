/*
 * Closes the little-game options bubble on a tap, unless a move is running. It plays a click,
 * starts the sub-menu fade with (0, 0), sets move and slides "bulle_options_little_choix" to x 4.
 * Then it clears options, which lets KidECook_retour_game_little react again.
 */
using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;

public class KidECook_retour_options : MonoBehaviour {
	
	public GameObject objthis;
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	void  Start (){
		objthis=this.gameObject;
		m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();
	}
	void  Update (){
		if (KidECook_globales2.move==1) {
			return;
		}

		if(Input.GetMouseButtonDown(0)){
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if(GetComponent<Collider>().Raycast(ray,out hitInfo,100000000)){
				KidECook_tools2.Play_sfx("clic_sfx");
				StartCoroutine(KidECook_fade_sub_menu.Fade(0.0f,0.0f));

				KidECook_globales2.move=1;
				StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_choix",4f,-0.921f,24, true,false));
				KidECook_globales2.options=0;
			}
		}
	}

}
