/*
 * Runs the avatar picker. Each client0 to client7 sprite takes its id from its name. A click on
 * one moves the shared selection_avatar marker over it and stores the id in
 * KidECook_globales2.avatar, which the save code writes as id_player.
 */
using UnityEngine;


using MyProject.Common2;

public class KidECook_script_avatars : MonoBehaviour
{
	public GameObject objthis;
	public GameObject obj;
	public Vector3 rotate;
	
	//pour le drag drop
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	public Vector3 vec_select;
	
	public Vector3 vec;

	
	public int id;
	
	
	void Start()
	{
		objthis = gameObject;

		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();

		switch( objthis.name)
		{
		case "client0":
			id = 0;
			break;
		case "client1":
			id = 1;
			break;
		case "client2":
			id = 2;
			break;
		case "client3":
			id = 3;
			break;
		case "client4":
			id = 4;
			break;
		case "client5":
			id = 5;
			break;
		case "client6":
			id = 6;
			break;
		case "client7":
			id = 7;
			break;
		}		
	}
  
	
	void Update()
	{		
		// Picking is disabled while KidECook_globales2.move is 1.
		if(KidECook_globales2.move == 1)
			return;
		
		if( Input.GetMouseButtonDown ( 0 ))
		{
			ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
			if( GetComponent<Collider>().Raycast( ray , out hitInfo, 100000000) )
			{
				KidECook_tools2.Play_sfx("clic_sfx");
				
				obj = GameObject.Find("selection_avatar");
				vec_select = obj.transform.localPosition;
				vec = objthis.transform.localPosition;
				vec.x += 0.02f;
				vec.y += 0.03f;
				// The marker sits slightly offset from the avatar but keeps its own z, so its
				// depth ordering does not change.
				vec.z = vec_select.z;
				
				obj.transform.localPosition = vec;

				KidECook_globales2.avatar = id;				
			}		
		}	
	}
}
