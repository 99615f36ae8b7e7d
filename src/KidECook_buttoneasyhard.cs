/*
 * Tapping this object slides the "tirette_menu_market" panel between x = -0.215 and x = 0.421 at
 * speed 8, flipping state_tirette_menu each time. Setting move to 1 blocks further taps here, and
 * nothing in this script clears it. Taps are also ignored while options is 1.
 */
using UnityEngine;

using MyProject.Common2;  // KidECook_globales2.

public class KidECook_buttoneasyhard : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;

	// Use this for initialization
	void Start () 
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(KidECook_globales2.move==1)return;
		if(KidECook_globales2.options==1)return;
		
		if (Input.GetMouseButtonDown(0)) 
		{
			ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 1e8f ) ) 
			{	
				KidECook_globales2.move=1;
				switch (KidECook_globales2.state_tirette_menu)
				{
				case 0:
					KidECook_tools2.Play_sfx("clic_sfx");	
					StartCoroutine(KidECook_tools2.MoveSpriteXY("tirette_menu_market",-0.215f,1.074f,8f));
					KidECook_globales2.state_tirette_menu=1;
					break;
				case 1:
					KidECook_tools2.Play_sfx("clic_sfx");	
					StartCoroutine(KidECook_tools2.MoveSpriteXY("tirette_menu_market",0.421f,1.074f,8f));
					KidECook_globales2.state_tirette_menu=0;
					break;	
				}
				
			}
		}
	}
}
