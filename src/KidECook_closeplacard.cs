/*
 * Closes the cupboard when this object is clicked: a coroutine slides it, it is marked closed and
 * its sound plays.
 */
using UnityEngine;
using MyProject.Common;
 
public class KidECook_closeplacard : MonoBehaviour
{
	public	Camera m_ViewCamera;
   	public	RaycastHit hitInfo;
   	public	Ray ray;

	// Use this for initialization
	void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (KidECook_globales.move== 1)
			return;
		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
				// Unlike the fridge close, move is not set here, so clicks stay live during this
				// slide.
				StartCoroutine(KidECook_tools.MoveSpriteXY("placard", -1.17f, 1.54f, 3f, true, false));
				KidECook_globales.state_placard = 0;
				KidECook_tools.Play_sfx("sfx_cupboard");
			}
		}
	}
}
