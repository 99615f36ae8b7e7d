using UnityEngine;
using MyProject.Common2;

/// <summary>
/// Rocks the head about z by up to 15 degrees either way, a full swing every 2π/2.5, about 2.5 s.
/// </summary>
public class KidECook_tete : MonoBehaviour 
{
	public GameObject objthis;
	public Vector3 rotate;
	public int flag;	
		
	// Use this for initialization
	private void Start() 
	{
		objthis =  this.gameObject;
		
		rotate = new Vector3(0.0f,0.0f,0.0f);
		flag = 0;
	}
	
	// Update is called once per frame
	private void Update() 
	{
		rotate.z = Mathf.Sin(Time.time * 2.5f) * 15.0f;		
		objthis.transform.rotation = Quaternion.Euler(rotate);	
	}
}
