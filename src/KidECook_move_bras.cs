/*
 * Rocks this object's local z rotation between 0 and -32 degrees. At each end the angle is clamped
 * and flag flips, which picks the direction.
 */
using UnityEngine;
using ES3Types;
using LitJson;

public class KidECook_move_bras : MonoBehaviour {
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
		// Scales each step by frame time, giving 0.6 degrees per 1/60 s, or 36 degrees a second at
		// any frame rate.
		float coeff = Time.deltaTime * 60f;
		switch (flag) {
		case 0:
			rotate.z -= 0.6f * coeff;
			if (rotate.z < -32f) {
				rotate.z = -32f;
				flag ^= 1;
			}
			break;
		case 1:
			rotate.z += 0.6f * coeff;
			if (rotate.z > 0f) {
				rotate.z = 0f;
				flag ^= 1;
			}
			break;
		}
		objthis.transform.localRotation = Quaternion.Euler (rotate);
	}
}
