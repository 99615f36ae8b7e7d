/*
 * Opens the fridge on click, behind the same page, pick, Flags, move and lock guards as the other
 * furniture. It only opens, since state_frigo is set to 1 and nothing here sets it back.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_openfrigo : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;

	// Use this for initialization
	private void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	private void Update ()
	{
	    if( KidECook_globales.page1==1 ) return;
	    if( KidECook_globales.stop_pick==1 ) return;
	    if( KidECook_globales.Flags==1 ) return;
	    if( KidECook_globales.move==1 ) return;
	    if( KidECook_globales.lock_frigo==1 ) return;

		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);

			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
				// move is raised before the slide starts, so every clicker that checks it ignores
				// input until it is cleared.
				KidECook_globales.move=1;
				StartCoroutine(KidECook_tools.MoveSpriteXY("frigo",-(1.30f),(0.5f),6,true,false));
				KidECook_globales.state_frigo=1;
				KidECook_tools.Play_sfx("sfx_refrigerator");
			}
		}
	}
}
