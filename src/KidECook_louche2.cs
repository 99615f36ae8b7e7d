using UnityEngine;
using ES3Types;
using LitJson;

/// <summary>
/// Ladle swing of ±12 degrees, period about 3.1 seconds; the flag is never read.
/// </summary>
public class KidECook_louche2 : MonoBehaviour {
	public GameObject objthis;
	public Vector3 rotate;
	public int flag;

	// Use this for initialization
	void Start () {
		objthis = gameObject;
		rotate = new Vector3 (0f,0f,0f);
		flag = 1;
	}
	
	// Update is called once per frame
	void Update () {
		rotate.z = Mathf.Sin(Time.time * 2f) * 12.0f;
		objthis.transform.rotation = Quaternion.Euler (rotate);
	}
}
