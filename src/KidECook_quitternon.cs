/*
 * When its own collider is clicked, sets KidECook_globales.Flags back to 0 and moves
 * bullequitterbulle to (0.539, 1.86), reversing KidECook_quitterecette; unlike that script, it
 * checks no state flags first.
 */
using MyProject.Common;
using UnityEngine;

public class KidECook_quitternon : MonoBehaviour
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
		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 1e+8f))
			{
				KidECook_globales.Flags = 0;
				StartCoroutine(KidECook_tools.MoveSpriteXY("bullequitterbulle", 0.539f, 1.86f, 8f, true, false));
				KidECook_tools.Play_sfx( "sfx_pop_up");
			}
		}
	}
}
