/*
 * Drives a stirring spatula on the serving cart that can only be dragged sideways. Each swing of
 * more than 0.1 units counts as a stroke in the shared nb_move counter and makes bubbles. Dragging
 * is disabled unless melange is set and neither spatule_desserte nor batteur is 1.
 */
using UnityEngine;

using MyProject.Common;

public class KidECook_spatule_desserte : MonoBehaviour
{
	//pour le drag drop
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	/// <summary>
	/// Static, so one pick state is shared by every instance of this script.
	/// </summary>
	public static int mypick;

	public GameObject objthis;

	
	public Vector3 vec;
	public Vector3 vec_depart;
	
	
	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		mypick = -1;
      	objthis = gameObject;
	}
  
	
	void Update()
	{
		if( KidECook_globales.melange == 0)
			return;
		if( KidECook_globales.spatule_desserte == 1)
			return;
		if( KidECook_globales.batteur == 1)
			return;
		
		if ( mypick == -1)
		{  
		   if( Input.GetMouseButtonDown ( 0 ))
		   {
		      ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
		      if( GetComponent<Collider>().Raycast( ray , out hitInfo, 100000000))
			  {
		      	mypick = 1;	
				vec_depart = objthis.transform.localPosition;
				SetPosition(objthis, Input.mousePosition.x, Input.mousePosition.y);
			  }
		   }
		}
		else
		{
		   if( Input.GetMouseButtonUp ( 0 ))
		   {
		      	mypick = -1;
		   }
		   else
		   {
		   	  SetPosition(objthis , Input.mousePosition.x, Input.mousePosition.y);
		   }
		}
	}    
	
	void SetPosition ( GameObject obj , float x , float y)
	{ 
		
	    Vector3 vec = obj.transform.localPosition;

	    float screen_x = Screen.width;
		float screen_y = Screen.height;
		
		float screen_ratio = screen_x / screen_y;

			
		
		x -= screen_x / 2.0f;
		y -= screen_y / 2.0f;

	
        vec.x = ( screen_ratio * 2.0f * x ) / screen_x ;

		// At 1920x1080, a mouse x of 1100 gives (1.78*2*140)/1920 ≈ 0.26, the edge of the allowed
		// range.
		if(vec.x > 0.26f)
			vec.x = 0.26f;
		if( vec.x < -0.26f)
			vec.x = -0.26f;			
		
		vec.y = -0.33f;

		// vec_depart moves to each counted position, so each stroke is measured from the last one
		// rather than from the pick-up spot.
		if( vec_depart.x - vec.x > 0.1f || vec.x - vec_depart.x > 0.1f )
		{
			
			KidECook_globales.nb_move++;
					
			vec_depart.x = vec.x;
			KidECook_tools.Make_bulles();
			
			// Clearing yellow makes this fire once, on the first stroke at or past 40.
			if( KidECook_globales.yellow == 1 && KidECook_globales.nb_move >= (40 ))
			{
				KidECook_tools.liquide_saladier_on();
				KidECook_globales.yellow = 0;
			}
		}
		
		obj.transform.localPosition = vec;	 	 
	}
}
