/*
 * Lets one crepe be dragged and dropped onto the plate. A click on its collider lifts it to z -31,
 * and it then follows the pointer. If released over the plate, it is stacked and locked by pose.
 * Otherwise it returns to where it was picked up. Each stacked crepe lowers
 * KidECook_globales.speciales, and the one that brings it to 0 calls Update_script.
 */
using UnityEngine;
using MyProject.Common;
 
public class KidECook_collision_crepes : MonoBehaviour
{
	public		Camera m_ViewCamera;
	public		RaycastHit hitInfo;
	public		Ray ray;
	public		GameObject 		objthis ;
	public		int				mypick;
	public		Vector3 		vec_depart;
	public		int pose ;

	// Use this for initialization
	void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		pose=0;
		objthis = this.gameObject;
		mypick=-1;
		vec_depart = objthis.transform.localPosition;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (pose==1)
			return;
		if (mypick == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
				{
					mypick = 1;
					// The start position is saved again on each pick, so a failed drop returns the
					// crepe to where this drag began.
					vec_depart = objthis.transform.localPosition;	
					Vector3 vec = vec_depart;
					vec.z = -31;
					objthis.transform.localPosition = vec;
					SetPosition(objthis,Input.mousePosition.x,Input.mousePosition.y);
					KidECook_tools.Play_sfx("sfx_get");
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypick!=-1)
				{
					if (KidECook_tools.Test_Collision_visible("plate")== 1)
					{
						mypick=-1;
						pose = 1;
						Vector3 vec = objthis.transform.localPosition;
						vec.x = 1.058f;
						// Stack height comes from how many crepes are left. With speciales 5 the
						// crepe sits at y -0.473, z -22. With speciales 3 it sits at y -0.433, z
						// -22.2, so later crepes sit higher and nearer the camera.
						vec.y = -0.473f +(5-KidECook_globales.speciales)*0.02f;
						vec.z = -22f -(5-KidECook_globales.speciales)*0.1f;
						objthis.transform.localPosition = vec;
							KidECook_globales.speciales--;
							if (KidECook_globales.speciales==0)
							{
								KidECook_tools.Update_script();
							}
							else
							{
								KidECook_globales.str[KidECook_globales.id].smooth = 0.001f; 
								KidECook_globales.str[KidECook_globales.id].commande = 1; 
								KidECook_globales.str[KidECook_globales.id].flag_pick = 1;
							}
					}
					else
					{
						mypick=-1;
						objthis.transform.localPosition = vec_depart;
					}
				}
			}
			else
				SetPosition(objthis,Input.mousePosition.x,Input.mousePosition.y);
		
		}
	}

	/// <summary>
	/// Maps screen pixels to local units centred on the screen: y spans -1 to 1 and x spans -aspect
	/// to aspect, with z kept. On a 1920x1080 screen, pixel (1440, 810) gives x about 0.89 and y
	/// 0.5.
	/// </summary>
	void SetPosition(GameObject obj,float x,float y)
	{
		Vector3 vec = obj.transform.localPosition;
		float sw = Screen.width;
		float sh = Screen.height;
		float aspect = sw/sh;
		
		x -= sw/2;
		y -= sh/2;
		
		vec.x = (aspect*2*x)/sw;
		vec.y = (2*y)/sh;
		
		obj.transform.localPosition = vec;

	}
	
	
}
