/*
 * When its own collider is clicked, sets KidECook_globales.Flags to 1, moves bullequitterbulle to
 * (0.539, 0.471) and plays sfx_pop_up.
 */
using MyProject.Common;
using UnityEngine;

public class KidECook_quitterecette : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject objthis;

	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objthis = gameObject;
	}

	void Update()
	{
		// Clicks are ignored while any of state_four, state_frigo, state_placard, move or page1 is
		// 1.
		if (KidECook_globales.state_four == 1)
		{ 
			return;
		}
		if (KidECook_globales.state_frigo == 1)
		{ 
			return;
		}
		if (KidECook_globales.state_placard == 1)
		{ 
			return;
		}
		if (KidECook_globales.move == 1)
		{ 
			return;
		}
		if (KidECook_globales.page1 == 1)
		{ 
			return;
		}
		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 1e+8f))
			{
				KidECook_globales.Flags = 1;
				StartCoroutine(KidECook_tools.MoveSpriteXY("bullequitterbulle", 0.539f, 0.471f, 8f, true, false));
				KidECook_tools.Play_sfx( "sfx_pop_up");
			}
		}
	}
}
