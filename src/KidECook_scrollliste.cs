/*
 * Drags the "liste" object vertically while the mouse is held over this collider. Each frame it
 * scrolls by the Mouse Y axis divided by 24, clamped to the range in SetScroll.
 */
using UnityEngine;

public class KidECook_scrollliste : MonoBehaviour
{
	public Camera m_ViewCamera;
	public GameObject obj;
	public GameObject obj2;
	public RaycastHit hitInfo;
	public Ray ray;
	public int touch;
	
	
	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		obj = GameObject.Find("liste");	
		touch = 0;
	}
  
	
	void Update()
	{
   		 if( Input.GetMouseButton( 0 ))
		 {
		    ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
		    if( GetComponent<Collider>().Raycast( ray , out hitInfo, 100000000) )
			{					
				// The first frame over the collider only arms touch, and scrolling starts on the
				// next frame. Leaving the collider while the button is held keeps touch at 1 but
				// stops scrolling.
				if(touch == 1)
				{
					float yd = Input.GetAxis("Mouse Y");
			  		yd /= 24;
			  		SetScroll(yd);				
				}
				else
					touch = 1;
  			}
		 }
		 else
		 {
		 	touch = 0;
		 }
	}
	
	void SetScroll( float yd )
	{ 
		Vector3 vec;
		vec = obj.transform.localPosition ;
		vec.y += yd;
		if( vec.y < -18.43f)
			vec.y = -18.43f;
		if( vec.y > 15.763f)
			vec.y = 15.763f;
		obj.transform.localPosition = vec;
	}
}
