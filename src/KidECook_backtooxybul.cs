using UnityEngine;
using MyProject.Common;

/// <summary>
/// Back button. On release over its collider it plays the click and loads the "oxybulmenu" scene.
/// </summary>
public class KidECook_backtooxybul : MonoBehaviour {
	
	
	
	
	//code for touch detection
	//from http://docs.unity3d.com/Documentation/ScriptReference/Collider.Raycast.html
	
	private Camera m_ViewCamera;

	
	static GameObject testcam;
	
	float timer;
	
	Vector3 MyScaler;
	Vector3 MyScalerTarget;
	float Mymultiplier;

	
	void Awake ()
	{
		
		// Match camera used for raycasting
		m_ViewCamera = GameObject.Find("Main Camera").GetComponent<Camera>();  
		
	}
	
	void Update ()
	{

		
		//check if mouse has been pressed
		RaycastHit hit;
		Ray ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
		//if mouse is clicked, start detection
		if (Input.GetMouseButtonDown(0))
		{

			// Depends on KidECook_BGM.Start having set the static audioSource. A full press and
			// release on the button plays the click twice.
			if(this.GetComponent<Collider> ().Raycast(ray, out hit, 100000000.0f))
			{
				
				KidECook_BGM.audioSource.clip = KidECook_BGM.soundbutton;
				KidECook_BGM.audioSource.Play();
				
			}
			
		}
		//if mouse is released, diferent things
		if (Input.GetMouseButtonUp(0))
		{
			if(this.GetComponent<Collider> ().Raycast(ray, out hit, 100000000.0f))
			{
				KidECook_BGM.audioSource.clip = KidECook_BGM.soundbutton;
				KidECook_BGM.audioSource.Play();
			
				// The scene loads in the background, so this object keeps getting Update calls
				// until the new scene replaces it.
				Application.LoadLevelAsync("oxybulmenu");
				

			}
				
		}
		
	}
	
	
}
