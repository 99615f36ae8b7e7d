/*
 * Lets the player drag this card sprite with the mouse while Mode_Game is 1, and pay by dropping
 * it on the open hand. A press whose ray hits this object's collider starts the drag, each later
 * frame moves the card under the cursor, and release either pays or slides the card back. Paying
 * sets the shared globals gagne, test_monnaie and fl_porte_monnaie, then fades a speech bubble in,
 * holds it, and fades it out. Only the end of the fade-out clears test_monnaie, so a new press can
 * start a drag again.
 */
using UnityEngine;
using System.Collections;

public class KidECook_cartebleue : MonoBehaviour
{
	// Variables
	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	// variables
	
	GameObject objcarte;
	/// <summary>
	/// -1 means no drag is in progress; 1 means the card follows the cursor until the button is
	/// released.
	/// </summary>
	long mypickup;
	
	void Start ()
	{
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objcarte = this.gameObject;
		mypickup = -1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(MyProject.Common2.KidECook_globales2.Mode_Game != 1)
		{
			return;
		}
		
		if(mypickup == -1)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// While test_monnaie is 1 the payment bubble is still running, so presses are
				// ignored.
				if(MyProject.Common2.KidECook_globales2.test_monnaie == 1)
				{
					return;
				}
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if(this.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000))
				{
					mypickup = 1;
					SetPosition(Input.mousePosition.x, Input.mousePosition.y);
				}
			}
		}
		else
		{
			if(Input.GetMouseButtonUp(0))
			{
				ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if(mypickup != -1)
				{
					mypickup = -1;
					
					if(KidECook_tools2.Test_Collision("mainouverte") == 1)
					{
						paye_en_carte();
						KidECook_tools2.Play_sfx("sfx_cash_register");
					}
					else
					{
						// Dropped away from the open hand, the card slides back to its resting
						// spot.
						StartCoroutine(KidECook_tools2.MoveSpriteXY("cartebleue", 0.439f, -0.873f, 25600, false, false));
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
	/// Maps a screen pixel to local coordinates with the screen centre as origin, y running from -1
	/// to 1 and x scaled by the aspect ratio. For example, on 1920x1080 (ratio about 1.778), pixel
	/// (1920, 540) gives x = 1.778*2*960/1920, about 1.778, and y = 0.
	/// </summary>
	void SetPosition(float x, float y)
	{
		Vector3 vec;
		float fWidth = (float)Screen.width;
		float fHeight = (float)Screen.height;
		float fRatio = fWidth / fHeight;
		
		x -= fWidth / 2.0f;
		y -= fHeight / 2.0f;
		vec.x = fRatio * 2.0f * x/fWidth;
		vec.y = 2.0f * y/fHeight;
		vec.z = -16.1f;
		objcarte.transform.localPosition = vec;
	}
	
	void paye_en_carte()
	{
		string tmp = KidECook_languagetreatment.GetTextWithKey("SELLER_payment_bye");
		MyProject.Common2.KidECook_globales2.gagne = 1;
		MyProject.Common2.KidECook_globales2.test_monnaie = 1;
		StartCoroutine(Bulle_on(tmp, 2));
		StartCoroutine(KidECook_tools2.MoveSpriteXY("cartebleue", 0.46f, -1.725f, 25600, false, false));
		Rammasse_argent();
		KidECook_tools2.Play_sfx("sfx_new");
	}
	
	/// <summary>
	/// Hides the open hand and jumps the closed hand to a fixed point, then moves it back to where
	/// it stood, so it looks like the hand grabbing the payment.
	/// </summary>
	void Rammasse_argent()
	{
		Vector3 vec, vec2;
		
		GameObject obj = GameObject.Find("mainouverte");
		KidECook_Helper.SetVisible(obj, false);
		
		obj = GameObject.Find("mainfermee");
		vec = obj.transform.localPosition;
		vec2 = vec;
		vec.x = -0.962f;
		vec.y = -0.247f;
		obj.transform.localPosition = vec;
		
		StartCoroutine(KidECook_tools2.MoveSpriteXY("mainfermee", vec2.x, vec2.y, 4, true, false));
		
		MyProject.Common2.KidECook_globales2.fl_porte_monnaie = 1;
	}
	
	IEnumerator Bulle_on(string texte, int time = 0)
	{
		GameObject obj = GameObject.Find("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color color = sprt.color;
		
		GameObject objt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		Color colort = color;
		colort.r = 0.0f;
		colort.g = 0.0f;
		colort.b = 0.0f;
		
		float target = 1.0f;
		
		
		objt.GetComponent<tk2dTextMesh>().text = texte;
		objt.GetComponent<tk2dTextMesh>().Commit();
	
		// Alpha steps by 0.08 every 0.03 s and is clamped to the target, so the loop stops exactly
		// at 1.0. From 0 that takes 13 steps, about 0.4 s.
		while(color.a != target)
		{
			if(color.a>target)
			{
				color.a -= 0.08f;
				if(color.a<target)
				{
					color.a = target;
				}
			}
			else
			{
				color.a += 0.08f;
				if(color.a>target)
				{
					color.a = target;
				}
			}
			
			sprt.color = color;
			
			// The text keeps black RGB and copies the bubble's alpha, so both fade together.
			colort.a = color.a;
			textmesh.color = colort;
			textmesh.Commit();
			
			yield return new WaitForSeconds(0.03f);
		}
		
		if(time != 0)
		{
			yield return new WaitForSeconds((float)time);
		}
		
		StartCoroutine(Bulle_off());
	}
	
	IEnumerator Bulle_off()
	{
		GameObject obj = GameObject.Find("bulle");
		tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
		Color color = sprt.color;
		
		GameObject objt = GameObject.Find("textbulle");
		tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
		Color colort = color;
		colort.r = 0.0f;
		colort.g = 0.0f;
		colort.b = 0.0f;
		
		float target = 0.0f;
		
		// The step here is half that of the fade-in, so fading out from 1.0 takes 25 steps, about
		// 0.75 s.
		while(color.a != target)
		{
			if(color.a>target)
			{
				color.a -= 0.04f;
				if(color.a<target)
				{
					color.a = target;
				}
			}
			else
			{
				color.a += 0.04f;
				if(color.a>target)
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
	
		// Clearing this is what lets a new press start a drag.
		MyProject.Common2.KidECook_globales2.test_monnaie = 0;
	}
}
