/*
 * Drives the same sideways spatula drag as on the serving cart, here over the hotplates, with its
 * own x limits and height. Each counted stroke raises nb_move, makes bubbles and then drives
 * recipe-specific effects. While fraises is 1, the strawberry sprite fades out. While tablette is
 * 1, the chocolate sprite fades and the saucepan level rises at set stroke counts.
 */
using UnityEngine;

using MyProject.Common;

public class KidECook_spatule_plaques : MonoBehaviour
{

	//pour le drag drop
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	/// <summary>
	/// Static, so one pick state is shared by every instance of this script.
	/// </summary>
	public static int mypick;

	public GameObject objthis;
	
	public Vector3 vec;
	public Vector3 vec_depart;
	
	
	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		mypick = -1;
      	objthis = gameObject;
	}
  
	
	void Update()
	{
		if( KidECook_globales.melange == 0)
			return;
		if( KidECook_globales.spatule_plaques == 1)
			return;
		if( KidECook_globales.batteur == 1)
			return;
		
		if ( mypick == -1)
		{  
		   if( Input.GetMouseButtonDown ( 0 ))
		   {
		      ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
		      if( GetComponent<Collider>().Raycast( ray , out hitInfo, 100000000))
			  {
		      	mypick = 1;	
				vec_depart = objthis.transform.localPosition;
				SetPosition(objthis, Input.mousePosition.x, Input.mousePosition.y);
			  }
		   }
		}
		else
		{
		   if( Input.GetMouseButtonUp ( 0 ))
		   {
		      	mypick = -1;
			   
		   }
		   else
		   {
		   	  SetPosition(objthis , Input.mousePosition.x, Input.mousePosition.y);
		   }
		}
	}    
	
	void SetPosition ( GameObject obj , float x , float y)
	{ 
	    Vector3 vec = obj.transform.localPosition;

	    float screen_x = Screen.width;
		float screen_y = Screen.height;
		
		float screen_ratio = screen_x / screen_y;

			
		
		x -= screen_x / 2.0f;
		y -= screen_y / 2.0f;

	
        vec.x = ( screen_ratio * 2.0f * x ) / screen_x ;

		
		if( vec.x > 0.26f)
			vec.x = 0.26f;
		// The left limit here is wider than the right one, unlike the cart spatula.
		if( vec.x < -0.31f)
			vec.x = -0.31f;
		
		vec.y = -0.3f;

		// vec_depart is recorded at pick-up in Update, so a first jump of more than 0.1 toward the
		// cursor already counts as a stroke.
		if( vec_depart.x - vec.x > 0.1f || vec.x - vec_depart.x > 0.1f )
		{
			
			KidECook_globales.nb_move++;
					
			vec_depart.x = vec.x;
			KidECook_tools.Make_bulles();
			
			//--------------------------
			// les gestions en fonction de la recette en cours
			//--------------------------						
			
			if( KidECook_globales.fraises == 1)
			{
				Gere_disparitions_fraises();
			}
			
			if( KidECook_globales.tablette == 1)
			{
				Gere_disparitions_chocolats();
			}
			
		}
		
		obj.transform.localPosition = vec;	 	 
	}
	
	//------------------------------------
	// les gestions en fonction de la recette en cours
	//------------------------------------	

	private void Gere_disparitions_fraises()
	{
			// Each call lowers the alpha of fraise_casserole1 by 0.02 and copies it to every
			// child, so fading from full opacity takes about 50 strokes. The clamp lands alpha on
			// exactly 0, so the equality test below is met despite float steps. Every child must
			// carry a tk2dSprite.
			GameObject obj = GameObject.Find("fraise_casserole1");

			Vector3 vec;
			
		
			tk2dSprite sprite = obj.GetComponent<tk2dSprite>();
			tk2dSprite fils;
			
			Color color = sprite.color;
			color.a -= 0.02f;
			if( color.a < 0)
				color.a = 0;
			sprite.color = color;
			
			foreach (Transform t in obj.transform)
            {
				fils = t.gameObject.GetComponent<tk2dSprite>();
				Color color2 = fils.color;
				color2.a = color.a;
				fils.color = color2;
			}
			

			// Once fully faded, the sprite is hidden and fraises is cleared, which stops further
			// calls. Alpha is reset to 1 on parent and children, and the sprite is moved to
			// (-2,-2), so it is opaque if shown again.
			if( color.a == 0)
			{
				KidECook_Helper.SetVisible(obj , false);
				KidECook_globales.fraises = 0;
				
				color.a = 1.0f;
				sprite.color = color;
				foreach (Transform t in obj.transform)
            	{
					fils = t.gameObject.GetComponent<tk2dSprite>();
					Color color2 = fils.color;
					color2.a = color.a;
					fils.color = color2;
				}
				
				vec = obj.transform.localPosition;
				vec.x = -2.0f;
				vec.y = -2.0f;
				obj.transform.localPosition = vec;
			}
	}
	
	/// <summary>
	/// Applies the same per-stroke fade to chocolat_casserole1, plus the saucepan fill. Stroke 60
	/// shows casserole_contenu_top at level 1, and stroke 90 sets level 2 and clears tablette,
	/// which stops these calls.
	/// </summary>
	private void Gere_disparitions_chocolats()
	{
			GameObject obj = GameObject.Find("chocolat_casserole1");
			
			GameObject obj2;
			
			Vector3 vec;
			
		
			tk2dSprite sprite = obj.GetComponent<tk2dSprite>();
			tk2dSprite fils;
			
			Color color = sprite.color;
			color.a -= 0.02f;
			if( color.a < 0)
				color.a = 0;
			sprite.color = color;
			
			foreach (Transform t in obj.transform)
            {
				fils = t.gameObject.GetComponent<tk2dSprite>();
				Color color2 = fils.color;
				color2.a = color.a;
				fils.color = color2;
			}

			// The exact equality tests rely on nb_move rising by one per stroke while tablette
			// stays 1.
			if( KidECook_globales.nb_move == (60))
			{
				obj2 = GameObject.Find("casserole_contenu_top");
				KidECook_Helper.SetVisible(obj2 , true);
				
				KidECook_globales.index_casserole = 1;
				KidECook_tools.Update_niveau_casserole();
			}
			
			if( KidECook_globales.nb_move == (90))
			{
				KidECook_globales.index_casserole = 2;
				KidECook_tools.Update_niveau_casserole();
						
				KidECook_globales.tablette = 0;
			}
			
			
			// Unlike the strawberry fade, hiding here does not clear tablette. With alpha back at
			// 1, later strokes fade the hidden sprite again until stroke 90.
			if( color.a == 0)
			{
				KidECook_Helper.SetVisible(obj , false);
				
				
				color.a = 1.0f;
				sprite.color = color;
				foreach (Transform t in obj.transform)
            	{
					fils = t.gameObject.GetComponent<tk2dSprite>();
					Color color2 = fils.color;
					color2.a = color.a;
					fils.color = color2;
				}
				
				vec = obj.transform.localPosition;
				vec.x = -2.0f;
				vec.y = -2.0f;
				obj.transform.localPosition = vec;
			}
	}
}
