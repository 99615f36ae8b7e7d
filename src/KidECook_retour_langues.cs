using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;

public class KidECook_retour_langues : MonoBehaviour {
	
	public GameObject objthis;
	public GameObject obj;
	public Vector3 rotate;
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
				// The language bubble is parked off screen at y 4 while the choice bubble slides
				// back to -0.921.
				KidECook_tools2.Place_objet("bulle_options_little_langue",-1.099f,4f);
				KidECook_globales2.move=1;
				StartCoroutine(KidECook_tools2.MoveSpriteXY ("bulle_options_little_choix",-1.099f,-0.921f,24, true,false));
				// Saves on leaving the language screen, so the chosen language persists; the save is
				// reloaded first, so the stored profile is written back as it was.
				KidECook_savefile.Load ();
				KidECook_savefile.Save ();
			}
		}
	}
}
