/*
 * Closes the shopping list panel when no move is running and this collider is tapped. It clears
 * liste, starts a fade, slides "listegauche" by +1.157 in x and plays a pop-up sound.
 */
using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;

public class KidECook_retourliste : MonoBehaviour {
	public Camera m_ViewCamera;


	void  Start (){

		m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();

	}

	void  Update (){
		if (KidECook_globales2.move==1) {
			
			return;
		}
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hitInfo;
			Ray ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if(GetComponent<Collider>().Raycast(ray,out hitInfo,100000000)){
				// A tap while liste is already 0 does nothing, so the panel can't be slid twice.
				if(KidECook_globales2.liste==0){
					return;
				}

				KidECook_globales2.liste=0;
				StartCoroutine(KidECook_fade2.Fade(0f,1));
				StartCoroutine(KidECook_tools2.MoveSprite_relatif ("listegauche",1.157f,0f,24));
				KidECook_tools2.Play_sfx("pop_up_sfx");
			}
		}
	}

}
