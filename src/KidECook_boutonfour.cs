/*
 * Toggles the oven with a tap on this object's collider, but only while flag_bouton_four is
 * nonzero. The shared state_bouton_four value picks the action: 0 lights "fourallume" and shows
 * the "on" sprite, 1 turns it off. Both cases play the oven sound, and any other state value is
 * ignored.
 */
using UnityEngine;

using MyProject.Common;  // KidECook_globales.

public class KidECook_boutonfour : MonoBehaviour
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
		if (KidECook_globales.flag_bouton_four == 0)
						return;

		if (Input.GetMouseButtonDown(0)) 
		{
			ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 1e8f ) ) 
			{	
				switch(KidECook_globales.state_bouton_four)
				{
				case 0:
					KidECook_tools.allume("fourallume");
					KidECook_globales.state_bouton_four=1;
					tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
					sprt.SetSprite("05_bouton_marche_on");
					KidECook_tools.Play_sfx("sfx_oven");

					break;
				case 1:
					KidECook_tools.eteind("fourallume");
					KidECook_globales.state_bouton_four=0;
					sprt = obj.GetComponent<tk2dSprite>();
					sprt.SetSprite("05_bouton_marche_off");
					KidECook_tools.Play_sfx("sfx_oven");

					break;
					
				}
			}
		}
	}
}
