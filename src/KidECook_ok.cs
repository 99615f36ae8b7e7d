/*
 * Bobs a small arrow up and down while it is rendered. When it is clicked, it resets the oven,
 * fridge, cupboard and worktop states, leaves page 1, asks for the selected script to run and
 * hides the recipe panel.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_ok : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject objthis;
	public int fl;

	void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objthis = gameObject;
		fl = 0;
	}

	void Update ()
	{
		Vector3 pos;
	    float f = Time.deltaTime * 60f;
		
		// si pas visible ==> stopper le holoflux
		if( ! GetComponent<Renderer>().isVisible ) return;

		pos=objthis.transform.localPosition;
		// anim petit fleche ok qui descend
		switch(fl)
		{
        case 0:
		  if(pos.y> -1.917f)
		  {
		    // (fl+1)&1 toggles between 0 and 1. The arrow climbs 0.003 per frame, scaled to 60
		    // fps, until it is above -1.917, then falls until it is below -1.969, a band of about
		    // 0.05 units.
		    fl=(fl+1) & 1;   // passe en 1
		  }
		  else
		  {
		    pos.y += (0.003f*f);
		  }
		  break;
        case 1:
		  if(pos.y<-1.969f)
		  {
		    fl=(fl+1) & 1;  // passe en 0
		  }
		  else
		  {
		    pos.y -= (0.003f*f);
		  }
		  break;
		default:
		  break;
		}
		
		objthis.transform.localPosition=pos;


		if ( Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);

			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
			  KidECook_tools.Play_sfx("sfx_play");

			  KidECook_globales.state_four=0;
			  KidECook_globales.state_frigo=0;
			  KidECook_globales.state_placard=0;
			  KidECook_globales.state_tabledetravail=0;
			  KidECook_globales.page1=0;
			  KidECook_globales.force_script=1;
			  KidECook_globales.nr_script=KidECook_globales.selection;
			  KidECook_globales.obj_master_recettes.SetActive(false);
			}
		}
	}
	
}
