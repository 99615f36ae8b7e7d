/*
 * Toggles the oven between open and closed on click by sliding the "four" sprite and flipping
 * state_four. Clicks are ignored while page 1 is shown, picking is stopped, Flags or move is set,
 * or the oven is locked.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_openfour : MonoBehaviour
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
	    if( KidECook_globales.lock_four==1 ) return;

		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);

			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
				// Both states move to x 0.43 and differ only in y: -0.56 when open and -1.60 when
				// closed. Any state other than 0 or 1 leaves the oven untouched.
				switch(KidECook_globales.state_four)
				{
				case 0:
					// ouvrir se four
					StartCoroutine(KidECook_tools.MoveSprite("four",+(0.43f),-(0.56f)));
					KidECook_globales.state_four=1;
					KidECook_tools.Play_sfx("sfx_mold_oven");
					break;
				case 1:
					// fermer ce four
					StartCoroutine(KidECook_tools.MoveSprite("four",+(0.43f),-(1.60f)));
					KidECook_globales.state_four=0;
					KidECook_tools.Play_sfx("sfx_mold_oven");
					break;
				default:
					break;
				}
			}
		}
	}
}
