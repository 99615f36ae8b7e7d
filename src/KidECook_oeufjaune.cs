/*
 * Lets a click on this object queue command 18 for the yolk entry of the shared str table, which
 * Start registers this object into; clicks are ignored while jaune_oeuf is zero or that command is
 * already set.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_oeufjaune : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	// Use this for initialization
	private void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		KidECook_globales.str[KidECook_globales.str_jaune].obj = gameObject;
	}
	
	// Update is called once per frame
	private void Update ()
	{
		if((KidECook_globales.jaune_oeuf==0)||(KidECook_globales.str [KidECook_globales.str_jaune].commande==18) ) return;
	    
		if (Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{			
                // mettre la commande à jouer
				KidECook_globales.str[KidECook_globales.str_jaune].commande=18;
			}
		}
	}
}
