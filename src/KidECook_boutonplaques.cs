/*
 * Toggles the hob with a tap on this object's collider, but only while flag_bouton_plaque is
 * nonzero. The shared state_bouton_plaques value switches between 0 (off) and 1 (lights
 * "plaqueallume" with the "on" sprite). The heat sound plays on both changes, and any other value
 * leaves everything untouched.
 */
using UnityEngine;

using MyProject.Common;  // KidECook_globales.

public class KidECook_boutonplaques : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject obj;
	
	// Use this for initialization
	void Start () 
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		obj = gameObject;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (KidECook_globales.flag_bouton_plaque == 0)
						return;
		if (Input.GetMouseButtonDown(0)) 
		{
			ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 1e8f ) ) 
			{	
				switch(KidECook_globales.state_bouton_plaques)
				{
				case 0:
					KidECook_tools.allume("plaqueallume");
					KidECook_globales.state_bouton_plaques=1;
					tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
					sprt.SetSprite("05_bouton_marche_on");
					KidECook_tools.Play_sfx("sfx_heat");
					break;
				
				case 1:
					KidECook_tools.eteind("plaqueallume");
					KidECook_globales.state_bouton_plaques=0;
					sprt = obj.GetComponent<tk2dSprite>();
					sprt.SetSprite("05_bouton_marche_off");
					KidECook_tools.Play_sfx("sfx_heat");

					break;
					
				}
			}
		}
	}
}
