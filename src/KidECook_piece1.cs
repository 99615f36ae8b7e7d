/*
 * Runs the coin payment: the player drags a coin worth 1 onto the open hand, or takes back the top
 * coin lying in it. Both drags move the shared piece1p and share mypickup, so Verif_pieces_main,
 * which runs first each frame, and the rest of Update never both handle one press or release. A
 * drop on the hand goes through verif_depasse, which refuses overpayment and ends the sale at an
 * exact match, while totaldollars and prix_marchandises and their texts move by 1.
 */
using System.Collections;
using UnityEngine;
using MyProject.Common2;

public class KidECook_piece1 : MonoBehaviour {
	
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	GameObject objpiece;
	
	/// <summary>
	/// -1 when idle, 1 while piece1p follows the pointer.
	/// </summary>
	long mypickup;

// Use this for initialization
	void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objpiece=GameObject.Find("piece1p");
		mypickup=-1;
	}

// Update is called once per frame
	void Update () 
	{
		// Runs first, and if it takes a press or release it sets or clears mypickup, so the code
		// below skips its own click handling that frame.
		Verif_pieces_main();
		if (mypickup==-1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				//test monnaie
				if (KidECook_globales2.test_monnaie==1)
				{
					// test_monnaie stays 1 while a bubble shows; Bulle_off clears it.
					return;
				}
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);      				
				if(this.GetComponent<Collider> ().Raycast(ray, out hitInfo, 100000000.0f))
				{
					mypickup=1;
					SetPosition(Input.mousePosition.x,Input.mousePosition.y);
				}
			}
		}

		else if (Input.GetMouseButtonUp(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);      				
			if(mypickup!=-1)
			{
				mypickup=-1;
				if (KidECook_tools2.Test_Collision("mainouverte")==1)
				{

	
					// An overpaying coin is sent back and nothing is counted.
					if (verif_depasse(1.0f))
					{
						KidECook_tools2.Play_sfx("sfx_right_change");
						return;
					}
			
					KidECook_tools2.Play_sfx("sfx_payment_coin");
					long index=KidECook_globales2.indexp1;
					// The hand shows at most five coins, p100[0..4], and indexp1 counts past that.
					// From 1 it becomes 2, and p100[2] goes to target1[4], target1[5]. After a win
					// only the count rises.
					if (index<4  && KidECook_globales2.gagne==0 )
					{
						index++;
						KidECook_globales2.indexp1++;
						var pos=KidECook_globales2.p100[KidECook_globales2.indexp1].transform.localPosition;
						pos.x=KidECook_tools2.target1[index*2];
						pos.y=KidECook_tools2.target1[index*2+1];
						KidECook_globales2.p100[KidECook_globales2.indexp1].transform.localPosition=pos;
						KidECook_globales2.p100[KidECook_globales2.indexp1].transform.parent=GameObject.Find ("bras").transform;
					}
					else
					{
						KidECook_globales2.indexp1++;
					}
					KidECook_globales2.fl_test=0;
					
					KidECook_globales2.totaldollars=KidECook_globales2.totaldollars+1;
					KidECook_tools2.Change_Texte("totaldollars",KidECook_globales2.totaldollars,KidECook_tools2.monaie[KidECook_globales2.language],string.Empty);
					KidECook_globales2.prix_marchandises=KidECook_globales2.prix_marchandises-1;
					KidECook_tools2.Change_Texte("prixmarchandises",KidECook_globales2.prix_marchandises,KidECook_tools2.monaie[KidECook_globales2.language],string.Empty);
					
				
					KidECook_tools2.Place_objet("piece1p",4f,4f);
					
					
				}
				else
				{
					// A drop off the hand counts nothing; the coin is only parked.
					KidECook_tools2.Place_objet("piece1p",4f,4f);
					KidECook_globales2.fl_test=0;
				}
				
			
			}
		}
		else
		{
			SetPosition(Input.mousePosition.x,Input.mousePosition.y);
		}
	}
	
	void SetPosition(float x, float y)
	{
		Vector3 defPosition;
		float w = Screen.width;
		float h = Screen.height;
		float w_by_h=w/h;
		
		x -= w / 2;
		y -= h / 2;
		
		// Maps pixels so y runs from -1 to 1 and x from -aspect to +aspect: on 1024x768, pointer
		// (1024, 768) gives (1.333, 1).
		defPosition.x = (w_by_h*2)*x/w;
		defPosition.y = (2)*y/h;
		defPosition.z=-16.1f;
		
		
		objpiece.transform.localPosition=defPosition;
		
	}


	/// <summary>
	/// Handles taking back p100[indexp1], the top coin of the hand; -1 means the hand is empty.
	/// </summary>
	void Verif_pieces_main()
	{
		if (KidECook_globales2.indexp1<0) {return;}
		
		GameObject objpiecev;
		// Above 4, p100[4] stands in for every extra coin.
		if (KidECook_globales2.indexp1<5)
		{
			objpiecev=KidECook_globales2.p100[KidECook_globales2.indexp1];
		}
		else
		{
			objpiecev=KidECook_globales2.p100[4];
		}
		if (mypickup==-1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				//test monnaie
				if (KidECook_globales2.test_monnaie==1)
				{
					return;
				}
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);      				
				if(objpiecev.GetComponent<Collider> ().Raycast(ray, out hitInfo, 100000000.0f))
				{
					// fl_test blocks a second take until the drop resets it, and the take undoes
					// one coin of payment.
					if (KidECook_globales2.fl_test==0)
					{
						KidECook_globales2.fl_test=1;
						objpiecev.transform.parent=null;
					
			
						KidECook_globales2.totaldollars=KidECook_globales2.totaldollars-1;
						KidECook_tools2.Change_Texte("totaldollars",KidECook_globales2.totaldollars,KidECook_tools2.monaie[KidECook_globales2.language],string.Empty);
						KidECook_globales2.prix_marchandises=KidECook_globales2.prix_marchandises+1;
						KidECook_tools2.Change_Texte("prixmarchandises",KidECook_globales2.prix_marchandises,KidECook_tools2.monaie[KidECook_globales2.language],string.Empty);
					
				
						mypickup=1;
						SetPosition(Input.mousePosition.x,Input.mousePosition.y);
						// While the count is over five, p100[4] stays and only the count drops;
						// otherwise the top coin slides to (-4, -4).
						if (KidECook_globales2.indexp1>4)
						{
							objpiecev.transform.parent=GameObject.Find ("bras").transform;
							KidECook_globales2.indexp1-=1;
						}
						else
						{
							StartCoroutine( KidECook_tools2.MoveSpriteXY_obj(KidECook_globales2.p100[KidECook_globales2.indexp1],-4.0f,-4.0f,96.0f,false,false));
							KidECook_globales2.indexp1-=1;
						}
					}
			
					
					
				}
			}
		}
		
		else if (Input.GetMouseButtonUp(0))
		{
			// Release applies the same drop rules as Update, which then sees mypickup -1 and does
			// nothing.
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);      				
			if(mypickup!=-1)
			{
				mypickup=-1;
				if (KidECook_tools2.Test_Collision("mainouverte")==1)
				{



					
					if (verif_depasse(1.0f))
					{
						KidECook_tools2.Play_sfx("sfx_right_change");
						return;
					}
					
					KidECook_tools2.Play_sfx("sfx_payment_coin");
					long index=KidECook_globales2.indexp1;
					if (index<4 && KidECook_globales2.gagne==0)
					{
						index++;
						KidECook_globales2.indexp1++;
						var pos=KidECook_globales2.p100[KidECook_globales2.indexp1].transform.localPosition;
						pos.x=KidECook_tools2.target1[index*2];
						pos.y=KidECook_tools2.target1[index*2+1];
						KidECook_globales2.p100[KidECook_globales2.indexp1].transform.localPosition=pos;
						KidECook_globales2.p100[KidECook_globales2.indexp1].transform.parent=GameObject.Find ("bras").transform;
					}
					else
					{
						KidECook_globales2.indexp1++;
					}
					KidECook_globales2.fl_test=0;
					
					KidECook_globales2.totaldollars=KidECook_globales2.totaldollars+1;
					KidECook_tools2.Change_Texte("totaldollars",KidECook_globales2.totaldollars,KidECook_tools2.monaie[KidECook_globales2.language],string.Empty);
					KidECook_globales2.prix_marchandises=KidECook_globales2.prix_marchandises-1;
					KidECook_tools2.Change_Texte("prixmarchandises",KidECook_globales2.prix_marchandises,KidECook_tools2.monaie[KidECook_globales2.language],string.Empty);
					
				
					KidECook_tools2.Place_objet("piece1p",4f,4f);
					
				}
				else
				{
					KidECook_tools2.Place_objet("piece1p",4f,4f);
					KidECook_globales2.fl_test=0;
				}
				
			
			}
		}
		else
		{
			SetPosition(Input.mousePosition.x,Input.mousePosition.y);
		}
		
	}
	
	public bool verif_depasse(float somme)
	{
		string texte=KidECook_languagetreatment.GetTextWithKey("SELLER_payment_reminder");
		string texte2=KidECook_languagetreatment.GetTextWithKey("SELLER_payment_bye");
		
		// Rounding both sides to cents lets equal amounts compare equal despite float error.
		float prixapayer=Mathf.Round(KidECook_globales2.prix_a_payer*100.0f)/100;
		float actuel=Mathf.Round((KidECook_globales2.totaldollars+somme)*100.0f)/100;
		
		// With a price of 3.5 and 3 paid, the sum is 4 > 3.5: a reminder bubble shows, the coin
		// goes back, and true stops the caller.
		if (actuel>prixapayer)
		{
			KidECook_globales2.test_monnaie=1;
			StartCoroutine(Bulle_on(texte,2));
			StartCoroutine(KidECook_tools2.MoveSpriteXY("piece1p",4.049f,-0.071f,12,true,false));
			return true;
		}
		// With 2.5 paid the sum is exactly 3.5, so the sale is won and input stays locked until
		// the bubble fades; false still lets the caller count the coin.
		if (actuel==prixapayer)
		{
			KidECook_globales2.gagne=1;
			KidECook_globales2.test_monnaie=1;
				StartCoroutine(Bulle_on(texte2,2));
				StartCoroutine(KidECook_tools2.MoveSpriteXY("piece1p",4.049f,-0.071f,96,false,false));
				Rammasse_argent();
				KidECook_tools2.Play_sfx("sfx_new");
			return false;
		}

		return false;
	}


	/// <summary>
	/// Fades in the bubble and its black text by 0.08 alpha every 0.03 s, and clamping to target
	/// lets the != loop end. After time seconds, Bulle_off takes over.
	/// </summary>
	IEnumerator Bulle_on(string texte,int time=0)
	{
		GameObject obj=GameObject.Find("bulle");
		tk2dSprite sprt=obj.GetComponent<tk2dSprite>();
		Color color=sprt.color;
		
		GameObject objt=GameObject.Find("textbulle");
		tk2dTextMesh textmesh=objt.GetComponent<tk2dTextMesh>();
		Color colort=color;
		colort.r=0;colort.g=0;colort.b=0;
		
		float target=1;
		
		objt.GetComponent<tk2dTextMesh>().text=texte;
		objt.GetComponent<tk2dTextMesh>().Commit();
		while (color.a!=target)
		{
			if (color.a>target)
			{
				color.a-=0.08f;
				if (color.a<target)
				{
					color.a=target;
				}
			}
			else
			{
				color.a+=0.08f;
				if (color.a>target)
				{
					color.a=target;
				}
			}
			sprt.color=color;
			
			colort.a=color.a;
			textmesh.color=colort;
			textmesh.Commit();
			
			yield return new WaitForSeconds(0.03f);
		}
		
		if (time!=0)
		{
			yield return new WaitForSeconds(time);
		}
		StartCoroutine(Bulle_off());
	}


	
	/// <summary>
	/// Fades out in steps of 0.04, then unlocks coin dragging.
	/// </summary>
	IEnumerator Bulle_off()
	{
		GameObject obj=GameObject.Find("bulle");
		tk2dSprite sprt=obj.GetComponent<tk2dSprite>();
		Color color=sprt.color;

		GameObject objt=GameObject.Find("textbulle");
		tk2dTextMesh textmesh=objt.GetComponent<tk2dTextMesh>();
		Color colort=color;
		colort.r=0;colort.g=0;colort.b=0;
		
		float target=0;
		while (color.a!=target)
		{
			if (color.a>target)
			{
				color.a-=0.04f;
				if (color.a<target)
				{
					color.a=target;
				}
			}
			else
			{
				color.a+=0.04f;
				if (color.a>target)
				{
					color.a=target;
				}
			}
			sprt.color=color;
			
			colort.a=color.a;
			textmesh.color=colort;
			textmesh.Commit();
			
			yield return new WaitForSeconds(0.03f);
		}
		KidECook_globales2.test_monnaie=0;
	}
	
	/// <summary>
	/// Hides the open hand, puts the closed hand at (-0.962, -0.247) and starts moving it back
	/// toward where it stood.
	/// </summary>
	void Rammasse_argent()
	{
		GameObject obj=GameObject.Find("mainouverte");
		KidECook_Helper.SetVisible(obj,false);
		
		obj=GameObject.Find("mainfermee");
		var pos=obj.transform.localPosition;
		var oldpos=pos;
		pos.x=-0.962f;
		pos.y=-0.247f;
		obj.transform.localPosition=pos;
		StartCoroutine(KidECook_tools2.MoveSpriteXY("mainfermee",oldpos.x,oldpos.y,4.0f,true));
		KidECook_globales2.fl_porte_monnaie=1;
	}
}
