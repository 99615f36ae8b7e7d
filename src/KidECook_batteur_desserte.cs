/*
 * Lets the player drag a whisk sideways over the bowl while melange is on and neither
 * spatule_desserte nor spatule_plaques is 1. A press on its collider starts the drag, each held
 * frame moves it to the pointer and changes the whisk frames, and release ends it. Moves over 0.05
 * units raise nb_move, and past 50 each counted move calls liquide_saladier_on.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_batteur_desserte : MonoBehaviour {
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	/// <summary>
	/// Static, so all instances share it; -1 means nothing is held.
	/// </summary>
	public static int mypick;
	
	public GameObject objthis;
	
	public Vector3 vec;
	public Vector3 vec_depart;
	
	public int nr_frame;
	
	string[] buffer_animes = new []{
		"00_batteur_anim_fouet_1",
		"00_batteur_anim_fouet_2",
		"00_batteur_anim_fouet_3",
		"00_batteur_anim_fouet_4"
	};
	
	// Use this for initialization
	void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		mypick=-1;
		objthis=gameObject;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		//use batteur when "desserte" and "melange" enable and "spatule" on the good location
		if(KidECook_globales.melange==0)
		{
			return;
		}
		
		if(KidECook_globales.spatule_desserte==1)
		{
			return;
		}
		if (KidECook_globales.spatule_plaques==1) { return;}
		if (mypick==-1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);      				
				if(this.GetComponent<Collider> ().Raycast(ray, out hitInfo, 100000000.0f))
				{
					mypick=1;
					vec_depart=objthis.transform.localPosition;
					SetPosition(objthis,Input.mousePosition.x,Input.mousePosition.y);
				}
			}
			
		}
		
		else if (Input.GetMouseButtonUp(0))
		{
			
			mypick=-1;
		}
		else
		{
			SetPosition(objthis,Input.mousePosition.x,Input.mousePosition.y);
		}
	}
	
	void SetPosition(GameObject obj,float x, float y)
	{
		Vector3 defPosition=obj.transform.localPosition;
		float w = Screen.width;
		float h = Screen.height;
		float w_by_h=w/h;
		
		x -= w / 2;
		y -= h / 2;
		
		// This equals 2*(x - w/2)/h: on a 1024x768 screen, pointer x 768 gives 0.667, which is
		// clamped to 0.38.
		defPosition.x = (w_by_h*2)*x/w;
		
		//works on main bowl
		if(defPosition.x>0.38f)
		{
			defPosition.x=0.38f;
		}
		if(defPosition.x<-0.12f)
		{
			defPosition.x=-0.12f;
		}
		defPosition.y=-0.12f;
		defPosition.z=-16f;
		
		
		Anime_batteur();
		
		//only count "long" moves
		if(vec_depart.x-defPosition.x >0.05f || defPosition.x-vec_depart.x >0.05f)
		{
			KidECook_tools.Play_sfxNR("sfx_liquid");
			KidECook_globales.nb_move=KidECook_globales.nb_move+1;
			// Moving the start point only when a step counts lets slow drags add up: two steps of
			// 0.03 count once, at 0.06.
			vec_depart.x=defPosition.x;
			if(KidECook_globales.nb_move>50)
			{
				KidECook_tools.liquide_saladier_on();
			}
		}
		
		obj.transform.localPosition=defPosition;
	}
	
	//animate this thing
	void Anime_batteur()
	{
		nr_frame++;
		// Cycles frames 0 to 3, one per moved frame.
		if (nr_frame>3) { nr_frame=0; }
		
		//only bottom fouets have animation
		tk2dSprite sprt=GameObject.Find("batteur1").GetComponent<tk2dSprite>();
		sprt.SetSprite(buffer_animes[nr_frame]);
		
		sprt=GameObject.Find("batteur2").GetComponent<tk2dSprite>();
		sprt.SetSprite(buffer_animes[nr_frame]);
	}
}
