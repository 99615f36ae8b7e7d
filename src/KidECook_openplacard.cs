/*
 * Opens the cupboard on click by sliding the "placard" sprite to (-1.17, 0.5) and setting
 * state_placard to 1, behind the same page, pick, Flags, move and lock guards as the other
 * furniture.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_openplacard : MonoBehaviour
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
	    if( KidECook_globales.lock_placard==1 ) return;
		
		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);

			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
				// Unlike the fridge, this does not raise move, so the other furniture can still
				// respond during this slide.
				StartCoroutine(KidECook_tools.MoveSpriteXY("placard",-(1.17f),(0.5f),(3.0f),true,false));
				KidECook_globales.state_placard=1;
				KidECook_tools.Play_sfx("sfx_cupboard");
			}
		}
	}
}
