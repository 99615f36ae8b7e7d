/*
 * Title-screen play button. Start shows the fade overlays and runs a one-time setup of the
 * banner/interstitial service, and coStartPub shows the banner once no popup is open. A tap on
 * this object hides the banner UI, starts a global fade and sets nextlevel. Update then loads the
 * "cuisine" scene once the fade sprite is fully opaque.
 */
using UnityEngine;
using System.Collections;

using MyProject.Common;  // KidECook_globales.

public class KidECook_bouton_game_kidekook : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject obj;
	public int nextlevel;
	/// <summary>
	/// Static, so it survives scene reloads and the service setup runs once per process.
	/// </summary>
	public static bool					s_bInitDone = false;

	void Start ()
	{
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera> ();
		obj = gameObject;
		
		
		obj = GameObject.Find ("fade_global");
		KidECook_Helper.SetVisible (obj, true);
		
		obj = GameObject.Find ("fade");
		KidECook_Helper.SetVisible (obj, true);
		
		nextlevel = 0;



		// plugin
		Dalberix.seldenixPlugins.Instance().ShowGUI( true );	

		// pub
		KidECook_init.s_bNextOn = false;


		// init ?
		if( !s_bInitDone )
		{
			// on lance l'init
			Dalberix.rentaTia.GetInstance().rentaTia_Init();
			Dalberix.rentaTia.GetInstance().SetScenario( "GAME_OVER", Dalberix.eRentaTia_InterstitialScenario.ALWAYS, 4 );

			Dalberix.rentaTia.GetInstance().SetScenario( "BACK", Dalberix.eRentaTia_InterstitialScenario.COUNT_FREQUENCY, 5 );
			
			s_bInitDone = true;
		}

		///////////////////////
		StartCoroutine( coStartPub() );	
		///////////////////////
	}

	IEnumerator coStartPub() 
	{
		// plugins
		Dalberix.seldenixPlugins.Instance().ShowGUI( false );
		// Checked every frame; the banner and floating button appear only after the popup closes.
		while( Dalberix.seldenixPopupManager.GetInstance().IsOpen() )
		{
			yield return null;
		}
		Dalberix.seldenixPlugins.Instance().ShowGUI( true );	

		// bouton volant
		Dalberix.rentaTia_Button.GetInstance().Show( true );

		// banner
		Dalberix.rentaTia.GetInstance().Banner_Show (Dalberix.eRentaTia_BannerPosition.BOTTOMCENTER);
	}
	
	// Update is called once per frame
	void Update ()
	{		
		// Taps are ignored while options are open or a popup is showing.
		if (KidECook_globales.options == 1) return;
		if( Dalberix.seldenixPopupManager.GetInstance().IsOpen() ) return;

		// The scene loads only after the fade started by the tap reaches full opacity.
		if (nextlevel == 1 && Fade_off_fini ())
		{
			Application.LoadLevel("cuisine");
			nextlevel=0;
		}
		
		if (Input.GetMouseButtonDown (0)) 
		{
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
			if (GetComponent<Collider>().Raycast (ray, out hitInfo, 1e8f)) 
			{
				Dalberix.seldenixPlugins.Instance().ShowGUI( false );

				StartCoroutine (KidECook_fade_general.Fade (1f,0f));
				Dalberix.rentaTia.GetInstance().Banner_Hide();

				// bouton volant
				Dalberix.rentaTia_Button.GetInstance().Show( false );

				nextlevel=1;
				KidECook_tools.Play_sfx("click1");
			}
		}
	}

	/// <summary>
	/// True only when the fade_global sprite's alpha is exactly 1.
	/// </summary>
	bool Fade_off_fini()
	{
		tk2dSprite sprt;
		GameObject obj = GameObject.Find("fade_global");
		sprt = obj.GetComponent<tk2dSprite>();
		if(sprt.color.a==1)
		{
			return true;
		}
		return false;	
	}
}
