/*
 * Handles dragging a 20-unit bill into the seller's open hand during checkout and letting the
 * player take one back. Update and Verif_pieces_main both read and write the same mypickup drag
 * flag. Update starts a drag from this object's own collider; Verif_pieces_main starts one from
 * the top bill already stacked in the hand, tracked by KidECook_globales2.indexp20. On release
 * over "mainouverte", either path calls verif_depasse to compare the running total with the price.
 * The bill is counted and stacked unless that sum would be too high, and an exact match triggers
 * the win sequence.
 */
using UnityEngine;
using System.Collections;

using MyProject.Common2;  // KidECook_globales2.

public class KidECook_billet20 : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	/// <summary>
	/// Sprite moved under the cursor while any bill is dragged, whichever path started the drag.
	/// </summary>
	private GameObject   objpiece;
	/// <summary>
	/// Drag state read by both input paths: -1 means idle, 1 means a bill is being dragged.
	/// </summary>
	private long		mypickup;

	// Use this for initialization
	void Start () 
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objpiece=GameObject.Find ("billet20p");
		mypickup=-1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs first each frame, so a take-back drag that ends here has already reset mypickup
		// before the branch below reads it.
		Verif_pieces_main();
		if(mypickup==-1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// test_monnaie stays 1 while the speech bubble is shown (see Bulle_off), which
				// blocks new drags during that time.
				if(KidECook_globales2.test_monnaie==1)return;
				ray=	m_ViewCamera.ScreenPointToRay( Input.mousePosition );

				if (GetComponent<Collider>().Raycast(ray, out hitInfo, 1e8f ) ) 
				{	
					mypickup=1;
					SetPosition(Input.mousePosition.x, Input.mousePosition.y);
				} 

			}

		}
		else
		{
			// quand on lache le bouton, on relache toujours !
			if (Input.GetMouseButtonUp(0) ) 
			{
				ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );

				if (mypickup!=-1) 
				{	
					// Cleared before any checks, so the early return on overpayment still ends the
					// drag.
					mypickup=-1;

					// A drop counts only when the bill overlaps the open hand; any other drop
					// sends the sprite back to its parking spot.
					if(KidECook_tools2.Test_Collision("mainouverte")==1)
					{
						// When the sum would exceed the price, the bill is not counted and
						// verif_depasse has already moved it aside; fl_test is not reset on this
						// path.
						if(verif_depasse(20.0f))
						{
							KidECook_tools2.Play_sfx("sfx_right_change");
								return ;
						}
						KidECook_tools2.Play_sfx("sfx_payment_bill");
						long temp_index=KidECook_globales2.indexp20;

						// Only five stacked bills (indices 0 to 4) are ever shown, and none once
						// gagne is set; beyond that only the count grows. Example: indexp20 = -1
						// becomes 0, and p2000[0] goes to target20[0], target20[1].
						if(temp_index<4 && KidECook_globales2.gagne==0)
						{
							temp_index++;
							KidECook_globales2.indexp20++;
							Vector3 pos_obj=KidECook_globales2.p2000[KidECook_globales2.indexp20].transform.localPosition; 
							// target20 holds x,y pairs, so slot i reads its coordinates from
							// indices 2*i and 2*i+1.
							pos_obj.x=KidECook_tools2.target20[temp_index*2];
							pos_obj.y=KidECook_tools2.target20[temp_index*2+1];
							KidECook_globales2.p2000[KidECook_globales2.indexp20].transform.localPosition=pos_obj;

							// Parenting to "bras" makes the stacked bill follow the arm's swing.
							KidECook_globales2.p2000[KidECook_globales2.indexp20].transform.parent = GameObject.Find("bras").transform;
						}
						else
						{
							KidECook_globales2.indexp20++;
						}

						// Releases the take-back lock that Verif_pieces_main sets when a stacked
						// bill is picked up.
						KidECook_globales2.fl_test=0;

						// Paid total rises by 20 and the amount still due falls by 20; both labels
						// are redrawn in the current language's currency.
						KidECook_globales2.totaldollars+=20f;
						KidECook_tools2.Change_Texte("totaldollars",KidECook_globales2.totaldollars,KidECook_tools2.monaie[KidECook_globales2.language]);

						KidECook_globales2.prix_marchandises-=20f;
						KidECook_tools2.Change_Texte("prixmarchandises",KidECook_globales2.prix_marchandises,KidECook_tools2.monaie[KidECook_globales2.language]);

						KidECook_tools2.Place_objet("billet20p",4f,4f);

					}
					else
					{
						// A missed drop also clears fl_test, so a bill taken back and dropped
						// elsewhere is simply discarded; its 20 stays subtracted.
						KidECook_tools2.Place_objet("billet20p",4f,4f);
						KidECook_globales2.fl_test=0;

					}

				}

			}
			else
			{
				// While the button is held, the dragged sprite follows the cursor every frame.
				SetPosition(Input.mousePosition.x, Input.mousePosition.y);
			}
			
		}
	}
	
	/// <summary>
	/// Converts a screen pixel to a local position centred on the screen, with y spanning -1..1 and
	/// x scaled by the aspect ratio. Example at 1920x1080 with mouse (1440, 810): x = 480, y = 270,
	/// giving (0.889, 0.5, -16.1).
	/// </summary>
	void SetPosition(float x, float y)
	{
		Vector3 v3Pos ;
		
		float width = Screen.width;
		float height = Screen.height;
		const float fOrthoWidth = 2.0f;
		float fAspect = width / height;

		x -= width / 2.0f;
		y -= height / 2.0f;
	
		v3Pos.x = fAspect * fOrthoWidth * x / width;
		v3Pos.y = fOrthoWidth * y / height;
		// Fixed depth keeps the dragged bill in front of the scene.
		v3Pos.z = -16.1f;

		objpiece.transform.localPosition = v3Pos;
		
	}

	/// <summary>
	/// Lets the player take back the top stacked bill, reversing its payment, and handles the
	/// release of that drag the same way Update does.
	/// </summary>
	private void Verif_pieces_main()
	{
		
		// A negative index means no bill is stacked, so there is nothing to take back.
		if(KidECook_globales2.indexp20<0 )return;
		long temp_index;
		GameObject pickobject;
		
		// The count can exceed 4, but only slots 0 to 4 have objects, so slot 4 stands for any
		// bill beyond the fifth.
		if(KidECook_globales2.indexp20<5)
		{
			pickobject=KidECook_globales2.p2000[KidECook_globales2.indexp20];

		}
		else
		{
			pickobject=KidECook_globales2.p2000[4];

		}
		
		if(mypickup==-1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				if(KidECook_globales2.test_monnaie==1)return;
				ray=	m_ViewCamera.ScreenPointToRay( Input.mousePosition );
				
				// fl_test acts as a lock: only one take-back can start until a release clears it.
				if (pickobject.GetComponent<Collider>().Raycast(ray, out hitInfo, 1e8f )&& KidECook_globales2.fl_test==0) 
				{	
					KidECook_globales2.fl_test=1;
					// Detaching from "bras" stops the bill from following the arm once it is taken
					// back.
					pickobject.transform.parent =null; 
					// Undoes the payment: 20 is removed from the paid total and added back to the
					// amount due.
					KidECook_globales2.totaldollars-=20f;
					KidECook_tools2.Change_Texte("totaldollars",KidECook_globales2.totaldollars,KidECook_tools2.monaie[KidECook_globales2.language]);
					
					KidECook_globales2.prix_marchandises+=20f;
					KidECook_tools2.Change_Texte("prixmarchandises",KidECook_globales2.prix_marchandises,KidECook_tools2.monaie[KidECook_globales2.language]);
					
					mypickup=1;
					SetPosition(Input.mousePosition.x, Input.mousePosition.y);
					
					// Above 4, only the count drops because no extra object exists. Otherwise the
					// visible stacked bill slides to (-4, -4) before its slot is freed.
					if(KidECook_globales2.indexp20>4)
					{
						KidECook_globales2.indexp20--;
					}
					else
					{
						StartCoroutine(KidECook_tools2.MoveSpriteXY_obj(KidECook_globales2.p2000[KidECook_globales2.indexp20],-4f,-4f,96f,false,false));
						KidECook_globales2.indexp20--;
					}
				} 
				
			}
			
		}
		else
		{
			// quand on lache le bouton, on relache toujours !
			if (Input.GetMouseButtonUp(0) ) 
			{
				ray = m_ViewCamera.ScreenPointToRay( Input.mousePosition );
				
				if (mypickup!=-1) 
				{	
					mypickup=-1;
					
					// The same drop rules as in Update apply, so a bill taken back can be paid
					// again.
					if(KidECook_tools2.Test_Collision("mainouverte")==1)
					{
						if(verif_depasse(20f))
						{
							KidECook_tools2.Play_sfx("sfx_right_change");
								return ;	
						}
						KidECook_tools2.Play_sfx("sfx_payment_bill");
						temp_index=KidECook_globales2.indexp20;
						
						if(temp_index<4 && KidECook_globales2.gagne==0)
						{
							temp_index++;
							KidECook_globales2.indexp20++;
							Vector3 pos_obj=KidECook_globales2.p2000[KidECook_globales2.indexp20].transform.localPosition; 
							pos_obj.x=KidECook_tools2.target20[temp_index*2];
							pos_obj.y=KidECook_tools2.target20[temp_index*2+1];
							KidECook_globales2.p2000[KidECook_globales2.indexp20].transform.localPosition=pos_obj;
							
							KidECook_globales2.p2000[KidECook_globales2.indexp20].transform.parent = GameObject.Find("bras").transform;
						}
						else
						{
							KidECook_globales2.indexp20++;
						}
						
						KidECook_globales2.fl_test=0;
						
						KidECook_globales2.totaldollars+=20f;
						KidECook_tools2.Change_Texte("totaldollars",KidECook_globales2.totaldollars,KidECook_tools2.monaie[KidECook_globales2.language]);
						
						KidECook_globales2.prix_marchandises-=20f;
						KidECook_tools2.Change_Texte("prixmarchandises",KidECook_globales2.prix_marchandises,KidECook_tools2.monaie[KidECook_globales2.language]);
						
						KidECook_tools2.Place_objet("billet20p",4f,4f);
						
					}
					else
					{
						KidECook_tools2.Place_objet("billet20p",4f,4f);
						KidECook_globales2.fl_test=0;
						
					}
					
				}
				
			}
			else
			{
				SetPosition(Input.mousePosition.x, Input.mousePosition.y);
			}
			
		}
		
	}

	/// <summary>
	/// Returns true only when adding somme would exceed the price due. An exact match sets gagne
	/// and starts the win sequence but returns false, so the caller still counts the final bill.
	/// </summary>
	public bool verif_depasse(float somme)
	{//calcul avec deux chiffres après la virgule !!!
		string txt_rappel=KidECook_languagetreatment.GetTextWithKey("SELLER_payment_reminder");
		string txt_aurevoir=KidECook_languagetreatment.GetTextWithKey("SELLER_payment_bye");

		
		// Both sides are rounded to cents so that float drift cannot break the equality test.
		// Example: 37.4999 becomes 37.5.
		float prix_arrondi=Mathf.Round(KidECook_globales2.prix_a_payer*100f)/100f;
		float total_arrondi=Mathf.Round((KidECook_globales2.totaldollars+somme)*100f)/100f;
		
		// Example: price 50 and paid 40 gives 40 + 20 = 60 > 50, so a reminder is shown and the
		// bill is moved to the spot used for handing back change.
		if(total_arrondi>prix_arrondi)
		{
			KidECook_globales2.test_monnaie=1;
			StartCoroutine(Bulle_on(txt_rappel,2));//temps d'affichage en secondes
			StartCoroutine(KidECook_tools2.MoveSpriteXY("billet20p",4.049f,-0.071f,12f));//position degué pour le rendu de monnaie

			return true;
		}
		else
		{
			// Example: price 50 and paid 30 gives exactly 50, so the purchase is complete.
			if(total_arrondi==prix_arrondi)
			{
				
				KidECook_globales2.gagne=1;
				KidECook_globales2.test_monnaie=1;
				StartCoroutine(Bulle_on(txt_aurevoir,2));
				StartCoroutine(KidECook_tools2.MoveSpriteXY("billet20p",4.049f,-0.071f,96f,false,false));
				Rammasse_argent();
				KidECook_tools2.Play_sfx("sfx_new");
				return false;
				
			}
		}

		return false;
	}
	
	
	/// <summary>
	/// Fades the bubble and its black text in together, in steps of 0.08 every 0.03 s. From alpha 0
	/// this takes 13 steps, about 0.39 s. It then holds for time seconds (skipped when 0) and
	/// chains to Bulle_off.
	/// </summary>
	private IEnumerator Bulle_on(string texte,int  time=0)
	{
		GameObject obj = GameObject.Find("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color color = sprt.color;	
		
		
		//gérer le texte !!!!!
		GameObject objt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		// The text takes the bubble's alpha but is forced to black.
		Color colort = color;
		
		colort.r=0f;
		colort.g=0f;
		colort.b=0f;
		
		float target=1f;
		objt.GetComponent<tk2dTextMesh>().text=texte;
		objt.GetComponent<tk2dTextMesh>().Commit();
		
		// Exact float equality ends the loop because each step clamps alpha to the target value.
		while(color.a!=target) 
		{
			if(color.a>target)
			{
				color.a-=0.08f;
				
				if(color.a<target)color.a=target;

			}
			else
			{
				color.a+=0.08f;

				if(color.a>target)color.a=target; 

			}
			
			sprt.color = color;
			colort.a=color.a;
			textmesh.color=colort;
			textmesh.Commit();
			
			
			yield return new WaitForSeconds(0.03f);
		}
		if(time!=0)
		{
			yield return new WaitForSeconds(time);
			
		}
		StartCoroutine(Bulle_off());	
		
	}
	
	/// <summary>
	/// Fades out in steps of 0.04 every 0.03 s, about 25 steps from full alpha, then clears
	/// test_monnaie so drags are accepted again.
	/// </summary>
	private IEnumerator Bulle_off()
	{
		
		GameObject obj = GameObject.Find("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color color = sprt.color;	
		
		//gérer le texte !!!!!
		GameObject objt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		Color colort = color;
		
		colort.r=0f;
		colort.g=0f;
		colort.b=0f;

		
		
		
		float target=0f;
		
		while(color.a!=target) 
		{
			if(color.a>target)
			{
				color.a-=0.04f;
				
				if(color.a<target)color.a=target;
				
			}
			else
			{
				color.a+=0.04f;
				
				if(color.a>target)color.a=target; 
				
			}
			
			sprt.color = color;
			
			colort.a=color.a;
			textmesh.color=colort;
			textmesh.Commit();
			
			
			yield return new WaitForSeconds(0.03f);
		}
		
		KidECook_globales2.test_monnaie=0;
	}
	
	/// <summary>
	/// Hides the open hand, jumps the closed hand to a fixed point, then animates it back to where
	/// it was, and raises fl_porte_monnaie.
	/// </summary>
	private void Rammasse_argent()//rammasser les billets!!!
	{
		GameObject obj = GameObject.Find("mainouverte");
		KidECook_Helper.SetVisible(obj,false);
		
		obj = GameObject.Find("mainfermee");
		Vector3 temp=obj.transform.localPosition;
		Vector3 pos_origine=temp;
		
		temp.x=-0.962f;
		temp.y=-0.247f;
		obj.transform.localPosition=temp;
		
		StartCoroutine(KidECook_tools2.MoveSpriteXY("mainfermee",pos_origine.x,pos_origine.y,4f));
		
		KidECook_globales2.fl_porte_monnaie=1;
		
	}




}
