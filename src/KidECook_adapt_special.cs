/*
 * Pins this object to the top-left screen corner, or moves it to (-2, -2) while
 * state_tabledetravail is 1, checking again every frame.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_adapt_special : MonoBehaviour {
	
	private Camera m_ViewCamera;
	
	// Use this for initialization
	void Awake () {
		m_ViewCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
		ResetPosition();
	}


	// Update is called once per frame
	void Update () {
		if (KidECook_globales.state_tabledetravail == 1)
		{
			ParkOffScreen();
		}
		else
		{
			ResetPosition();
		}
	}
	
	void ResetPosition()
	{
		Vector3 screenPos;
		
		screenPos.x = 0;
		screenPos.y = Screen.height;
		screenPos.z = 0;
		
		// Screen point (0, Screen.height) is the top-left corner, and the object's own z is
		// restored so only x and y follow.
		Vector3 wp = m_ViewCamera.ScreenToWorldPoint(screenPos);
		
		wp.z = gameObject.transform.position.z;
		
		gameObject.transform.position = wp;
		
	}

	void ParkOffScreen()
	{
		var tpos = this.gameObject.transform.position;
		tpos.x = -2;
		tpos.y = -2;
		this.gameObject.transform.position = tpos;
	}

}
