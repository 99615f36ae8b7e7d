using UnityEngine;

using MyProject.Common;  // KidECook_globales.

public class KidECook_boutons_rotate : MonoBehaviour 
{
	public GameObject objthis;
	public Vector3 rotate;
	
	// Use this for initialization
	void Start ()
	{
		objthis = gameObject;
		rotate = new Vector3 (0,0,0);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Scales to frame time: 2 degrees per frame at 60 fps, 120 degrees per second clockwise at
		// any rate.
		float temp= Time.deltaTime *60;
		rotate.z -=2*temp;
		objthis.transform.localRotation = Quaternion.Euler( rotate );	

	}
}
