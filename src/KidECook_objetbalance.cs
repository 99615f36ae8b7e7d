/*
 * Drag and drop for an item on a weighing scale. Pressing on this item while
 * Test_Collision(sbalance) returns 1 and no other pick is active picks it up. The shared drag
 * sprite pickitems[balance] then follows the cursor, and Poids_en_moins takes the item's weight
 * off. Releasing while the same test passes either lays a fresh shadowless copy in a free target
 * slot or, when no slot is free, only restores the weight. Releasing anywhere else drops the item.
 * The globals pick, nb_fruits, fruits and balance are shared by every item with this script, so
 * only one drag runs at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ES3Types;
using LitJson;
using MyProject.Common2;

public class KidECook_objetbalance : MonoBehaviour {
	/// Store who was hit
	public Camera m_ViewCamera;
	/// <summary>
	/// Holds -1 while this item is not being dragged and 1 during a drag. It decides which half of
	/// Update runs.
	/// </summary>
	private long mypickup;
	public int id;

	// Use this for initialization
	void Start () {	
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera>();
		mypickup = -1;	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hitInfo;
		Ray ray;	
		GameObject caba;
		GameObject newfruits;
		GameObject thisobj = gameObject;
		Vector3 vec;
		Vector3 scale = new Vector3 (0, 0, 0);
		Vector3 pos;
		int targetid;
		// on touche
		if (mypickup == -1) {
			if (Input.GetMouseButtonDown (0)) {
				ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				if (GetComponent<Collider> ().Raycast (ray, out hitInfo, (float)1e8)) {
					if (KidECook_tools2.Test_Collision (KidECook_globales2.sbalance) == 1) {
						// pick is shared, so pressing a second item during a drag is ignored.
						if (KidECook_globales2.pick == 1)
							return;
						KidECook_globales2.pick = 1;
						KidECook_globales2.nb_fruits--;
						// The slot is freed and this object hidden only when fewer than 8 items
						// remain after the decrement. Otherwise it stays where it is while the
						// drag sprite follows the cursor.
						if (KidECook_globales2.nb_fruits < 8) {
							targetid = thisobj.GetComponent<KidECook_objetbalance> ().id;
							KidECook_tools2.ClearTarget (targetid);
							KidECook_globales2.fruits--;                                               
							KidECook_Helper.SetVisible (thisobj, false);
						}
						if (KidECook_globales2.fruits < 0) {
							caba = GameObject.Find ("caba");
							KidECook_Helper.SetVisible (caba, false);
						}
						mypickup = 1;
						// The drag sprite is one shared object per balance index, shown here and
						// hidden again on release.
						KidECook_globales2.pickitems [KidECook_globales2.balance].SetActive (true);
						SetPositionOfPickup (KidECook_globales2.balance, Input.mousePosition.x, Input.mousePosition.y);	
						KidECook_tools2.Poids_en_moins(KidECook_globales2.balance);
					}
				}
			}
		} else {
			// Until the button is released, the else branch below keeps the drag sprite under the
			// cursor every frame.
			if (Input.GetMouseButtonUp (0)) {
				ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);					
				if (mypickup != -1) {
					if (KidECook_tools2.Test_Collision (KidECook_globales2.sbalance) == 1) {
						KidECook_tools2.Play_sfx ("sfx_go_scale");
						KidECook_globales2.nb_fruits++;
						if (KidECook_globales2.fruits < 8) {
							KidECook_globales2.fruits++;
							targetid = KidECook_tools2.GetTarget ();
							// Destroy takes effect after this frame, so the lines below still run.
							Destroy (thisobj);							
							// targetbalance holds five floats per slot: x at offset 0, y at 1,
							// uniform scale at 2 and z rotation at 3. For example, slot 2 reads
							// indices 10 to 13.
							scale.x = KidECook_tools2.targetbalance [(targetid * 5) + 2];
							scale.y = scale.x;
							scale.z = 0f;
							vec.x = 0f;
							vec.y = 0f;
							vec.z = KidECook_tools2.targetbalance [(targetid * 5) + 3];          
							Quaternion quaternion = Quaternion.Euler (vec);
							pos.x = KidECook_tools2.targetbalance [targetid * 5];
							pos.y = KidECook_tools2.targetbalance [(targetid * 5) + 1];
							newfruits = GameObject.Instantiate (KidECook_globales2.pickitems_sansombre [KidECook_globales2.balance]);
							newfruits.GetComponent<KidECook_objetbalance> ().id = targetid;
							pos.z = -14f;					
							newfruits.transform.localPosition = pos;
							newfruits.transform.localScale = scale;
							newfruits.transform.localRotation = quaternion;
							newfruits.name = "fruits_" + targetid;
							KidECook_globales2.pickitems [KidECook_globales2.balance].SetActive (false);
							KidECook_tools2.Poids_en_plus (KidECook_globales2.balance);
							mypickup = -1;
						} else {
							KidECook_globales2.pickitems [KidECook_globales2.balance].SetActive (false);
							KidECook_tools2.Poids_en_plus (KidECook_globales2.balance);
							mypickup = -1;
						}
					} else {
						KidECook_globales2.pickitems [KidECook_globales2.balance].SetActive (false);
						KidECook_tools2.Play_sfx ("sfx_drop_object");
						mypickup = -1;
						if (KidECook_globales2.nb_fruits < 8) {
							Destroy (thisobj);
						}
					}
					// A negative fruits count clears balance to -1 once the drag ends.
					if (KidECook_globales2.fruits < 0)
						KidECook_globales2.balance = -1;
					KidECook_globales2.pick = 0;
				}
			}else {
				SetPositionOfPickup(KidECook_globales2.balance, Input.mousePosition.x, Input.mousePosition.y);
			}
		}
	}

	/// <summary>
	/// Maps screen pixels to a centred local frame where y spans -1 to 1 and x spans -aspect to
	/// aspect. On a 1920x1080 screen, a cursor at (1440, 540) gives x ≈ 1.78*2*480/1920 ≈ 0.89 and
	/// y = 0, at depth -6.1.
	/// </summary>
	private void SetPositionOfPickup(long id, float x,float y){
		float w = Screen.width;
		float h = Screen.height;
		float aspect = w / h;
		x = x - (w /2);
		y = y - (h /2);
		Vector3 v3 = new Vector3();
		v3.x = (aspect*2*x)/w;
		v3.y = (2*y)/h;
		v3.z = -6.1f;			
		KidECook_globales2.pickitems [id].transform.localPosition = v3;
		
	}
		
	/// <summary>
	/// Fades the bubble sprite in by 0.08 alpha every 0.03 s, with the text in black at the same
	/// alpha. Starting from 0 it reaches 1 after 13 steps, about 0.39 s. It then waits time seconds
	/// when time is non-zero and starts Bulle_off.
	/// </summary>
	private System.Collections.IEnumerator Bulle_on (string texte, int time = 0) {
		GameObject obj = GameObject.Find ("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color color = sprt.color;
		GameObject objt = GameObject.Find ("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		Color colort = color;
		colort.r = 0f;
		colort.g = 0f;
		colort.b = 0f;
		float target = 1f;	//color.a
		objt.GetComponent<tk2dTextMesh>().text = texte;
		objt.GetComponent<tk2dTextMesh>().Commit ();
		// Each step clamps to the target, so this exact comparison is what ends the loop.
		while (color.a != target) {
			if (color.a > target) {
				color.a -= 0.08f;
				if (color.a < target) {
					color.a = target;
				}
			} else {
				color.a += 0.08f;
				if (color.a > target) {
					color.a = target;
				}
			}
			sprt.color = color;
			colort.a = color.a;
			textmesh.color = colort;
			textmesh.Commit ();			
			yield return new WaitForSeconds (0.03f);
		}
		if (time != 0) {
			yield return new WaitForSeconds ((float)time);
		}
		StartCoroutine(Bulle_off ());
	}

	/// <summary>
	/// Fades the bubble and its text out at half the fade-in rate, then clears test_monnaie.
	/// </summary>
	private System.Collections.IEnumerator Bulle_off () {
		GameObject obj = GameObject.Find ("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color color = sprt.color;
		GameObject objt = GameObject.Find ("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		Color colort = color;
		colort.r = 0f;
		colort.g = 0f;
		colort.b = 0f;
		float target = 0f;	//color.a
		while (color.a != target) {
			if (color.a > target) {
				color.a -= 0.04f;
				if (color.a < target) {
					color.a = target;
				}
			} else {
				color.a += 0.04f;
				if (color.a > target) {
					color.a = target;
				}
			}
			sprt.color = color;
			colort.a = color.a;
			textmesh.color = colort;
			textmesh.Commit ();			
			yield return new WaitForSeconds (0.03f);
		}
		KidECook_globales2.test_monnaie = 0;
	}

}
