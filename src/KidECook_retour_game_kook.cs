/*
 * Back button that returns to the "oxybulmenu" scene through a fade. A tap starts the global fade
 * and sets the shared nextlevel flag. Each later frame loads the scene once the "fade_global"
 * sprite is fully opaque. While the options flag is 1, both taps and loading are skipped.
 */
using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;


public class KidECook_retour_game_kook : MonoBehaviour {

	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject obj;

	void  Start (){
		m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();
		obj=this.gameObject;
	}
	void  Update (){
		if (KidECook_globales.options==1) {
			return;
		}
		if ((KidECook_globales.nextlevel==1)&&(Fade_off_fini()==true)){
			Application.LoadLevel("oxybulmenu");
			KidECook_globales.nextlevel=0;
		}
		if(Input.GetMouseButtonDown(0)){
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if(GetComponent<Collider>().Raycast(ray,out hitInfo,100000000)){
				StartCoroutine(KidECook_fade_general.Fade(1.0f,0.0f));
				KidECook_globales.nextlevel=1;
				KidECook_tools.Play_sfx("click1");

			}
		}
	}
	private bool Fade_off_fini (){
		tk2dSprite tempSprite;
		GameObject obj;
		

		obj=GameObject.Find("fade_global");
		tempSprite=obj.GetComponent<tk2dSprite>();

		// The comparison is exact, so the scene loads only when alpha reaches exactly 1, not a
		// value near it.
		if(tempSprite.color.a==1){
			return true;
		} 
		return false;
	}



}
