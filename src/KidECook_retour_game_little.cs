/*
 * Back button for the little game. A tap plays a click, resets Mode_Game to 0, starts the menu
 * fade and sets nextlevel. Each later frame checks the "fade_menu" sprite and loads "oxybulmenu"
 * once its alpha reaches 1. Nothing runs while options is 1.
 */
using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;


public class KidECook_retour_game_little : MonoBehaviour {

	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;

	void  Start (){
		m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();
	}

	void  Update (){
		if (KidECook_globales2.options==1) {
			return;
		}
		if (KidECook_globales2.nextlevel==1){
			tk2dSprite tempSprite;
			GameObject obj;
			

			obj=GameObject.Find("fade_menu");
			tempSprite=obj.GetComponent<tk2dSprite>();

			if(tempSprite.color.a>=1){
				// Cleared before loading so that later frames don't request the load again.
				KidECook_globales2.nextlevel=0;
				Application.LoadLevel("oxybulmenu");
			} 

			
		}
		if(Input.GetMouseButtonDown(0)){
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if(GetComponent<Collider>().Raycast(ray,out hitInfo,100000000)){
				KidECook_tools2.Play_sfx("clic_sfx");
				KidECook_globales2.Mode_Game=0;
				StartCoroutine(KidECook_fade_menu.Fade(1.0f,0.0f));
				KidECook_globales2.nextlevel=1;
			}
		}
	}
}
