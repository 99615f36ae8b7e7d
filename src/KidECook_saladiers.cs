/*
 * Lets the player drag an ingredient bowl onto a hotplate or serving cart. Start picks the bowl's
 * entry in the shared KidECook_globales.str table from the GameObject name, and Update runs a
 * press, drag and release cycle gated by that entry's flag_pick. While the bowl is held it is
 * drawn at double size, and its commande is parked in old_commande and set to 0. A drop on either
 * collision zone hands off to KidECook_tools.Pose_sur_plaque, while any other drop puts position,
 * scale and commande back.
 */
using UnityEngine;

using MyProject.Common;


public class KidECook_saladiers : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject objpick;
	public GameObject objthis;
	public string name;
	public Vector3 vec;
	public Vector3 vec_xy_org;
	public Vector3 vec_scale_org;
	public int mypick;
	/// <summary>
	/// Index into KidECook_globales.str for this bowl; it stays 0 when the name matches no case
	/// below.
	/// </summary>
	public int s;
	public int old_commande;
	
	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objthis = gameObject;
		mypick = -1;
		
		switch( objthis.name)
		{
			case "saladier_sucre":
				s = KidECook_globales.str_sugar;
				break;
			case "saladier_eau":
				s = KidECook_globales.str_water;
				break;
			case "saladier_fraises":
				s = KidECook_globales.str_fraises;
				break;

			case "saladier_lait":
				s = KidECook_globales.str_milk;
				break;
				
			case "saladier_jaunes":
				s = KidECook_globales.str_jaunes;
				break;
			case "saladier_beurre":
				s = KidECook_globales.str_beurre;
				break;
			case "saladier_farine":
				s = KidECook_globales.str_flour;
				break;
			case "saladier_pate":
				s = KidECook_globales.str_pate;
				break;
			case "saladier_tarte":
				s = KidECook_globales.str_tarte;
				break;
			case "saladier_riz":
				s = KidECook_globales.str_riz;
				break;
				
			case "saladier_jus":
				s = KidECook_globales.str_jus;
				break;

			case "saladier_patecrepe":
				s = KidECook_globales.str_patecrepe;
				break;

			case "saladier_creme":
				s = KidECook_globales.str_creme;
				break;
			case "saladier_chocolat":
				s = KidECook_globales.str_chocolat;
				break;
			
			case "saladier_caramel":
				s = KidECook_globales.str_caramel;
				break;
			case "saladier_moule":
				s = KidECook_globales.str_moule;
				break;
				
			case "saladier_blancs":
				s = KidECook_globales.str_blancs;
				break;
			case "saladier_semoule":
				s = KidECook_globales.str_semoule;
				break;
			case "saladier_ile":
				s = KidECook_globales.str_ile;
				break;
			case "saladier_pommes":
				s = KidECook_globales.str_pommes;
				break;
			// Shares the str_moule entry with saladier_moule, so both bowls read and write the
			// same flag_pick and commande.
			case "saladier_moule_marron":
				s = KidECook_globales.str_moule;
				break;
		}
	}
  
	
	void Update()
	{
		// If flag_pick drops to 0 mid-drag, the release frame is skipped and the bowl stays picked
		// until a later release.
		if( KidECook_globales.str[s].flag_pick == 0)
			return;
		
		if ( mypick == -1)
		{  
		   if( Input.GetMouseButtonDown ( 0 ))
		   {
		      ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
		      if( GetComponent<Collider>().Raycast( ray , out hitInfo, 100000000))
			  {
				// Position and scale are saved before they change, so the missed-drop branch below
				// can undo them.
				vec_xy_org = objthis.transform.localPosition;	// pour revenir a l'origine	
				vec_scale_org = objthis.transform.localScale;	// pour revenir a l'origine
				objthis.transform.localScale = new Vector3(2,2,1);
				old_commande = KidECook_globales.str[s].commande;
				KidECook_globales.str[s].commande = 0;
				
				SetPosition(objthis, Input.mousePosition.x, Input.mousePosition.y);
		      	mypick = 1;	
				KidECook_globales.name = objthis.name;
				
				KidECook_tools.Play_sfx("sfx_get");
		      }
		   }
		}
		else
		{
		   if( Input.GetMouseButtonUp ( 0 ))
		   {
		      ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
			  if ( mypick != -1)
			  {
				  // Either zone returns early and restores nothing here; only mypick is reset, and
				  // the rest is left to Pose_sur_plaque.
				  if( KidECook_tools.Test_Collision("collision_plaque") == 1)
				  {
					mypick = -1;
				  	KidECook_tools.Pose_sur_plaque();
					return;
				  }

				  if( KidECook_tools.Test_Collision("collision_desserte") == 1)
				  {
					mypick = -1;
				  	KidECook_tools.Pose_sur_plaque();
					return;
				  }
				  // Missed drop: the spot, scale and commande saved at pick-up are put back.
				  mypick = -1;
				  objthis.transform.localPosition = vec_xy_org;
				  objthis.transform.localScale = vec_scale_org;
				  KidECook_globales.str[s].commande = old_commande;
			  }
		   }
		   else
		   {
		   	  SetPosition(objthis , Input.mousePosition.x, Input.mousePosition.y);
		   }
		}
	}    
	
	/// <summary>
	/// Maps a screen pixel to local coordinates centred on the screen, with y from -1 to 1 and x
	/// from -ratio to ratio. At 1920x1080 the centre (960,540) gives (0,0), and (1920,540) gives
	/// (1.78,0). z is always -24.
	/// </summary>
	void SetPosition ( GameObject obj , float x , float y)
	{ 
		Vector3 vec;
	    float screen_x = Screen.width;
		float screen_y = Screen.height;
		float screen_ratio = screen_x / screen_y;
		x -= screen_x / 2.0f;
		y -= screen_y / 2.0f;
		vec.x = ( screen_ratio * 2.0f * x ) / screen_x ;
		vec.y = ( 2.0f * y ) / screen_y ;
		vec.z = -24;
		obj.transform.localPosition = vec;
	}
}
