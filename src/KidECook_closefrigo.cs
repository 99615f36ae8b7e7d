/*
 * Closes the fridge when this object is clicked. It locks input through KidECook_globales.move,
 * starts the fridge slide coroutine, marks the fridge closed and plays its sound.
 */
using UnityEngine;
using MyProject.Common;
 
public class KidECook_closefrigo : MonoBehaviour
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
				// This is set before the coroutine starts, so this script and the others that
				// check move skip input during the slide.
				KidECook_globales.move = 1;
				StartCoroutine(KidECook_tools.MoveSpriteXY("frigo", -2.57f, 0.5f, 6f, true, false));
				KidECook_globales.state_frigo = 0;
				KidECook_tools.Play_sfx("sfx_refrigerator");
			}
		}
	}
}
