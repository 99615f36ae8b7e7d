/*
 * Runs a stall panel: Start, or a click on this object's collider, slides the panels and the
 * merchant in, lays out 15 crates and a number of goods on a 3-by-5 grid, and resets the scale and
 * goods state. All state is shared through static fields of KidECook_globales2. Flags acts as a
 * busy lock: it is set to 1 before the animations start and is set back to 0 by the crate or item
 * coroutine whose index equals nb_Items_tab1 - 1 once its 0.5 s move ends.
 */
using UnityEngine;
using System.Collections;
using MyProject.Common2;

public class KidECook_tab1 : MonoBehaviour {
	
	public Camera 		m_ViewCamera;					// the view **displaying** the view hosting this controller (not necessarily the hosting view itself)
	public RaycastHit 	hitInfo;						// structure filled with the hit info
	public Ray 			ray; 							// the ray resulting from a click on the screen or on the view not the view itself
	
	/// <summary>
	/// Fifteen grid slots stored as flat (x, y) pairs, three rows of five, so slot n has x at 2n
	/// and y at 2n+1; slot 6 gives x -0.449, y -0.44, which the move coroutines raise by 0.18 to
	/// -0.26.
	/// </summary>
	private static float[] targetpositions = { 
		0.0f, 	0.027999997f, -0.449f, 	0.027999997f, 0.898f, 	0.027999997f, 0.449f, 	0.027999997f, -0.898f, 	0.027999997f,
		0.0f, 	-0.44f, -0.449f, 	-0.44f, 0.898f, 	-0.44f, 0.449f, 	-0.44f, -0.898f, 	-0.44f,
		0.0f, 	-0.908f, -0.449f, 	-0.908f, 0.898f, 	-0.908f, 0.449f, 	-0.908f, -0.898f, 	-0.908f
	};
	
	/// <summary>
	/// Sprite names for items[i], in the same slot order as buffer_names_pick, which names the
	/// sprites for pickitems, pickitems_sansombre and the "ombre" objects; the layout loops read 15
	/// entries from each array.
	/// </summary>
	private static string[] buffer_names = 
	{"m_pomme 1","m_poireau 1","m_banane 1","m_poire 1","m_carotte 1","m_oignon 1","m_orange 1","m_patate 1","m_cerise 1","m_pasteque 1","m_fraise 1","m_tomate 1","m_haricot_vert 1","m_ananas 1","m_poivron 1"
	}; 
	
	private static string[] buffer_names_pick = 
	{"m_pomme","m_poireau","m_banane","m_poire","m_carotte","m_oignon","m_orange","m_patate","m_cerise","m_pasteque","m_fraise","m_tomate","m_haricot_vert","m_ananas","m_poivron"
	}; 
	
	/// <summary>
	/// The global camera is set before Update casts rays through it; the list is filled after
	/// Init_Depart, and only when Mode_Game is 1 or more.
	/// </summary>
	private void Start() 
	{
		KidECook_globales2.m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		Init_Depart();
		if (KidECook_globales2.Mode_Game >= 1)
		{
			KidECook_tools2.Rempli_liste();	
		}
	}
	
	private void Update() 
	{		
		// The panel ignores input while any of these shared flags is 1 or the first
		// valide_marchands entry is 0.
		if(KidECook_globales2.fl_payer == 1)
		{
			return;
		}
		if(KidECook_globales2.Flags == 1)
		{
			return;
		}
		if(KidECook_globales2.liste == 1)
		{
			return;
		}
		if(KidECook_globales2.fl_pickup == 1)
		{
			return;
		}
		if (KidECook_globales2.valide_marchands[0] == 0)
		{
			return;
		}
		if(KidECook_globales2.assez == 1)
		{
			return;
		}		
		if(Input.GetMouseButtonUp(0))
		{
			ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if(this.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f))
			{
				KidECook_tools2.Play_sfx("sfx_welcom");
				KidECook_globales2.Flags = 1;				
								
				// An existing panel is slid back out by 0.58 before MoveTab slides this one in and
				// records it as TAB; the panel already in stays.
				if (KidECook_globales2.TAB != gameObject)
				{
					// MoveTab2 has to start before MoveTab, because it reads TAB when it starts
					// and MoveTab sets TAB to "tab1" before its first yield; in the reverse order
					// the new panel would be slid back out.
					if (KidECook_globales2.TAB != null)
					{
						StartCoroutine("MoveTab2");
					}
					StartCoroutine("MoveTab");
				}
				
				if (KidECook_globales2.MARCHAND != null)
				{
					StartCoroutine(KidECook_tools2.MoveSprite_relatif_old_marchands ("marchand1", -1.6f, 0.0f, 16.0f));
				}
	        	StartCoroutine(KidECook_tools2.MoveSprite_relatif_marchands ("marchand1", 1.6f, 0.0f, 16.0f));
				// The slider is placed at a fixed spot first, so the relative 1.65 move always
				// ends at the same place.
				KidECook_tools2.Place_objet("tirette_balance", -0.928f, -0.141f);
	        	StartCoroutine(KidECook_tools2.MoveSprite_relatif ("tirette_balance", 1.65f, 0.0f, 16.0f));
					
				if(KidECook_globales2.Mode_Game == 0)
				{	
					Init_Etal();
				}
				else
				{
					Init_Etal_liste();
				}
				
				KidECook_globales2.state_game = 1;
				KidECook_globales2.sbalance = "balance1";
				KidECook_tools2.Clear_marchandises();
				KidECook_tools2.Clear_poids();
			}
		}			
	}
	
	/// <summary>
	/// Puts all 15 crates and items back at the panel origin, gives them sprites from the
	/// collection of the "pomme" sprite, then starts one MoveCasier per crate and one MoveBox per
	/// item to show.
	/// </summary>
	private void Init_Etal()
	{
		long i;
		Vector3 vec = new Vector3();
		tk2dSprite sprite; 
		tk2dSpriteCollectionData data;
	
		GameObject obj = GameObject.Find("pomme");
		sprite = obj.GetComponent<tk2dSprite>();
		data = sprite.Collection;
	
		vec.x = 0.0f;
		vec.y = 0.0f;
		
		for(i = 0; i < 15; i++)
		{
			vec.z = 0.0f;
			KidECook_globales2.boxes[i].transform.localPosition = vec;
			
			vec.z = 0.5f;
			KidECook_globales2.items[i].transform.localPosition = vec;
						
			sprite = KidECook_globales2.items[i].GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names[i]);
				
			sprite = KidECook_globales2.pickitems[i].GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names_pick[i]);			

			sprite = KidECook_globales2.pickitems_sansombre[i].GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names_pick[i]);
			// GameObject.Find returns only active objects, so pickitems[i] is switched on around
			// the lookup of "ombre" + i (0-based, unlike the 1-based paneauvalide names) and off
			// again.
			KidECook_globales2.pickitems[i].SetActive(true);
			GameObject obj2 = GameObject.Find("ombre" + i);
			sprite = obj2.GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names_pick[i]);
			KidECook_globales2.pickitems[i].SetActive(false);
			
			sprite = KidECook_globales2.boxes[i].GetComponent<tk2dSprite>();
			sprite.SetSprite("casier");
		}
		
		for(i = 0; i < 15 ; i++)
		{
			StartCoroutine(MoveCasier(i));
		}
		
		// The MoveBox coroutines read buffer_items_tab1 and buffer_random, so they are started
		// only after this call, with the same count.
		KidECook_tools2.Random_range(KidECook_globales2.nb_Items_tab1);
		
		for(i = 0; i < KidECook_globales2.nb_Items_tab1; i++)
		{
			StartCoroutine(MoveBox( KidECook_globales2.buffer_items_tab1[i], i));
		}
	}
	
	/// <summary>
	/// Slides the object named "tab1", whichever object runs this, left by 0.08 every 0.01 s, and
	/// records it as TAB before the first yield.
	/// </summary>
	IEnumerator MoveTab() 
	{
		GameObject obj = GameObject.Find("tab1");
		float targetx = obj.transform.localPosition.x - 0.58f;

		KidECook_globales2.TAB = obj;
		
		Vector3 vec = obj.transform.localPosition;

		// The steps overshoot: 0.58 / 0.08 is 7.25, so eight steps move 0.64, and the assignment
		// below snaps x back to start - 0.58.
		while(obj.transform.localPosition.x > targetx)
		{
			obj.transform.Translate(-0.08f,0.0f,0.0f);
			yield return new WaitForSeconds(0.01f); 	
		}
		
		vec.x = targetx;
		obj.transform.localPosition = vec;		
	}
	
	/// <summary>
	/// Moves the panel that TAB holds at start 0.58 to the right; vec already holds the end
	/// position for the final snap, and callers start this only when TAB is not null.
	/// </summary>
	IEnumerator MoveTab2()
	{
		GameObject obj = KidECook_globales2.TAB;
		float targetx = obj.transform.localPosition.x + 0.58f;
		
		Vector3 vec = obj.transform.localPosition;
		vec.x = targetx;
		
		while(obj.transform.localPosition.x < targetx)
		{
			obj.transform.Translate(0.08f,0.0f,0.0f);
			yield return new WaitForSeconds(0.01f);
		}
		
		obj.transform.localPosition = vec;
	}
	
	/// <summary>
	/// Does the same setup as a click in Update, once at Start, without the sound or the TAB check,
	/// and also places the pay button; Flags is raised first, so Update stays idle until the moves
	/// release it.
	/// </summary>
	private void Init_Depart()
	{
		KidECook_globales2.Flags = 1;
		
		if (KidECook_globales2.TAB != null)
		{
			StartCoroutine("MoveTab2");
		}
		StartCoroutine("MoveTab");
		
		if (KidECook_globales2.MARCHAND != null)
		{
			StartCoroutine(KidECook_tools2.MoveSprite_relatif_old_marchands ("marchand1", -1.6f, 0.0f, 16.0f));
		}
        StartCoroutine(KidECook_tools2.MoveSprite_relatif_marchands ("marchand1", 1.6f, 0.0f, 16.0f));
		KidECook_tools2.Place_objet("tirette_balance", -0.928f, -0.141f);
        StartCoroutine(KidECook_tools2.MoveSprite_relatif ("tirette_balance", 1.65f, 0.0f, 16.0f));
			
		if(KidECook_globales2.Mode_Game == 0)
		{	
			Init_Etal();
		}
		else
		{
			Init_Etal_liste();
		}
		
		KidECook_tools2.Clear_marchandises();
		KidECook_tools2.Clear_poids();

		KidECook_tools2.Place_objet("payer", -1.035f, -0.073f);
		KidECook_globales2.state_game = 1;
		KidECook_globales2.sbalance = "balance1";
	}
	
	/// <summary>
	/// Same as Init_Etal, but tick panels paneauvalide1 to paneauvalide15 are hidden before the
	/// crates move, so MoveBox shows only those that stocke_coche_tab1 marks.
	/// </summary>
	private void Init_Etal_liste()
	{
		long i;
		Vector3 vec = new Vector3();
		tk2dSprite sprite; 
		tk2dSpriteCollectionData data;
	
		GameObject obj = GameObject.Find("pomme");
		sprite = obj.GetComponent<tk2dSprite>();
		data = sprite.Collection;
	
		vec.x = 0.0f;
		vec.y = 0.0f;
		
		for(i = 0; i < 15; i++)
		{
			vec.z = 0.0f;
			KidECook_globales2.boxes[i].transform.localPosition = vec;
			
			vec.z = 0.5f;
			KidECook_globales2.items[i].transform.localPosition = vec;
						
			sprite = KidECook_globales2.items[i].GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names[i]);
				
			sprite = KidECook_globales2.pickitems[i].GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names_pick[i]);			

			sprite = KidECook_globales2.pickitems_sansombre[i].GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names_pick[i]);
			KidECook_globales2.pickitems[i].SetActive(true);
			GameObject obj2 = GameObject.Find("ombre" + i);
			sprite = obj2.GetComponent<tk2dSprite>();
			sprite.SetSprite(data, buffer_names_pick[i]);
			KidECook_globales2.pickitems[i].SetActive(false);
			
			sprite = KidECook_globales2.boxes[i].GetComponent<tk2dSprite>();
			sprite.SetSprite("casier");
		}

		for(i = 1; i < 16; i++)
		{
			obj = GameObject.Find("paneauvalide" + i);
			KidECook_Helper.SetVisible(obj,false);
		}
		
		for(i = 0; i < 15 ; i++)
		{
			StartCoroutine(MoveCasier(i));
		}
		
		KidECook_tools2.Random_range(KidECook_globales2.nb_Items_tab1);
		
		for(i = 0; i < KidECook_globales2.nb_Items_tab1; i++)
		{
			StartCoroutine(MoveBox( KidECook_globales2.buffer_items_tab1[i], i));
		}
	}
	
	/// <summary>
	/// Eases the crate and its tick panel paneauvalide(index + 1) from the origin toward slot index
	/// for 0.5 s, sampled every 0.03 s; there is no final snap, so the last sample is where they
	/// stay.
	/// </summary>
	IEnumerator MoveCasier(long index)
	{
		long i = index + 1;
		GameObject obj = GameObject.Find("paneauvalide" + i);
		
		float starttime = Time.time;
		float targetx = targetpositions[index * 2];
		float targety = targetpositions[(index * 2) + 1] + 0.18f;
		
		float time = Time.time;
		while((time - starttime) < 0.5f)
		{
			Vector3 vec;
			
			vec.x = Dalberix.seldenixTween.SineEaseOut(time - starttime, 0.0f, targetx, 0.5f);
			vec.y = Dalberix.seldenixTween.SineEaseOut(time - starttime, 0.0f, targety, 0.5f);
			vec.z = 0.0f;
			KidECook_globales2.boxes[index].transform.localPosition = vec;
		
			vec.z = -9.95f;
			obj.transform.localPosition = vec;
			
			yield return new WaitForSeconds(0.03f);
			time = Time.time;
		}
		
		// With nb_Items_tab1 at 6, crate 5 releases the lock at the same 0.5 s mark as the items.
		if(index == (KidECook_globales2.nb_Items_tab1 - 1))
		{
			KidECook_globales2.Flags = 0;
		}
	}
	
	/// <summary>
	/// Moves items[index] toward grid slot buffer_random[pos] over 0.5 s; pos is the place in the
	/// random order and index is the item shown there.
	/// </summary>
	IEnumerator MoveBox(long index, long pos)
	{
		// The slot number is made 1-based to match the paneauvalide names, so slot 4 uses
		// paneauvalide5; it is stored in coche_tab1[pos] on every frame of the move.
		long i = KidECook_globales2.buffer_random[pos] + 1;
		
		float starttime = Time.time;
		float targetx = targetpositions[KidECook_globales2.buffer_random[pos] * 2];
		float targety = targetpositions[(KidECook_globales2.buffer_random[pos] * 2) + 1] + 0.18f;
		
		float time = Time.time;
		while((time - starttime) < 0.5f)
		{
			Vector3 vec;
			vec.x = Dalberix.seldenixTween.SineEaseOut(time - starttime, 0.0f, targetx, 0.5f);
			vec.y = Dalberix.seldenixTween.SineEaseOut(time - starttime, 0.0f, targety, 0.5f);
			vec.z = -0.5f;
			KidECook_globales2.items[index].transform.localPosition = vec;
		    
			KidECook_globales2.coche_tab1[pos] = i;
			
			long j;
			// If any stored tick equals pos, that slot's tick panel is shown again; this check
			// runs on every frame.
			for(j = 0; j < KidECook_globales2.nb_Items_tab1; j++)
			{
				if(KidECook_globales2.stocke_coche_tab1[j] == pos)// => coché dans tab1
				{
					GameObject obj = GameObject.Find("paneauvalide" + i);
					KidECook_Helper.SetVisible(obj,true);
				}
			}
			yield return new WaitForSeconds(0.03f);
			time = Time.time;
		}
		
		// The item last in the random order releases Flags when its move ends.
		if(pos == (KidECook_globales2.nb_Items_tab1 - 1))
		{
			KidECook_globales2.Flags = 0;
		}
	}
	
	/// <summary>
	/// Sets the bubble text, then fades the bubble alpha toward 1 by 0.08 per 0.03 s while the
	/// black text follows the same alpha, waits time seconds when time is not 0, and starts
	/// Bulle_off.
	/// </summary>
	IEnumerator Bulle_on(string texte, int time=0)
	{
		GameObject myobj = GameObject.Find("bulle");
		tk2dSprite sprt = myobj.GetComponent<tk2dSprite>();
		Color color = sprt.color;

		GameObject myobjt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = myobjt.GetComponent<tk2dTextMesh>();			
		Color colort = color;
		colort.r = 0.0f;colort.g = 0.0f;colort.b = 0.0f;
		float target = 1.0f;
	
		myobjt.GetComponent<tk2dTextMesh>().text = texte;
		myobjt.GetComponent<tk2dTextMesh>().Commit();
		
		// The clamp sets alpha to exactly the target, so the exact comparison ends the loop; from
		// 0 this takes 13 steps, twelve of 0.08 reaching 0.96 and one clamped to 1.
		while(color.a != target) 
		{
			if(color.a > target)
			{
				color.a -= 0.08f;
				if (color.a < target)
				{
					color.a = target;
				}
			}
			else
			{
				color.a += 0.08f;
				if (color.a > target)
				{
					color.a = target;
				}
			}
			sprt.color = color;	
			colort.a = color.a;
			textmesh.color = colort;
			textmesh.Commit();
			yield return new WaitForSeconds(0.03f);
		}
		
		if(time != 0)
		{
			yield return new WaitForSeconds(time);
		}
		
		StartCoroutine(Bulle_off());		
	}
	
	/// <summary>
	/// Fades bubble and text to alpha 0 in steps of 0.04, about 25 from full, then sets
	/// test_monnaie back to 0.
	/// </summary>
	IEnumerator Bulle_off()
	{
		GameObject myobj = GameObject.Find("bulle");
		tk2dSprite sprt = myobj.GetComponent<tk2dSprite>();
		Color color = sprt.color;

		GameObject myobjt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = myobjt.GetComponent<tk2dTextMesh>();			
		Color colort = color;
		colort.r = 0.0f;colort.g = 0.0f;colort.b = 0.0f;
		float target = 0.0f;
	
		while(color.a != target) 
		{
			if(color.a > target)
			{
				color.a -= 0.04f;
				if (color.a < target)
				{
					color.a = target;
				}
			}
			else
			{
				color.a += 0.04f;
				if (color.a > target)
				{
			  		color.a = target;
				}
			}
			sprt.color = color;	
			colort.a = color.a;
			textmesh.color = colort;
			textmesh.Commit();
			yield return new WaitForSeconds(0.03f);
		}	
		KidECook_globales2.test_monnaie = 0;
	}
}
