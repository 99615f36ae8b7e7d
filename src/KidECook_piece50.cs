/*
 * Lets the player drag 0.50 pieces onto mainouverte to pay a shown price, and take placed pieces
 * back out. Each frame Verif_pieces_main runs first and handles grabbing the last placed piece.
 * Update then handles grabbing a new piece from this object's own collider. Both share mypickup
 * and the same release logic, which asks verif_depasse whether the piece would overpay. Counts,
 * totals and the input lock test_monnaie live in KidECook_globales2, and Bulle_on and Bulle_off
 * fade a message bubble before releasing that lock.
 */
using MyProject.Common2;
using System.Collections;
using UnityEngine;

public class KidECook_piece50 : MonoBehaviour
{
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	/// <summary>
	/// The sprite being dragged; SetPosition moves it, and Place_objet puts it back at (4, 4) after
	/// each release.
	/// </summary>
	GameObject objpiece;
	/// <summary>
	/// Drag state shared by Update and Verif_pieces_main: -1 when nothing is held, 1 while piece50p
	/// follows the mouse.
	/// </summary>
	long mypickup;

	// Use this for initialization
	void Start()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objpiece = GameObject.Find("piece50p");
		mypickup = -1;
	}
	
	// Update is called once per frame
	void Update()
	{
		// Called before the checks below. If it picks up a piece, mypickup is already 1, so this
		// frame only follows the mouse. On release it resets mypickup, so the release branch below
		// is skipped. The code below handles releases on its own only while indexp050 is negative.
		Verif_pieces_main();
		if (mypickup == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				// verif_depasse sets test_monnaie to 1 and Bulle_off clears it, so clicks are
				// ignored while a bubble message is showing.
				if (KidECook_globales2.test_monnaie == 1)
				{
					return;
				}
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (GetComponent<Collider>().Raycast(ray, out hitInfo, 1e+8f))
				{
					mypickup = 1;
					SetPosition(Input.mousePosition.x, Input.mousePosition.y);
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypickup != -1)
				{
					mypickup = -1;
					// Only a drop on mainouverte counts as payment; any other drop sends the piece
					// back and clears fl_test.
					if (KidECook_tools2.Test_Collision("mainouverte") == 1)
					{
						if (verif_depasse(0.5f) == true)
						{
							KidECook_tools2.Play_sfx("sfx_right_change");
						}
						else
						{
							KidECook_tools2.Play_sfx("sfx_payment_coin");
							long index = KidECook_globales2.indexp050;
							// Up to five pieces get their own sprite. For example, from index 2,
							// p050[3] is placed at target050[6], target050[7] under bras. At index
							// 4, or once gagne is set, only the counter rises, so indexp050 can
							// exceed 4.
							if (index < 4 && KidECook_globales2.gagne == 0)
							{
								index += 1;
								KidECook_globales2.indexp050++;
								Vector3 pos = KidECook_globales2.p050[KidECook_globales2.indexp050].transform.localPosition;
								pos.x = KidECook_tools2.target050[index * 2];
								pos.y = KidECook_tools2.target050[index * 2 + 1];
								KidECook_globales2.p050[KidECook_globales2.indexp050].transform.localPosition = pos;
								KidECook_globales2.p050[KidECook_globales2.indexp050].transform.parent = GameObject.Find("bras").transform;
							}
							else
							{
								KidECook_globales2.indexp050++;
							}
							KidECook_globales2.fl_test = 0;
							KidECook_globales2.totaldollars += 0.50f;
							KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language]);
							KidECook_globales2.prix_marchandises -= 0.50f;
							KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language]);
							KidECook_tools2.Place_objet("piece50p", 4, 4);
						}
					}
					else
					{
						KidECook_tools2.Place_objet("piece50p", 4, 4);
						KidECook_globales2.fl_test = 0;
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
	/// Maps a screen pixel to coordinates centred on the screen, with y from -1 to 1 and x from
	/// -ratio to ratio, so p.x is effectively 2x/h. On a 1920x1080 screen, mouse (1440, 540) gives
	/// x = 480, p.x ≈ 1.778 * 2 * 480 / 1920 ≈ 0.889 and p.y = 0.
	/// </summary>
	private void SetPosition(float x, float y)
	{
		Vector3 p;
		float w = Screen.width;
		float h = Screen.height;
		float ratio = (w / h);
		x = x - (float)Screen.width / 2;
		y = y - (float)Screen.height / 2;
		p.x = ratio * 2 * x / w;
		p.y = 2 * y / h;
		p.z = -16.1f;
		objpiece.transform.localPosition = p;
	}
	
	/// <summary>
	/// obj is the last placed piece, p050[indexp050], clamped to p050[4] above index 4. A negative
	/// index means no piece has been placed, so there is nothing to take.
	/// </summary>
	void Verif_pieces_main()
	{
		if (KidECook_globales2.indexp050 < 0)
		{
			return;
		}
		GameObject obj;
		if (KidECook_globales2.indexp050 < 5)
		{
			obj = KidECook_globales2.p050[KidECook_globales2.indexp050];
		}
		else
		{
			obj = KidECook_globales2.p050[4];
		}
		if (mypickup == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (KidECook_globales2.test_monnaie == 1)
				{
					return;
				}
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (obj.GetComponent<Collider>().Raycast(ray, out hitInfo, 1e+8f))
				{
					// fl_test blocks a second removal until a release resets it. Taking a piece
					// reverses its 0.50 at once, and a drop on mainouverte adds it back.
					if (KidECook_globales2.fl_test == 0)
					{
						KidECook_globales2.fl_test = 1;
						obj.transform.parent = null;
						KidECook_globales2.totaldollars -= 0.50f;
						KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language]);
						KidECook_globales2.prix_marchandises += 0.50f;
						KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language]);
						mypickup = 1;
						SetPosition(Input.mousePosition.x, Input.mousePosition.y);
						// Above index 4, p050[4] is reattached to bras so it keeps standing for
						// the remaining pieces. Otherwise that piece's own sprite is sent off with
						// MoveSpriteXY_obj.
						if (KidECook_globales2.indexp050 > 4)
						{
							obj.transform.parent = GameObject.Find("bras").transform;
							KidECook_globales2.indexp050--;
						}
						else
						{
							StartCoroutine(KidECook_tools2.MoveSpriteXY_obj(KidECook_globales2.p050[KidECook_globales2.indexp050], -4f, -4, 96f, false, false));
							KidECook_globales2.indexp050--;
						}
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypickup != -1)
				{
					mypickup = -1;
					if (KidECook_tools2.Test_Collision("mainouverte") == 1)
					{
						if (verif_depasse(0.5f) == true)
						{
							KidECook_tools2.Play_sfx("sfx_right_change");
						}
						else
						{
							KidECook_tools2.Play_sfx("sfx_payment_coin");
							long index = KidECook_globales2.indexp050;
							if (index < 4 && KidECook_globales2.gagne == 0)
							{
								index += 1;
								KidECook_globales2.indexp050++;
								Vector3 pos = KidECook_globales2.p050[KidECook_globales2.indexp050].transform.localPosition;
								pos.x = KidECook_tools2.target050[index * 2];
								pos.y = KidECook_tools2.target050[index * 2 + 1];
								KidECook_globales2.p050[KidECook_globales2.indexp050].transform.localPosition = pos;
								KidECook_globales2.p050[KidECook_globales2.indexp050].transform.parent = GameObject.Find("bras").transform;
							}
							else
							{
								KidECook_globales2.indexp050++;
							}
							KidECook_globales2.fl_test = 0;
							KidECook_globales2.totaldollars += 0.50f;
							KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language]);
							KidECook_globales2.prix_marchandises -= 0.50f;
							KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language]);
							KidECook_tools2.Place_objet("piece50p", 4, 4);
						}
					}
					else
					{
						KidECook_tools2.Place_objet("piece50p", 4, 4);
						KidECook_globales2.fl_test = 0;
					}
				}
			}
			else
			{
				SetPosition(Input.mousePosition.x, Input.mousePosition.y);
			}
		}
	}

	// Payment field ---------
	public bool verif_depasse(float somme)
	{
		// Both amounts are rounded to cents so float drift from repeated 0.50 steps cannot break
		// the equality test. Overpaying returns true and the piece is refused. An exact match sets
		// gagne and calls Rammasse_argent but returns false, so the caller still counts the piece.
		// Example: with price 3.00 and total 2.50, t2 == t1; with total 2.70, 3.20 > 3.00.
		string texte = KidECook_languagetreatment.GetTextWithKey("SELLER_payment_reminder");
		string texte2 = KidECook_languagetreatment.GetTextWithKey("SELLER_payment_bye");
		float t1 = Mathf.Round(KidECook_globales2.prix_a_payer * 100) / 100;
		float t2 = Mathf.Round((KidECook_globales2.totaldollars + somme) * 100) / 100;
		if (t2 > t1)
		{
			KidECook_globales2.test_monnaie = 1;
			StartCoroutine(Bulle_on(texte, 2));
			StartCoroutine(KidECook_tools2.MoveSpriteXY("piece50p", 4.049f, -0.071f, 12f, true, false));
			return true;
		}
		else if (t2 == t1)
		{
			KidECook_globales2.gagne = 1;
			KidECook_globales2.test_monnaie = 1;
			StartCoroutine(Bulle_on(texte2, 2));
			StartCoroutine(KidECook_tools2.MoveSpriteXY("piece50p", 4.049f, -0.071f, 96f, false, false));
			Rammasse_argent();
			KidECook_tools2.Play_sfx("sfx_new");
		}
		return false;
	}


	/// <summary>
	/// Alpha steps by 0.08 every 0.03 s, and clamping to target lets the exact != test end; from 0
	/// this takes 13 steps. The text stays black with the sprite's alpha, holds for time seconds,
	/// then Bulle_off takes over.
	/// </summary>
	IEnumerator Bulle_on(string texte, int time = 0)
	{
		GameObject obj = GameObject.Find("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color c = sprt.color;
		GameObject objt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		Color ct = c;
		ct.r = 0;
		ct.g = 0;
		ct.b = 0;
		float target = 1;
		objt.GetComponent<tk2dTextMesh>().text = texte;
		objt.GetComponent<tk2dTextMesh>().Commit();
		
		while (c.a != target)
		{
			if (c.a > target)
			{
				c.a -= 0.08f;
				if (c.a < target)
				{
					c.a = target;
				}
			}
			else
			{
				c.a += 0.08f;
				if (c.a > target)
				{
					c.a = target;
				}
			}
			sprt.color = c;
			ct.a = c.a;
			textmesh.color = ct;
			textmesh.Commit();
			yield return new WaitForSeconds(0.03f);
		}
		if (time != 0)
		{
			yield return new WaitForSeconds((float)time);
		}
		StartCoroutine(Bulle_off());
	}
	
	/// <summary>
	/// Fades out at 0.04 per step and only afterwards clears test_monnaie, so input stays locked
	/// for the whole message.
	/// </summary>
	IEnumerator Bulle_off()
	{
		GameObject obj = GameObject.Find("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color c = sprt.color;
		GameObject objt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		Color ct = c;
		ct.r = 0;
		ct.g = 0;
		ct.b = 0;
		float target = 0;
		while (c.a != target)
		{
			if (c.a > target)
			{
				c.a -= 0.04f;
				if (c.a < target)
				{
					c.a = target;
				}
			}
			else
			{
				c.a += 0.04f;
				if (c.a > target)
				{
					c.a = target;
				}
			}
			sprt.color = c;
			ct.a = c.a;
			textmesh.color = ct;
			textmesh.Commit();
			yield return new WaitForSeconds(0.03f);
		}
		KidECook_globales2.test_monnaie = 0;
	}
	
	/// <summary>
	/// Hides mainouverte, snaps mainfermee to (-0.962, -0.247), starts moving it back to its old
	/// position, and sets fl_porte_monnaie.
	/// </summary>
	void Rammasse_argent()
	{
		GameObject obj = GameObject.Find("mainouverte");
		KidECook_Helper.SetVisible(obj, false);
		obj = GameObject.Find("mainfermee");
		Vector3 v = obj.transform.localPosition;
		Vector3 v0 = v;
		v.x = -0.962f;
		v.y = -0.247f;
		obj.transform.localPosition = v;
		StartCoroutine(KidECook_tools2.MoveSpriteXY("mainfermee", v0.x, v0.y, 4f, true, false));
		KidECook_globales2.fl_porte_monnaie = 1;
	}
}
