/*
 * Lets the player pay with ten-cent coins by dragging one onto an open hand, and take paid coins
 * back off a stack. Each frame Update first runs Verif_pieces_main, which handles a press on the
 * top stacked coin, and then handles a press on this object's own collider. Both share mypickup,
 * so whichever claims the press owns the drag and the drop. A drop on the hand moves 0.10 from
 * prix_marchandises to totaldollars and stacks a sprite, unless verif_depasse finds the total
 * would pass the price. An exact payment ends the round. The static flags test_monnaie, fl_test
 * and gagne are also used by KidECook_piece2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyProject.Common2;

public class KidECook_piece10 : MonoBehaviour {

    public Camera m_ViewCamera;
    /// <summary>
    /// hitInfo and ray are scratch values rewritten by every raycast; only whether the raycast hit
    /// is used, never the hit details.
    /// </summary>
    public RaycastHit hitInfo;
    public Ray ray;
    private GameObject objpiece;
    /// <summary>
    /// -1 while nothing is held, 1 while a coin is dragged; Update and Verif_pieces_main both read
    /// and reset it.
    /// </summary>
    private long mypickup;

	// Use this for initialization
	void Start () {
        // GameObject.Find returns null when no object has that name, so a scene without Camera or
        // piece10p throws on the first member access.
        m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
        objpiece = GameObject.Find("piece10p");
        mypickup = -1;
    }
	
	// Update is called once per frame
	void Update () {
        // Running this first means a press on the top stacked coin sets mypickup before the
        // loose-coin check below, which is then skipped. On release this method handles the drop
        // unless indexp010 is negative; in that case it returns at once and the drop falls through
        // to the code below.
        Verif_pieces_main();
        if (mypickup == -1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // While test_monnaie is 1 presses are ignored, so no coin can be grabbed while a
                // seller bubble is showing; verif_depasse sets it and Bulle_off clears it.
                if (KidECook_globales2.test_monnaie == 1)
                {
                    return;
                }
                ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
                // The huge distance makes the ray effectively unlimited; only this object's
                // collider is tested, not the whole scene.
                if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f))
                {
                    mypickup = 1;
                    SetPosition(Input.mousePosition.x, Input.mousePosition.y);
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
            if (mypickup != -1)
            {
                mypickup = -1;

                // A drop counts as a payment only when Test_Collision returns 1 for the object
                // named mainouverte.
                if (KidECook_tools2.Test_Collision("mainouverte") == 1)
                {
                    // Returning here skips the credit: verif_depasse has already shown the
                    // reminder and started moving the coin, so an overpaying coin leaves both
                    // totals unchanged.
                    if (verif_depasse(0.10f) == true)
                    {
                        KidECook_tools2.Play_sfx("sfx_right_change");
                        return;
                    }
                    KidECook_tools2.Play_sfx("sfx_payment_coin");
                    long index = KidECook_globales2.indexp010;
                    // Only five stack slots get a sprite of their own. With indexp010 = 1 the
                    // index becomes 2, and p010[2] is placed at target010[4], target010[5]. At 4
                    // or above, or once gagne is 1, only the count rises.
                    if (index < 4 && KidECook_globales2.gagne == 0)
                    {
                        index++;
                        KidECook_globales2.indexp010++;
                        // p010 needs at least five entries and target010 at least ten, since index
                        // can reach 4 and read slots 8 and 9.
                        Vector3 pos = KidECook_globales2.p010[KidECook_globales2.indexp010].transform.localPosition;
                        pos.x = KidECook_tools2.target010[(index * 2) + 0];
                        pos.y = KidECook_tools2.target010[(index * 2) + 1];
                        KidECook_globales2.p010[KidECook_globales2.indexp010].transform.localPosition = pos;
                        KidECook_globales2.p010[KidECook_globales2.indexp010].transform.parent = GameObject.Find("bras").transform;
                    }
                    else
                    {
                        KidECook_globales2.indexp010++;
                    }
                    // Clearing fl_test allows Verif_pieces_main to take a stacked coin back again.
                    KidECook_globales2.fl_test = 0;
                    // The coin's value leaves the amount owed and joins the amount paid, and both
                    // on-screen texts are refreshed in the current language's currency.
                    KidECook_globales2.totaldollars += 0.10f;
                    KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    KidECook_globales2.prix_marchandises -= 0.10f;
                    KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);

                    KidECook_tools2.Place_objet("piece10p", 4, 4);
                }
                else
                {
                    // A drop anywhere else credits nothing, but fl_test is still cleared so the
                    // stack stays usable.
                    KidECook_tools2.Place_objet("piece10p", 4, 4);
                    KidECook_globales2.fl_test = 0;
                }
            }

            return ;
        }
        else
        {
            // Reached only while a coin is held and the button was not released this frame, so the
            // coin tracks the cursor.
            SetPosition(Input.mousePosition.x, Input.mousePosition.y);
        }
	}

    //tool
    void SetPosition(float x, float y)
    {
        // Converts pixels to coordinates centred on the screen: y runs from -1 at the bottom to 1
        // at the top, and x is scaled by the aspect ratio. On a 1920x1080 screen the mouse at
        // (1920, 1080) gives x = 2*1.78*960/1920 ≈ 1.78 and y = 1, and the centre gives (0, 0).
        Vector3 pos;
        float width = Screen.width;
        float height = Screen.height;
        float ratio_ecrans = width / height;
        x = x - (width / 2);
        y = y - (height / 2);
        pos.x = (ratio_ecrans*2)*x / width;
        pos.y = 2 * y / height;
        // The result is written to localPosition, so it is relative to the piece's parent, with
        // depth fixed at -16.1.
        pos.z = -16.1f;

        objpiece.transform.localPosition = pos;
    }
    /// <summary>
    /// Handles the stack of paid ten-cent coins. A press on the top coin takes that payment back,
    /// and the release follows the same drop rules as Update. A negative indexp010 means the stack
    /// is empty and nothing happens.
    /// </summary>
    void Verif_pieces_main()
    {
        if (KidECook_globales2.indexp010 < 0)
        {
            return;
        }
        long index;
        Vector3 pos;
        GameObject p0;
        // Only five stack sprites exist, so with more coins paid p010[4] stands for all of them;
        // for example, indexp010 = 6 selects p010[4].
        if (KidECook_globales2.indexp010 < 5)
        {
            p0 = KidECook_globales2.p010[KidECook_globales2.indexp010];
        }
        else
        {
            p0 = KidECook_globales2.p010[4];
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
                // fl_test must be 0, so a second stacked coin cannot be taken while one is already
                // being dragged.
                if (p0.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f) && KidECook_globales2.fl_test == 0)
                {
                    // Taking a coin back reverses a payment: 0.10 leaves totaldollars and returns
                    // to prix_marchandises.
                    KidECook_globales2.fl_test = 1;
                    p0.transform.parent = null;
                    KidECook_globales2.totaldollars -= 0.10f;
                    KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    KidECook_globales2.prix_marchandises += 0.10f;
                    KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    mypickup = 1;
                    // The object that follows the cursor is piece10p, through SetPosition, not the
                    // stack sprite p0.
                    SetPosition(Input.mousePosition.x, Input.mousePosition.y);
                    // With more than five coins counted, the top sprite still stands for the rest,
                    // so it goes back onto bras and only the count drops, for example from 6 to 5.
                    // Otherwise the sprite is moved to (-4, -4) and the count drops, for example
                    // from 2 to 1, which leaves p010[1] as the new top coin.
                    if (KidECook_globales2.indexp010 > 4)
                    {
                        p0.transform.parent = GameObject.Find("bras").transform;
                        KidECook_globales2.indexp010--;
                    }
                    else
                    {
                        StartCoroutine(KidECook_tools2.MoveSpriteXY_obj(KidECook_globales2.p010[KidECook_globales2.indexp010], -4f, -4f, 96, false));
                        // From 0 this gives -1, so on release this method returns early and Update
                        // processes the drop.
                        KidECook_globales2.indexp010--;
                    }
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
            if (mypickup != -1)
            {
                mypickup = -1;
                
                // Same drop handling as in Update, including the overpayment check and the
                // five-sprite limit.
                if (KidECook_tools2.Test_Collision("mainouverte") == 1)
                {
                    if (verif_depasse(0.10f) == true)
                    {
                        KidECook_tools2.Play_sfx("sfx_right_change");
                        return;
                    }
                    KidECook_tools2.Play_sfx("sfx_payment_coin");
                    index = KidECook_globales2.indexp010;
                    if (index < 4 && KidECook_globales2.gagne == 0)
                    {
                        index++;
                        KidECook_globales2.indexp010++;
                        pos = KidECook_globales2.p010[KidECook_globales2.indexp010].transform.localPosition;
                        pos.x = KidECook_tools2.target010[(index*2) + 0];
                        pos.y = KidECook_tools2.target010[(index*2) + 1];
                        KidECook_globales2.p010[KidECook_globales2.indexp010].transform.localPosition = pos;
                        KidECook_globales2.p010[KidECook_globales2.indexp010].transform.parent = GameObject.Find("bras").transform;
                    }
                    else
                    {
                        KidECook_globales2.indexp010++;
                    }
                    KidECook_globales2.fl_test = 0;
                    KidECook_globales2.totaldollars += 0.10f;
                    KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    KidECook_globales2.prix_marchandises -= 0.10f;
                    KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);

                    KidECook_tools2.Place_objet("piece10p", 4, 4);
                }
                else
                {
                    KidECook_tools2.Place_objet("piece10p", 4, 4);
                    KidECook_globales2.fl_test = 0;
                }
            }
            return;
        }
        else
        {
            SetPosition(Input.mousePosition.x, Input.mousePosition.y);
        }
    }
    /// <summary>
    /// Compares the price with totaldollars plus somme, both rounded to cents, so that repeated
    /// 0.10f additions compare cleanly. Returns true only on overpayment. An exact match returns
    /// false, so the caller still credits the final coin after this method has ended the round.
    /// </summary>
    public bool verif_depasse(float somme)
    {
        string _bulle_reminder = KidECook_languagetreatment.GetTextWithKey("SELLER_payment_reminder");
        string _bulle_bye = KidECook_languagetreatment.GetTextWithKey("SELLER_payment_bye");

        // Example: prix_a_payer 2.30 with totaldollars 2.25 gives 2.35, an overpayment;
        // totaldollars 2.20 gives exactly 2.30, the final coin. Any lower total changes no state.
        float rond = Mathf.Round(KidECook_globales2.prix_a_payer * 100)/100;
        float rond2 = Mathf.Round((KidECook_globales2.totaldollars + somme) * 100) / 100;
        if ( rond2 > rond)
        {
            // New pickups stay blocked until Bulle_off, started by Bulle_on after its 2-second
            // hold, resets this flag.
            KidECook_globales2.test_monnaie = 1;
            StartCoroutine(Bulle_on(_bulle_reminder, 2));
            StartCoroutine(KidECook_tools2.MoveSpriteXY("piece10p", 4.049f, -0.071f, 12, true));
            return true;
        }
        if (rond2 == rond)
        {
            // gagne = 1 makes the caller stop placing stack sprites, and test_monnaie stays 1
            // until the goodbye bubble has faded.
            KidECook_globales2.gagne = 1;
            KidECook_globales2.test_monnaie = 1;
            StartCoroutine(Bulle_on(_bulle_bye, 2));
            StartCoroutine(KidECook_tools2.MoveSpriteXY("piece10p", 4.049f, -0.071f, 96, false));
            Rammasse_argent();
            KidECook_tools2.Play_sfx("sfx_new");
            return false;
        }
        return false;
    }
    /// <summary>
    /// Fades the bulle sprite and the textbulle text in together, holds them for time seconds, then
    /// starts Bulle_off; with time 0 the fade-out starts at once.
    /// </summary>
    IEnumerator  Bulle_on(string texte, int time = 0)
    {
        GameObject obj = GameObject.Find("bulle");
        tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
        Color color = sprt.color;

        GameObject objt = GameObject.Find("textbulle");
        tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
        // The text copies the bubble's alpha but has its colour forced to black.
        Color colort = color;
        colort.r = 0;
        colort.g = 0;
        colort.b = 0;

        float target = 1.0f;

        GameObject.Find("textbulle").GetComponent<tk2dTextMesh>().text = texte;
        GameObject.Find("textbulle").GetComponent<tk2dTextMesh>().Commit();

        // Alpha changes by 0.08 every 0.03 seconds and is clamped onto the target, which lets the
        // exact comparison end. From 0 this takes 13 steps, about 0.4 seconds.
        while (color.a != target)
        {
            if (color.a > target)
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

        if (time != 0)
        {
            yield return new WaitForSeconds(time);
        }

        StartCoroutine(Bulle_off());

    }
    /// <summary>
    /// Fades both objects back to alpha 0 at 0.04 per 0.03 seconds, 25 steps or about 0.75 seconds
    /// from full. Only then does it clear test_monnaie so coins can be grabbed again.
    /// </summary>
    IEnumerator Bulle_off()
    {
        GameObject obj = GameObject.Find("bulle");
        tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
        Color color = sprt.color;

        GameObject objt = GameObject.Find("textbulle");
        tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
        Color colort = color;
        colort.r = 0;
        colort.g = 0;
        colort.b = 0;

        float target = 0.0f;

        while (color.a != target)
        {
            if (color.a > target)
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
    /// <summary>
    /// Hides the open hand and animates the closed hand, then sets fl_porte_monnaie to 1.
    /// </summary>
    void Rammasse_argent()
    {
        GameObject obj = GameObject.Find("mainouverte");
        KidECook_Helper.SetVisible(obj, false);

        obj = GameObject.Find("mainfermee");

        Vector3 pos= obj.transform.localPosition;
        // posfinal keeps the closed hand's position from the scene. The hand is snapped to
        // (-0.962, -0.247) and moved back there, so it ends where the layout put it.
        Vector3 posfinal = pos;

        pos.x = -0.962f;
        pos.y = -0.247f;
        obj.transform.localPosition = pos;

        StartCoroutine(KidECook_tools2.MoveSpriteXY("mainfermee", posfinal.x, posfinal.y, 4, true));
        KidECook_globales2.fl_porte_monnaie = 1;
    }
}
