using UnityEngine;

using MyProject.Common;  // KidECook_globales.

/// <summary>
/// Left arm, on the same swing and phase as the right arm.
/// </summary>
public class KidECook_brasg : MonoBehaviour 
{
	public GameObject objthis;
	public Vector3 rotate;
	public int flag;
	
	
	// Use this for initialization
	void Start ()
	{
		objthis = gameObject;
		rotate = new Vector3 (0,0,0);
		flag=1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		rotate.z = Mathf.Sin(Time.time*2)*20;
		objthis.transform.rotation = Quaternion.Euler( rotate );
		
	
	}
}
