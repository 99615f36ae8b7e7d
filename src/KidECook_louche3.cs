using UnityEngine;
using ES3Types;
using LitJson;

/// <summary>
/// Ladle swing of ±15 degrees, period about 2.7 seconds; the flag is never read.
/// </summary>
public class KidECook_louche3 : MonoBehaviour {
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
		rotate.z = Mathf.Sin(Time.time * 2.3f) * 15.0f;
		objthis.transform.rotation = Quaternion.Euler (rotate);
	}
}
