/*
 * Toggles the worktop between open and closed on click by sliding "tabledetravail" and flipping
 * state_tabledetravail. It uses the same input guards as the other furniture, with lock_plaques as
 * its own lock.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_openplaques : MonoBehaviour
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
	    if( KidECook_globales.lock_plaques==1 ) return;
		
		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);

			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
				switch(KidECook_globales.state_tabledetravail)
				{
				case 0:
					// ouvrir
					StartCoroutine(KidECook_tools.MoveSprite("tabledetravail",-(2.00f),-(0.56f)));
					KidECook_globales.state_tabledetravail=1;
					KidECook_tools.Play_sfx("sfx_worktops");
					// montrer le dessous des plaques de travail
					PlayerPrefs.SetInt("Kidecook_show", 1);
					KidECook_tools.Restore_ratelier();
					break;
				case 1:
					// fermer
					StartCoroutine(KidECook_tools.MoveSprite("tabledetravail",+(0.64f),-(0.56f)));
					KidECook_globales.state_tabledetravail=0;
					KidECook_tools.Play_sfx("sfx_worktops");
					KidECook_tools.Restore_ratelier();
					break;
				default:
					break;
				}
			}
		}
	}
}
