/*
 * Right arrow for stepping the shared selection. It is hidden while full or page1 is 0 or while
 * selection is 15, which is what stops this arrow from pushing selection past 15. A click on its
 * collider raises selection by one, greys all tabs, un-greys the matching tab and its iconeplat,
 * shows the info for the new selection and plays a sound.
 */
using UnityEngine;

public class KidECook_flechedroite : MonoBehaviour
{
	public Camera 			m_ViewCamera;
	public RaycastHit 		hitInfo;
	public Ray 				ray;
	public GameObject 		objthis;

	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();

		objthis = this.gameObject;
	}
		
	void Update()
	{	
		if(MyProject.Common.KidECook_globales.full == 0)
		{
			KidECook_Helper.SetVisible(objthis, false);	
			return;		
		}
		if(MyProject.Common.KidECook_globales.page1 == 0)
		{
			KidECook_Helper.SetVisible(objthis, false);	
			return;		
		}
		if(MyProject.Common.KidECook_globales.selection == 15)
		{
			KidECook_Helper.SetVisible(objthis, false);	
			return;		
		}
		KidECook_Helper.SetVisible(objthis, true);	
		if(Input.GetMouseButtonDown(0))
		{
	    	ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
	    	
	    	if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f))
			{
				GameObject 	obj;
				int 		j;

				MyProject.Common.KidECook_globales.selection++;
	    		// Tabs are numbered from 1 while selection counts from 0, so selection 3 becomes 4
	    		// and tab onglet5 is lit.
	    		j = MyProject.Common.KidECook_globales.selection + 1;
	    		obj = GameObject.Find("onglet"+j);
				KidECook_tools.Grise_all();
				KidECook_tools.deGrise(obj);
				KidECook_tools.deGrise(obj, "iconeplat");
				KidECook_choixrecette.Affiche_Infos(MyProject.Common.KidECook_globales.selection);	
				KidECook_tools.Play_sfx("sfx_nav");		
			}
		}				
	}
}
