using UnityEngine;
using ES3Types;
using LitJson;

/// <summary>
/// Ladle swing of ±10 degrees driven by elapsed time, so it needs no state; the flag is never read.
/// </summary>
public class KidECook_louche1 : MonoBehaviour {
	public GameObject objthis;
	public Vector3 rotate;
	public int flag;

	// Use this for initialization
	void Start () {
		objthis = gameObject;
		rotate = new Vector3 (0f,0f,0f);
		flag = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Period is 2π/2.5, about 2.5 seconds.
		rotate.z = Mathf.Sin(Time.time * 2.5f) * 10.0f;
		objthis.transform.rotation = Quaternion.Euler (rotate);
	}
}
