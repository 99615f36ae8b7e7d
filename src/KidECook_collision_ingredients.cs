/*
 * Handles dragging, pouring and dropping one ingredient in the kitchen scene. If nothing is held,
 * a click on this object's collider shows its "_doigt" sprite on the shared "pick" object, records
 * this object as the held one in KidECook_globales, and closes an open fridge or cupboard. The
 * pick sprite then follows the pointer. On release, the stored name decides the outcome: wanted
 * pour-type ingredients enter a release state where SetPosition tilts the sprite and emits
 * particles; "vanille" and "chocolat" must land on "collision_plaque"; any other name must land on
 * "collision_desserte". A wrong item is parked at (2, 2) with the locked sound.
 */
using UnityEngine;
using MyProject.Common;

 
public class KidECook_collision_ingredients : MonoBehaviour
{
	public		Camera m_ViewCamera;
	public		RaycastHit hitInfo;
	public		Ray ray;
	/// <summary>
	/// This is static, so one value is shared by every ingredient instance: -1 means nothing is
	/// held and 1 means an item is held. Every Start resets it to -1.
	/// </summary>
	public static int 		mypick ;
	/// <summary>
	/// The single "pick" object stands in for the held item. Every instance moves this object
	/// rather than itself.
	/// </summary>
	public		GameObject	 	objpick;
	public		GameObject 		objthis ;
	public		string 			name ;
	public		int				id;
	
	public		Vector3 		vec;

	// Use this for initialization
	void Start ()
	{		
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		// It is found by name once at start, so all instances refer to the same object.
		objpick = GameObject.Find("pick");
		
		objthis = this.gameObject;
		name = objthis.name;
		// This id is compared with id_voulu to decide whether this ingredient is the one currently
		// wanted.
		id=KidECook_tools.getID(name);
		mypick=-1;
	}
	
	// Update is called once per frame
	void Update ()	
	{
		// Input is ignored while picking is stopped or when the active object type is not an
		// ingredient.
		if (KidECook_globales.stop_pick==1)
			return;		
		if (KidECook_globales.type_objet!=Constants.INGREDIENT)
			return;
			
		// Only the instance whose id is the wanted one runs this check. During a release state, a
		// click over "pick" clears relache. Any click on that frame then returns, so it cannot
		// also start a new pick.
		if (KidECook_globales.relache == 1)
			if (id==KidECook_globales.id_voulu)
				if (Input.GetMouseButtonDown(0))
				{
					if (KidECook_tools.Test_Collision("pick")==1)
					{
						KidECook_globales.relache=0;
					}
					return;
				}

		
		if (mypick == -1)
		{
			// A pick needs a click while objet_saisi is 0, and no fridge slide may be running
			// (move 1).
			if (Input.GetMouseButtonDown(0))
			if (KidECook_globales.objet_saisi == 0)
			{
				if (KidECook_globales.move== 1)
					return;
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (objthis.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
				{
					// Because mypick is static, every instance now sees a held item. obj_saisi is
					// what lets only this instance's SetPosition act.
					KidECook_globales.obj_saisi=objthis;
					mypick=1;				
					// The tilt restarts from zero on every pick, so each pour begins upright.
					KidECook_globales.rotate = new Vector3(0,0,0);
					KidECook_globales.relache=0;
					Quaternion myrot = Quaternion.Euler(KidECook_globales.rotate);
					GameObject obj = GameObject.Find("pick");
					obj.transform.localRotation = myrot;	
					
												
					tk2dSprite td;
					td = objpick.GetComponent<tk2dSprite>();						
					// The pick object shows the sprite named after this object with "_doigt"
					// appended, for example "sucre_doigt".
					td.SetSprite(name +"_doigt");
					KidECook_globales.name = name ;
					KidECook_globales.id_objet=KidECook_tools.getID(name);
					KidECook_tools.Play_sfx("sfx_get");
					
					// For every listed name except "sel", picking the wanted item calls
					// Update_script_plus. "sel" and unlisted names do not.
					switch (KidECook_globales.name)
					{
					case "lait":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_tools.Update_script_plus();
						}
						break;
					case "sucre":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_tools.Update_script_plus();
						}
						break;
					case "semoule":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_tools.Update_script_plus();
						}
						break;
					case "sel":
						break;
					case "riz":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_tools.Update_script_plus();
						}
						break;
					case "jus_orange":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_tools.Update_script_plus();
						}
						break;
					case "eau":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_tools.Update_script_plus();
						}
						break;
					case "farine":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_tools.Update_script_plus();
						}
						break;
					default:
						break;
					}
					
					// The previous clone in the str_ingredient entry is destroyed and replaced by
					// a clone of the pick sprite as it now looks, along with the held name.
					Destroy(KidECook_globales.str[KidECook_globales.str_ingredient].obj);
					KidECook_globales.str[KidECook_globales.str_ingredient].obj = KidECook_tools.Clone_obj(objpick);
					KidECook_globales.str[KidECook_globales.str_ingredient].Name = KidECook_globales.name;
					// objet_saisi 1 blocks further picks until a release branch below sets it back
					// to 0.
					KidECook_globales.objet_saisi=1;
					
					// Taking an item closes an open fridge or cupboard with the same slides and
					// sounds as the close buttons. Only the fridge slide sets move.
					if (KidECook_globales.state_frigo == 1)
					{
						KidECook_globales.move = 1;
						StartCoroutine(KidECook_tools.MoveSpriteXY("frigo", -2.57f, 0.5f, 6f, true, false));
						KidECook_globales.state_frigo = 0;
						KidECook_tools.Play_sfx("sfx_refrigerator");
						
					}
					if (KidECook_globales.state_placard == 1)
					{
						StartCoroutine(KidECook_tools.MoveSpriteXY("placard", -1.17f, 1.54f, 3f, true, false));
						KidECook_globales.state_placard = 0;
						KidECook_tools.Play_sfx("sfx_cupboard");
						
					}

					
				}
			}
		}
		else
		{
			// Each frame the button stays down, the branch at the end moves the pick sprite to the
			// pointer through SetPosition.
			if (Input.GetMouseButtonUp(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypick!=-1)
				{
					// The outcome depends on the name stored at pick time in
					// KidECook_globales.name, not on this instance's own name.
					switch (KidECook_globales.name)
					{
					case "lait":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							// For a wanted pour-type ingredient, release only sets relache to 1.
							// mypick and objet_saisi both stay 1, so the sprite stops following
							// the pointer but keeps tilting. When a later click clears relache,
							// the sprite follows the pointer again.
							KidECook_globales.relache=1;
						}
						else
						{
							// A wrong item is parked at x 2, y 2, freed for the next pick and
							// signalled with the locked sound. Every failing branch below repeats
							// these same steps.
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "sucre":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_globales.relache=1;
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "semoule":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_globales.relache=1;
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "sel":
						// "sel" can enter the pour state if wanted, even though picking it never
						// calls Update_script_plus.
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_globales.relache=1;
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "riz":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_globales.relache=1;
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "jus_orange":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_globales.relache=1;
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "eau":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_globales.relache=1;
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "farine":
						if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
						{	
							KidECook_globales.relache=1;
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "vanille":
						// "vanille" and "chocolat" skip the pour state. They must be released over
						// "collision_plaque" while wanted; the branch then plays their sound, sets
						// flag_routines and phase to 1, parks the pick sprite and frees it at
						// once.
						if ((KidECook_tools.Test_Collision("collision_plaque")== 1)&&(KidECook_globales.id_objet==KidECook_globales.id_voulu))
						{
							KidECook_tools.Play_sfx("sfx_vanilla");
							KidECook_globales.flag_routines =1;
							KidECook_globales.phase = 1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							mypick=-1;
							KidECook_globales.objet_saisi=0;
							
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					case "chocolat":
						if ((KidECook_tools.Test_Collision("collision_plaque")== 1)&&(KidECook_globales.id_objet==KidECook_globales.id_voulu))
						{
							KidECook_tools.Play_sfx("sfx_chocolate");
							KidECook_globales.flag_routines =1;
							KidECook_globales.phase = 1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							mypick=-1;
							KidECook_globales.objet_saisi=0;
							// "chocolat" also moves "chocolat_casserole1" to local (-0.165,
							// -0.485) and makes it visible.
							GameObject chocolat = GameObject.Find("chocolat_casserole1");
							vec = chocolat.transform.localPosition;
							vec.x = -0.165f;
							vec.y = -0.485f;
							chocolat.transform.localPosition = vec ;
							KidECook_Helper.SetVisible(chocolat,true );
							
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}
						break;
					default:
						// Any other name must be dropped on "collision_desserte". A wanted item is
						// placed by Pose_sur_desserte at (0.2, 0.16, -16), taken from the pick
						// sprite's position with those values replaced, and the pick sprite is
						// then parked.
						if (KidECook_tools.Test_Collision("collision_desserte")== 1)
						{
							if (KidECook_globales.id_objet!=KidECook_globales.id_voulu)
							{
								mypick=-1;
								Vector3 vec = objpick.transform.localPosition;
								vec.x = 2;
								vec.y = 2;
								objpick.transform.localPosition = vec;
								KidECook_globales.objet_saisi=0;
								KidECook_tools.Play_sfx("sfx_locked");
							}
							else
							{
								mypick=-1;
								KidECook_globales.objet_saisi=0;
								Vector3 vec = objpick.transform.localPosition;
								vec.z = -16;
								vec.x = 0.2f;
								vec.y = 0.16f;
								if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
								{	
									// When the wanted id is 2, no success sound plays, but the
									// item is still placed.
									if (KidECook_globales.id_voulu!=2)
									{
										KidECook_tools.Play_sfx("sfx_action_ok");
									}
									KidECook_tools.Pose_sur_desserte(vec);
								}
								vec = objpick.transform.localPosition;
								vec.x = 2;
								vec.y = 2;
								objpick.transform.localPosition = vec;
							}
						}
						else
						{
							mypick=-1;
							Vector3 vec = objpick.transform.localPosition;
							vec.x = 2;
							vec.y = 2;
							objpick.transform.localPosition = vec;
							KidECook_globales.objet_saisi=0;
							KidECook_tools.Play_sfx("sfx_locked");
						}	
						
						break;
					}
				}
			}
			else
				SetPosition(objpick,Input.mousePosition.x,Input.mousePosition.y);
		}
	}



	/// <summary>
	/// Only the instance recorded as obj_saisi acts here. While relache is 0, the pick follows the
	/// pointer at z -30, using the same centred mapping as the crepe drag. If the held item is
	/// wanted and has one of the pour-type names, it also tilts.
	/// </summary>
	void SetPosition(GameObject obj,float x,float y)
	{
		GameObject obj2;

		Vector3 vec;
		float sw;
		float sh;
		float spect;
		// ajv scales the tilt to frame time. At 60 fps it is 1, so the sprite turns 4 degrees per
		// frame; at 30 fps it is 2, giving 8 degrees.
		float ajv =  Time.deltaTime * 60.0f;
		
		
		if (objthis != KidECook_globales.obj_saisi)
			return;
		
		//pick objet
		if (KidECook_globales.relache==0)
		{
			sw = Screen.width;
			sh = Screen.height;
			spect = sw/sh;
			x -= sw/2;
			y -= sh/2;
			
			vec.x = (spect*2*x)/sw;
			vec.y = (2*y)/sh;
			vec.z = -30;
			
			obj.transform.localPosition = vec;
		}
		
		if (KidECook_globales.id_objet==KidECook_globales.id_voulu)
		{
			switch (name)
			{
			case "lait":
				obj2 = GameObject.Find("pick");
				// The tilt goes from 0 down to -130 degrees, which takes about 33 frames at 60
				// fps. Any overshoot is clamped to exactly -130 so the equality checks match, and
				// phase becomes 2 on that frame.
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -=  4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				// Particles are made on every frame once the tilt is complete, including the frame
				// where the clamp happened.
				if (KidECook_globales.rotate.z == -130)
				{
					KidECook_tools.Make_particules("p_lait","s_lait");			
				}
				
				
				break;
			case "sucre":
				obj2 = GameObject.Find("pick");
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -= 4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				if (KidECook_globales.rotate.z == -130)
				{
					KidECook_tools.Make_particules("p_sucre","s_sucre");
				}
				
				
				break;
			case "semoule":
				obj2 = GameObject.Find("pick");
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -= 4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				if (KidECook_globales.rotate.z == -130)
				{
					// Some names reuse another's particle pair: "semoule" and "farine" use
					// "s_lait", "riz" uses the "sel" pair, and "jus_orange" uses the "eau" pair.
					KidECook_tools.Make_particules("p_semoule","s_lait");
				}		
				break;
			case "sel":
				obj2 = GameObject.Find("pick");
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -= 4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				if (KidECook_globales.rotate.z == -130)
				{
					KidECook_tools.Make_particules("p_sel","s_sucre");
				}
				
				break;
			case "riz":
				obj2 = GameObject.Find("pick");
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -= 4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				if (KidECook_globales.rotate.z == -130)
				{
					KidECook_tools.Make_particules("p_sel","s_sucre");
				}
				
				break;
			case "jus_orange":
				obj2 = GameObject.Find("pick");
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -= 4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}					
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				if (KidECook_globales.rotate.z == -130)
				{
					KidECook_tools.Make_particules("p_eau","s_eau");
				}
				
				break;
			case "eau":
				obj2 = GameObject.Find("pick");
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -= 4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				if (KidECook_globales.rotate.z == -130)
				{
					KidECook_tools.Make_particules("p_eau","s_eau");
				}
				
				break;
			case "farine":
				obj2 = GameObject.Find("pick");
				if (KidECook_globales.rotate.z != -130)
				{
					KidECook_globales.rotate.z -= 4*ajv ;
					if (KidECook_globales.rotate.z <= -130)
					{
						KidECook_globales.rotate.z = -130 ;
						KidECook_globales.phase = 2;
					}
					obj2.transform.localRotation = Quaternion.Euler(KidECook_globales.rotate);	
				}
				if (KidECook_globales.rotate.z == -130)
				{
					KidECook_tools.Make_particules("p_farine","s_lait");
				}
				
				break;
			// "vanille", "chocolat" and any unlisted name never tilt.
			default:
				break;
			}
		}
	}
}
