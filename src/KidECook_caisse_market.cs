using UnityEngine;

/// <summary>
/// Parks the till at a fixed spot while caisse is 0 and, while it is 1, pins it to the scale picked
/// by state_game, every frame.
/// </summary>
public class KidECook_caisse_market : MonoBehaviour
{
	void Start ()
	{
		MyProject.Common2.KidECook_globales2.caisse = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		GameObject obj = null;
		Vector3 vec;
		string s = "";
		switch(MyProject.Common2.KidECook_globales2.caisse)
		{
		case 0:
			obj = GameObject.Find("caisse");
			vec = obj.transform.localPosition;
			vec.x = -4.0f;
			vec.y = -4.0f;
			obj.transform.localPosition = vec;
			obj.transform.parent = null;
			break;
		case 1:
			switch(MyProject.Common2.KidECook_globales2.state_game)
			{
			case 1:
				s = "balance1";
				break;
			case 2:
				s = "balance3";
				break;
			case 3:
				s = "balance4";
				break;
			case 4:
				s = "balance2";
				break;
			}
			// state_game outside 1..4 leaves s empty, so Find returns null and the next line
			// throws.
			obj = GameObject.Find(s);
			vec = obj.transform.position;
			obj = GameObject.Find("caisse");
			vec.z = -16.0f;
			vec.x += 0.37f;
			vec.y -= 0.17f;
			obj.transform.position = vec;
			// Set in world space beside the scale, so parenting keeps the till where it lands
			// every frame.
			obj.transform.parent = GameObject.Find(s).transform;
			break;
		}
	}
}
