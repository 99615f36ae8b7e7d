/*
 * Each frame this shows and rocks the "caba" object about its z axis, or hides it when the shared
 * fruits count is negative. A click on this object's own collider clears the fruit sent by the
 * previous click. It then takes every object named fruits_0 to fruits_9, renames it, lays it out
 * and starts a KidECook_tools2.MoveSpriteXY coroutine for it. The click path reads the shared
 * Mode_Game, fl_payer, Flags, state_game and balance, and writes id, fruits, nb_fruits, balance
 * and panier before calling the helpers that clear the scale and place "payer".
 */
using UnityEngine;
using LitJson;

public class KidECook_dedans : MonoBehaviour
{
	/// <summary>
	/// Euler angles for the rocking of "caba"; only z ever changes, in steps of 1.5 degrees.
	/// </summary>
	public Vector3 vect;
	public Camera 			m_ViewCamera;
	public RaycastHit 		hitInfo;
	public Ray 				ray;
	public GameObject 		obj_balance;
	public GameObject 		obj_cherche;
	public GameObject obj_toto;
	public GameObject obj_clone;
	/// <summary>
	/// Direction of the rocking: 0 raises vect.z and 1 lowers it. Being static, it is shared by
	/// every instance of this script.
	/// </summary>
	public static int fl = 0;

	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		
		GameObject 	objthis;
		objthis = GameObject.Find("caba");
		KidECook_Helper.SetVisible(objthis, false);

		vect.x = 0.0f;
		vect.y = 0.0f;
		vect.z = 0.0f;

	}
		
	void Update()
	{
		Vector3 	pos3d;
		Vector3 	vect_rot;
		Vector3 	vect_scale;
		Quaternion 	rotation;
		GameObject 	objthis;

		objthis = GameObject.Find("caba");
		// While Mode_Game is 1 or more the script does nothing at all, so "caba" keeps whatever
		// visibility and angle it had.
		if(MyProject.Common2.KidECook_globales2.Mode_Game >= 1)			
			return;
		if(MyProject.Common2.KidECook_globales2.fruits < 0)				// --- rien dans la balance ---
		{	
			KidECook_Helper.SetVisible(objthis, false);
			return;		
		}
		KidECook_Helper.SetVisible(objthis, true);
		// Starting from 0, z climbs 1.5, 3, ... up to 9, where 9 > 8 flips fl to 1. It then falls
		// to -9 and flips back, so the swing runs between -9 and 9 degrees.
		switch(fl)
		{
			case 0:
				vect.z += 1.5f;
				if(vect.z > 8.0f)
					fl = 1;		
			break;

			case 1:
				vect.z -= 1.5f;
				if(vect.z < -8.0f)
					fl = 0;
			break;
		}
		rotation = Quaternion.Euler(vect);
		objthis.transform.localRotation = rotation;
		// These checks come after the rocking, so the object keeps moving while clicks are
		// blocked.
		if(MyProject.Common2.KidECook_globales2.fl_payer == 1)							// --- payer --- 1 -- bloque la touche
			return;	
		if(MyProject.Common2.KidECook_globales2.Flags == 1)						// --- balance is in casserole ---
			return;	
		if(Input.GetMouseButtonDown(0))
		{
	    	ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
	    	if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f))
			{
				float vit;
				vit = 9.0f;
				vect_rot.x = 0.0f;											// --- reset de la rotation ---
				vect_rot.y = 0.0f;	
				vect_rot.z = 0.0f;

				vect_scale = new Vector3(0.6f, 0.6f, 1.0f);

				// Destroy only takes effect at the end of the frame, so without the rename Find
				// would keep returning toto0 and this loop would never end. The rename also frees
				// the toto names for the fruit renamed below. The loop stops at the first missing
				// index.
				long i = 0;
				while(true)
				{
					obj_toto = GameObject.Find("toto"+i);	
					if(obj_toto == null)
						break;
					obj_toto.name = "titi"+i;
					Destroy(obj_toto);	
					i++;		
				}

				KidECook_tools2.Play_sfx("sfx_go_basket");

				// The sound above plays for any state_game. The four cases differ only in the
				// offset added to balance for id (0, 15, 30 or 45); state_game 3 with balance 2
				// gives id 32. Any other state_game stops after the clearing and the sound.
				switch(MyProject.Common2.KidECook_globales2.state_game)
				{
					case 1:
						MyProject.Common2.KidECook_globales2.id = MyProject.Common2.KidECook_globales2.balance;
						i = 0;
						// Slots are scanned 0 to 9 and empty ones are skipped, and vit and the
						// rotation only advance for fruit found. With fruit in slots 0 and 5, the
						// second one gets vit 8.2 and rotation 100.
						while(i < 10)
						{
							obj_balance = GameObject.Find("fruits_"+i);
							if(obj_balance != null)
							{
								// Detached from its parent, so the local position, scale and
								// rotation set next are world values.
								obj_balance.transform.parent = null;
								// Renamed before the coroutine starts, because MoveSpriteXY is
								// handed the name "toto"+i and the next click finds the fruit by
								// that name.
								obj_balance.name = "toto"+i;
								pos3d = obj_balance.transform.localPosition;
								// Each slot gets its own depth: slot 0 sits at -13.05 and slot 3
								// at -13.08.
								pos3d.z = -13.05f - (i/100.0f);
								obj_balance.transform.localPosition = pos3d;

								obj_balance.transform.localScale = vect_scale;

								rotation = Quaternion.Euler(vect_rot);
								obj_balance.transform.localRotation = rotation;
								
								StartCoroutine(KidECook_tools2.MoveSpriteXY("toto"+i, 0.791f, 0.804f, vit, true, false));

								// Each later fruit gets a vit 0.8 lower and a rotation 100
								// degrees further on, so the fruit arrive in a spread pile.
								vit -= 0.8f;
								vect_rot.z += 100.0f;
							}
							i++;
						}
						// balance was copied into id above, so these resets must stay after it.
						// With fruits at -1, the next frame hides "caba".
						MyProject.Common2.KidECook_globales2.fruits = -1;
						MyProject.Common2.KidECook_globales2.nb_fruits = -1;
						MyProject.Common2.KidECook_globales2.balance = -1;
						KidECook_tools2.Clear_target_balance();
						MyProject.Common2.KidECook_globales2.panier = 1;
						KidECook_tools2.Place_objet("payer", -1.435f, -0.073f);
						KidECook_tools2.Ajoute_a_la_liste();
						KidECook_tools2.Clear_poids();
					break;

					case 2:
						MyProject.Common2.KidECook_globales2.id = 15 + MyProject.Common2.KidECook_globales2.balance;

						i = 0;
						while(i < 10)
						{
							obj_balance = GameObject.Find("fruits_"+i);
							if(obj_balance != null)
							{
								obj_balance.transform.parent = null;
								obj_balance.name = "toto"+i;
								pos3d = obj_balance.transform.localPosition;
								pos3d.z = -13.05f - (i/100.0f);
								obj_balance.transform.localPosition = pos3d;

								obj_balance.transform.localScale = vect_scale;

								rotation = Quaternion.Euler(vect_rot);
								obj_balance.transform.localRotation = rotation;
								
								StartCoroutine(KidECook_tools2.MoveSpriteXY("toto"+i, 0.791f, 0.804f, vit, true, false));

								vit -= 0.8f;
								vect_rot.z += 100.0f;
							}
							i++;
						}
						MyProject.Common2.KidECook_globales2.fruits = -1;
						MyProject.Common2.KidECook_globales2.nb_fruits = -1;
						MyProject.Common2.KidECook_globales2.balance = -1;
						KidECook_tools2.Clear_target_balance();
						MyProject.Common2.KidECook_globales2.panier = 1;
						KidECook_tools2.Place_objet("payer", -1.435f, -0.073f);
						KidECook_tools2.Ajoute_a_la_liste();
						KidECook_tools2.Clear_poids();
					break;

					case 3:
						MyProject.Common2.KidECook_globales2.id = 30 + MyProject.Common2.KidECook_globales2.balance;
						i = 0;
						while(i < 10)
						{
							obj_balance = GameObject.Find("fruits_"+i);
							if(obj_balance != null)
							{
								obj_balance.transform.parent = null;
								obj_balance.name = "toto"+i;
								pos3d = obj_balance.transform.localPosition;
								pos3d.z = -13.05f - (i/100.0f);
								obj_balance.transform.localPosition = pos3d;

								obj_balance.transform.localScale = vect_scale;

								rotation = Quaternion.Euler(vect_rot);
								obj_balance.transform.localRotation = rotation;
								
								StartCoroutine(KidECook_tools2.MoveSpriteXY("toto"+i, 0.791f, 0.804f, vit, true, false));

								vit -= 0.8f;
								vect_rot.z += 100.0f;
							}
							i++;
						}
						MyProject.Common2.KidECook_globales2.fruits = -1;
						MyProject.Common2.KidECook_globales2.nb_fruits = -1;
						MyProject.Common2.KidECook_globales2.balance = -1;
						KidECook_tools2.Clear_target_balance();
						MyProject.Common2.KidECook_globales2.panier = 1;
						KidECook_tools2.Place_objet("payer", -1.435f, -0.073f);
						KidECook_tools2.Ajoute_a_la_liste();
						KidECook_tools2.Clear_poids();
					break;

					case 4:
						MyProject.Common2.KidECook_globales2.id = 45 + MyProject.Common2.KidECook_globales2.balance;

						i = 0;
						while(i < 10)
						{
							obj_balance = GameObject.Find("fruits_"+i);
							if(obj_balance != null)
							{
								obj_balance.transform.parent = null;
								obj_balance.name = "toto"+i;
								pos3d = obj_balance.transform.localPosition;
								pos3d.z = -13.05f - (i/100.0f);
								obj_balance.transform.localPosition = pos3d;

								obj_balance.transform.localScale = vect_scale;

								rotation = Quaternion.Euler(vect_rot);
								obj_balance.transform.localRotation = rotation;
								
								StartCoroutine(KidECook_tools2.MoveSpriteXY("toto"+i, 0.791f, 0.804f, vit, true, false));

								vit -= 0.8f;
								vect_rot.z += 100.0f;
							}
							i++;
						}
						MyProject.Common2.KidECook_globales2.fruits = -1;
						MyProject.Common2.KidECook_globales2.nb_fruits = -1;
						MyProject.Common2.KidECook_globales2.balance = -1;
						KidECook_tools2.Clear_target_balance();
						MyProject.Common2.KidECook_globales2.panier = 1;
						KidECook_tools2.Place_objet("payer", -1.435f, -0.073f);
						KidECook_tools2.Ajoute_a_la_liste();
						KidECook_tools2.Clear_poids();
					break;
				}
			}
		}		
	}
}
