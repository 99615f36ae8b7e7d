/*
 * A button that starts Mode_Game 0. A click on its collider plays a sound, sets Mode_Game, starts
 * fading fade_menu to opaque and sets nextlevel.
 */
using UnityEngine;

public class KidECook_game1 : MonoBehaviour
{
	public Camera 			m_ViewCamera;
	public RaycastHit 		hitInfo;
	public Ray 				ray;
	public int 				nextlevel;

	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();

		nextlevel = 0;
	}
		
	void Update()
	{
		if(MyProject.Common2.KidECook_globales2.options == 1)
			return;
			
		// Later frames poll the sprite's alpha, and the fruitsmarket scene loads only once the
		// fade reaches 1. Nothing runs while options is 1.
		if(nextlevel == 1)
		{
			GameObject 	obj = GameObject.Find("fade_menu");
			tk2dSprite 	sprt = obj.GetComponent<tk2dSprite>();
			
			if(sprt.color.a >= 1.0f)
			{
				nextlevel = 0;
			 	Application.LoadLevel("fruitsmarket");
			}
		}
		
		if(Input.GetMouseButtonDown(0))
		{
	    	ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
	    	if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f))
			{
				KidECook_tools2.Play_sfx("clic_sfx");
				MyProject.Common2.KidECook_globales2.Mode_Game = 0;
	 			StartCoroutine(KidECook_fade_menu.Fade(1.0f, 0.0f));
				
				nextlevel = 1;
			}			
		}				
	}
}
