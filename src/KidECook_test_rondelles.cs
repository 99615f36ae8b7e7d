/*
 * Lets the player drag this piece with the pointer and drop it on a target, but only while
 * test_rondelles is set and no other piece is held. Pressing on the collider takes the shared
 * rondelle lock, counts the piece in index_rondelles and lifts it in z. While the button is held,
 * the piece follows the pointer. On release, nr_script decides the target: a hit leaves the piece
 * placed for good, and a miss sends it back to its start and undoes the count.
 */
using UnityEngine;
using MyProject.Common;

public class KidECook_test_rondelles : MonoBehaviour {
	
	public Camera	 	m_ViewCamera;					// the view **displaying** the view hosting this controller (not necessarily the hosting view itself)
	public RaycastHit 	hitInfo;						// structure filled with the hit info
	public Ray 			ray;							// the ray resulting from a click on the screen or on the view not the view itself
	
	public GameObject objthis;
	/// <summary>
	/// -1 while the piece is free, 1 while it is held.
	/// </summary>
	public int mypick;
	/// <summary>
	/// Start position, used to send back a piece dropped off target.
	/// </summary>
	public Vector3 vec_depart;	
	/// <summary>
	/// Becomes 1 once the piece is placed; after that Update does nothing.
	/// </summary>
	public int pose;
	
	// Use this for initialization
	private void Start() 
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		pose = 0;
		objthis = this.gameObject;
		mypick = -1;
		vec_depart = objthis.transform.localPosition;
	}
	
	// Update is called once per frame
	private void Update() 
	{
		if(pose == 1)
		{
			return;
		}
		
		if(KidECook_globales.test_rondelles == 0)
		{
			return;
		}
	
		if(mypick == -1)
		{	
			if(Input.GetMouseButtonDown(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if(this.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f))
				{	
					// Only one piece may be held at a time; every drop branch resets the shared
					// rondelle lock to 0.
					if(KidECook_globales.rondelle == 1)
					{
						return;
					}
					
					KidECook_globales.index_rondelles++;
					mypick = 1;
					
					KidECook_globales.rondelle = 1;
					
					Vector3 vec = objthis.transform.localPosition;
					// Each newly taken piece is placed a little further along z than the previous
					// one: with index_rondelles at 3 it goes to -2.84.
					vec.z = -2.6f - (KidECook_globales.index_rondelles * 0.08f);
					objthis.transform.localPosition = vec;
					SetPosition(objthis, Input.mousePosition.x, Input.mousePosition.y);
					KidECook_tools.Play_sfx("sfx_get");
				}
			}
		}
		else
		{
			// Releasing the button ends the drag; until then the else branch below moves the piece
			// with the pointer every frame.
			if(Input.GetMouseButtonUp(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);	
				{
					if(mypick != -1)
					{
						
						Vector3 pp;
						
						// Each script number tests a different visible target through
						// Test_Collision_visible. On a hit the piece stays placed and
						// nb_rondelles_in_plate grows. On a miss it snaps back to vec_depart, the
						// lock and the z counter are undone, and a refusal sound plays.
						switch(KidECook_globales.nr_script)
						{	
							case	0:
								// In this case a placed piece stays where it was dropped, with no
								// slot position applied.
								if(KidECook_tools.Test_Collision_visible("plate") == 1)
								{
									mypick = -1;
									KidECook_globales.nb_rondelles_in_plate++;
									KidECook_globales.rondelle = 0;
									pose = 1;								
								}
								else
								{
									mypick = -1;
									objthis.transform.localPosition = vec_depart;
									KidECook_globales.rondelle = 0;
									KidECook_globales.index_rondelles--;
									KidECook_tools.Play_sfx("sfx_locked");
								}
								break;
							
							case	2:// flan pate
								if(KidECook_tools.Test_Collision_visible("confiture") == 1)
								{
									mypick = -1;
									// posrondelles_in holds x, y, z triples; this case uses slot
									// nb_rondelles_in_plate, so with 2 pieces placed it reads
									// entries 6, 7 and 8, while the other cases use the next slot
									// and read 9, 10 and 11.
									pp.x = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate) * 3];
									pp.y = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate) * 3 + 1];
									pp.z = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate) * 3 + 2];
									objthis.transform.localPosition = pp;
									KidECook_globales.nb_rondelles_in_plate++;
									KidECook_globales.rondelle = 0;
									pose = 1;
								}
								else
								{
									mypick = -1;
									objthis.transform.localPosition = vec_depart;
									KidECook_globales.rondelle = 0;
									KidECook_globales.index_rondelles--;
									KidECook_tools.Play_sfx("sfx_locked");	
								}
								break;
							
							case	4:// beurré
								if(KidECook_tools.Test_Collision_visible("confiture") == 1)
								{
									mypick = -1;
									KidECook_tools.Play_sfx("sfx_butter");
									pp.x = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate + 1) * 3];
									pp.y = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate + 1) * 3 + 1];
									pp.z = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate + 1) * 3 + 2];
									objthis.transform.localPosition = pp;
									KidECook_globales.nb_rondelles_in_plate++;
									KidECook_globales.rondelle = 0;
									pose = 1;
								}
								else
								{
									mypick = -1;
									objthis.transform.localPosition = vec_depart;
									KidECook_globales.rondelle = 0;
									KidECook_globales.index_rondelles--;
									KidECook_tools.Play_sfx("sfx_locked");									
								}
								break;
							
							case	6:
								if(KidECook_tools.Test_Collision_visible("confiture") == 1)
								{
									mypick = -1;
									pp.x = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3];
									pp.y = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3 + 1];
									pp.z = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3 + 2];
									objthis.transform.localPosition = pp;
									KidECook_globales.nb_rondelles_in_plate++;
									KidECook_globales.rondelle = 0;
									pose = 1;
								}
								else
								{
									mypick = -1;
									objthis.transform.localPosition = vec_depart;
									KidECook_globales.rondelle = 0;
									KidECook_globales.index_rondelles--;
									KidECook_tools.Play_sfx("sfx_locked");
								}
								break;
							
							// placefruits decides target and placement: at 0 the piece goes to the
							// next slot on "confiture"; otherwise it must hit "saladier_tarte",
							// keeps its dropped x and y, and takes only the slot's z lowered by 2.
							case	12:// tarte aux fruits					
								string colli_object;
								if(KidECook_globales.placefruits == 0)
								{	
									colli_object = "confiture";
								}
								else
								{
									colli_object = "saladier_tarte";	
								}
								if(KidECook_tools.Test_Collision_visible(colli_object) == 1)
								{
									mypick = -1;
									
									if(KidECook_globales.placefruits == 0)
									{	
										pp.x = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3];
										pp.y = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3 + 1];
										pp.z = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3 + 2];
									}
									else
									{
										pp = objthis.transform.localPosition;
										pp.z = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3 + 2];
										pp.z -= 2.0f;
									}
									objthis.transform.localPosition = pp;
									KidECook_globales.nb_rondelles_in_plate++;
									KidECook_globales.rondelle = 0;
									pose = 1;
								}
								else
								{
									mypick = -1;
									objthis.transform.localPosition = vec_depart;
									KidECook_globales.rondelle = 0;
									KidECook_globales.index_rondelles--;
									KidECook_tools.Play_sfx("sfx_locked");	
								}
								break;
							
							default:
								if(KidECook_tools.Test_Collision_visible("confiture") == 1)
								{
									mypick = -1;
									pp.x = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3];
									pp.y = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3 + 1];
									pp.z = KidECook_tools.posrondelles_in[(KidECook_globales.nb_rondelles_in_plate+1) * 3 + 2];
									objthis.transform.localPosition = pp;
									KidECook_globales.nb_rondelles_in_plate++;
									KidECook_globales.rondelle = 0;
									pose = 1;
								}
								else
								{
									mypick = -1;
									objthis.transform.localPosition = vec_depart;
									KidECook_globales.rondelle = 0;
									KidECook_globales.index_rondelles--;
									KidECook_tools.Play_sfx("sfx_locked");
								}
								break;
						}
					}
				}
			}
			else
			{
				// Keeps the piece under the pointer while the button is held.
				SetPosition(objthis, Input.mousePosition.x, Input.mousePosition.y);
			}
		}
	}
		
	/// <summary>
	/// Maps pointer pixels to local x in [-aspect, aspect] and y in [-1, 1] and keeps z; on a
	/// 1920x1080 screen, the point (1440, 810) becomes x 0.889, y 0.5.
	/// </summary>
	private void SetPosition(GameObject obj, float x, float y)
	{
		Vector3 vec = obj.transform.localPosition;
		
		float w = Screen.width;
		float h = Screen.height;
		float aspect = w / h;
		
		// shift values from (0->Width | 0->Height) to (-Width/2 -> +Width/2) , (-Height/2 -> Height/2)
		x -= (w / 2.0f);
		y -= (h / 2.0f);
		
		vec.x = aspect * 2.0f * x / w;
		vec.y = 2.0f * y / h;
		
		obj.transform.localPosition = vec;	
	}
}
