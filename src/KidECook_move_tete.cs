/*
 * Rocks this object's local z rotation between -14 and 14 degrees, starting upward with flag 1. At
 * each end the angle is clamped and the direction flips.
 */
using UnityEngine;
using ES3Types;
using LitJson;

public class KidECook_move_tete : MonoBehaviour {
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
		// Frame-time scaling gives 36 degrees a second, so one 28-degree sweep takes about 0.78 s.
		float coeff = Time.deltaTime * 60f;
		switch (flag) {
		case 0:
			rotate.z -= 0.6f * coeff;
			if (rotate.z < -14f) {
				rotate.z = -14f;
				flag ^= 1;
			}
			break;
		case 1:
			rotate.z += 0.6f * coeff;
			if (rotate.z > 14f) {
				rotate.z = 14f;
				flag ^= 1;
			}
			break;
		}
		objthis.transform.localRotation = Quaternion.Euler (rotate);
	}
}
