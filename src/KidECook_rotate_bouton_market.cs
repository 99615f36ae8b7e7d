/*
 * Turns the object around z by 2 degrees for each sixtieth of a second, scaled by Time.deltaTime
 * to stay independent of frame rate. At 30 fps, each frame subtracts 4 degrees.
 */
using System.Xml.Serialization;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;

public class KidECook_rotate_bouton_market : MonoBehaviour {
	
	public GameObject objthis;
	public Vector3 rotate;

	void  Start (){
		objthis=this.gameObject;
		rotate=new Vector3(0,0,0);
	}

	void  Update (){
		float timespeed;
		
		timespeed=Time.deltaTime*60;
		rotate.z-=2*(timespeed);
		
		
		objthis.transform.localRotation=Quaternion.Euler (rotate);
	}
}
