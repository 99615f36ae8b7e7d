/*
 * Lets the player pay with two-unit coins: drag one onto an open hand, or pull a paid coin back
 * off the stack. Update calls Verif_pieces_main first, which can claim a press on the top stacked
 * coin, and then tests this object's collider for a fresh coin. Both share mypickup, so only one
 * path owns a given drag and its release. A drop on the hand shifts 2.0 from prix_marchandises to
 * totaldollars and adds a stack sprite, unless verif_depasse detects overpayment. An exact total
 * ends the round. test_monnaie, fl_test and gagne are static flags also used by KidECook_piece10.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyProject.Common2;

public class KidECook_piece2 : MonoBehaviour {

    public Camera m_ViewCamera;
    /// <summary>
    /// Reused by each raycast; only the yes/no hit result is used.
    /// </summary>
    public RaycastHit hitInfo;
    public Ray ray;
    private GameObject objpiece;
    /// <summary>
    /// -1 when idle and 1 while dragging; both input paths read and reset it.
    /// </summary>
    private long mypickup;

	// Use this for initialization
	void Start () {
        // Both lookups need objects with exactly these names; a missing one leaves null and the
        // next access throws.
        m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
        objpiece = GameObject.Find("piece2p");
        mypickup = -1;
    }
	
	// Update is called once per frame
	void Update () {
        // Called before the loose-coin handling, so a press on the top stacked coin claims
        // mypickup and the press check below is skipped. On release the drop is processed there,
        // unless indexp2 is negative and it returns early, leaving the drop to the code below.
        Verif_pieces_main();
        if (mypickup == -1)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // Presses are ignored while test_monnaie is 1, which covers the whole time a
                // seller bubble is visible.
                if (KidECook_globales2.test_monnaie == 1)
                {
                    return;
                }
                ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
                // Tests only this object's collider, with a distance large enough to be unlimited.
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

                // Payment requires Test_Collision to return 1 for mainouverte; otherwise the else
                // branch runs.
                if (KidECook_tools2.Test_Collision("mainouverte") == 1)
                {
                    // On overpayment verif_depasse has already shown the reminder and moved the
                    // coin, and returning here keeps both totals as they were.
                    if (verif_depasse(2) == true)
                    {
                        KidECook_tools2.Play_sfx("sfx_right_change");
                        return;
                    }
                    KidECook_tools2.Play_sfx("sfx_payment_coin");
                    long index = KidECook_globales2.indexp2;
                    // Sprites exist for five slots only. From indexp2 = 0 the index becomes 1, and
                    // p200[1] goes to target2[2], target2[3]. From 4 upward, or after gagne is
                    // set, the count grows with no new sprite.
                    if (index < 4 && KidECook_globales2.gagne == 0)
                    {
                        index++;
                        KidECook_globales2.indexp2++;
                        // p200 needs at least five objects and target2 at least ten values, since
                        // index can reach 4 and read slots 8 and 9.
                        Vector3 pos = KidECook_globales2.p200[KidECook_globales2.indexp2].transform.localPosition;
                        pos.x = KidECook_tools2.target2[(index * 2) + 0];
                        pos.y = KidECook_tools2.target2[(index * 2) + 1];
                        KidECook_globales2.p200[KidECook_globales2.indexp2].transform.localPosition = pos;
                        KidECook_globales2.p200[KidECook_globales2.indexp2].transform.parent = GameObject.Find("bras").transform;
                    }
                    else
                    {
                        KidECook_globales2.indexp2++;
                    }
                    // Reset so that Verif_pieces_main can take a stacked coin back on the next
                    // press.
                    KidECook_globales2.fl_test = 0;
                    // The 2.0 moves from the amount owed to the amount paid, and both texts are
                    // redrawn with the currency for the current language.
                    KidECook_globales2.totaldollars += 2f;
                    KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    KidECook_globales2.prix_marchandises -= 2.0f;
                    KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);

                    KidECook_tools2.Place_objet("piece2p", 4, 4);
                }
                else
                {
                    // A miss credits nothing but still clears fl_test.
                    KidECook_tools2.Place_objet("piece2p", 4, 4);
                    KidECook_globales2.fl_test = 0;
                }
            }

            return ;
        }
        else
        {
            // Runs each frame the button stays held with a coin picked up, keeping piece2p under
            // the cursor.
            SetPosition(Input.mousePosition.x, Input.mousePosition.y);
        }
	}

    //tool
    void SetPosition(float x, float y)
    {
        // Maps pixels to a centre-origin space where y spans -1 to 1 and x spans the aspect ratio
        // either way. On 1024x768 the mouse at (1024, 384) gives x = 2*1.33*512/1024 ≈ 1.33 and y
        // = 0.
        Vector3 pos;
        float width = Screen.width;
        float height = Screen.height;
        float ratio_ecrans = width / height;
        x = x - (width / 2);
        y = y - (height / 2);
        pos.x = (ratio_ecrans*2)*x / width;
        pos.y = 2 * y / height;
        // Stored as localPosition, so the position is relative to the parent of piece2p, with
        // fixed depth -16.1.
        pos.z = -16.1f;

        objpiece.transform.localPosition = pos;
    }
    /// <summary>
    /// Manages the stack of paid two-unit coins. Pressing the top coin refunds it into the amount
    /// owed and starts a drag, and the release is treated like a drop in Update. A negative indexp2
    /// means there is nothing to take.
    /// </summary>
    void Verif_pieces_main()
    {
        if (KidECook_globales2.indexp2 < 0)
        {
            return;
        }
        long index;
        Vector3 pos;
        GameObject p0;
        // The stack shows at most five sprites; with indexp2 = 7 the top is p200[4].
        if (KidECook_globales2.indexp2 < 5)
        {
            p0 = KidECook_globales2.p200[KidECook_globales2.indexp2];
        }
        else
        {
            p0 = KidECook_globales2.p200[4];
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
                // fl_test must be 0, so only one stacked coin can be taken back at a time.
                if (p0.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f) && KidECook_globales2.fl_test == 0)
                {
                    // Taking the coin back undoes its payment: 2.0 comes off totaldollars and
                    // returns to prix_marchandises.
                    KidECook_globales2.fl_test = 1;
                    p0.transform.parent = null;
                    KidECook_globales2.totaldollars -= 2.0f;
                    KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    KidECook_globales2.prix_marchandises += 2.0f;
                    KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    mypickup = 1;
                    // The dragged object is piece2p, not the stack sprite p0.
                    SetPosition(Input.mousePosition.x, Input.mousePosition.y);
                    // Above five coins the top sprite still represents the rest, so it is
                    // re-attached to bras and only the count drops, for example from 7 to 6.
                    // Otherwise the sprite is moved to (-4, -4) and the count drops, for example
                    // from 3 to 2.
                    if (KidECook_globales2.indexp2 > 4)
                    {
                        p0.transform.parent = GameObject.Find("bras").transform;
                        KidECook_globales2.indexp2--;
                    }
                    else
                    {
                        StartCoroutine(KidECook_tools2.MoveSpriteXY_obj(KidECook_globales2.p200[KidECook_globales2.indexp2], -4f, -4f, 96, false));
                        // A count of 0 becomes -1, so this method exits early on release and
                        // Update handles the drop.
                        KidECook_globales2.indexp2--;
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
                
                // Mirrors the drop handling in Update, including the overpayment check and the
                // five-sprite limit.
                if (KidECook_tools2.Test_Collision("mainouverte") == 1)
                {
                    if (verif_depasse(2) == true)
                    {
                        KidECook_tools2.Play_sfx("sfx_right_change");
                        return;
                    }
                    KidECook_tools2.Play_sfx("sfx_payment_coin");
                    index = KidECook_globales2.indexp2;
                    if (index < 4 && KidECook_globales2.gagne == 0)
                    {
                        index++;
                        KidECook_globales2.indexp2++;
                        pos = KidECook_globales2.p200[KidECook_globales2.indexp2].transform.localPosition;
                        pos.x = KidECook_tools2.target2[(index * 2) + 0];
                        pos.y = KidECook_tools2.target2[(index * 2) + 1];
                        KidECook_globales2.p200[KidECook_globales2.indexp2].transform.localPosition = pos;
                        KidECook_globales2.p200[KidECook_globales2.indexp2].transform.parent = GameObject.Find("bras").transform;
                    }
                    else
                    {
                        KidECook_globales2.indexp2++;
                    }
                    KidECook_globales2.fl_test = 0;
                    KidECook_globales2.totaldollars += 2f;
                    KidECook_tools2.Change_Texte("totaldollars", KidECook_globales2.totaldollars, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);
                    KidECook_globales2.prix_marchandises -= 2.0f;
                    KidECook_tools2.Change_Texte("prixmarchandises", KidECook_globales2.prix_marchandises, KidECook_tools2.monaie[KidECook_globales2.language], string.Empty);

                    KidECook_tools2.Place_objet("piece2p", 4, 4);
                }
                else
                {
                    KidECook_tools2.Place_objet("piece2p", 4, 4);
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
    /// Rounds the price and totaldollars plus somme to cents and compares them. Only an overpayment
    /// returns true; an exact total returns false so the caller still credits the final coin, after
    /// this method has already closed the round.
    /// </summary>
    public bool verif_depasse(float somme)
    {
        string _bulle_reminder = KidECook_languagetreatment.GetTextWithKey("SELLER_payment_reminder");
        string _bulle_bye = KidECook_languagetreatment.GetTextWithKey("SELLER_payment_bye");

        // Example: prix_a_payer 5.00 with totaldollars 4.00 gives 6.00, rejected; totaldollars
        // 3.00 gives exactly 5.00, which ends the round. A lower total changes nothing.
        float rond = Mathf.Round(KidECook_globales2.prix_a_payer * 100) / 100;
        float rond2 = Mathf.Round((KidECook_globales2.totaldollars + somme) * 100) / 100;
        if (rond2 > rond)
        {
            // Presses stay blocked until Bulle_off finishes after the 2-second reminder.
            KidECook_globales2.test_monnaie = 1;
            StartCoroutine(Bulle_on(_bulle_reminder, 2));
            StartCoroutine(KidECook_tools2.MoveSpriteXY("piece2p", 4.049f, -0.071f, 12, true));
            return true;
        }
        if (rond2 == rond)
        {
            // gagne stops further stack sprites from being placed, and test_monnaie stays set
            // through the goodbye bubble.
            KidECook_globales2.gagne = 1;
            KidECook_globales2.test_monnaie = 1;
            StartCoroutine(Bulle_on(_bulle_bye, 2));
            StartCoroutine(KidECook_tools2.MoveSpriteXY("piece2p", 4.049f, -0.071f, 96, false));
            Rammasse_argent();
            KidECook_tools2.Play_sfx("sfx_new");
            return false;
        }
        return false;
    }
    /// <summary>
    /// Shows text in the bulle bubble by fading sprite and text in together, waits time seconds
    /// when time is non-zero, then starts the fade-out.
    /// </summary>
    IEnumerator  Bulle_on(string texte, int time = 0)
    {
        GameObject obj = GameObject.Find("bulle");
        tk2dSprite sprt = obj.GetComponent<tk2dSprite>();
        Color color = sprt.color;

        GameObject objt = GameObject.Find("textbulle");
        tk2dTextMesh textmesh = objt.GetComponent<tk2dTextMesh>();
        // The text takes the bubble's alpha but its colour is forced to black.
        Color colort = color;
        colort.r = 0;
        colort.g = 0;
        colort.b = 0;

        float target = 1.0f;

        GameObject.Find("textbulle").GetComponent<tk2dTextMesh>().text = texte;
        GameObject.Find("textbulle").GetComponent<tk2dTextMesh>().Commit();

        // Steps of 0.08 every 0.03 seconds, clamped at the target so the loop ends; from 0 it
        // takes 13 steps.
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
    /// Fades bubble and text to alpha 0 in steps of 0.04, 25 steps from full, then clears
    /// test_monnaie to unblock coin presses.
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
    /// Hides the open hand, slides the closed hand in from (-0.962, -0.247) to its position in the
    /// scene, and sets fl_porte_monnaie to 1.
    /// </summary>
    void Rammasse_argent()
    {
        GameObject obj = GameObject.Find("mainouverte");
        KidECook_Helper.SetVisible(obj, false);

        obj = GameObject.Find("mainfermee");

        Vector3 pos= obj.transform.localPosition;
        // The scene position is saved before the snap so the animation ends at the hand's layout
        // place.
        Vector3 posfinal = pos;

        pos.x = -0.962f;
        pos.y = -0.247f;
        obj.transform.localPosition = pos;

        StartCoroutine(KidECook_tools2.MoveSpriteXY("mainfermee", posfinal.x, posfinal.y, 4, true));
        KidECook_globales2.fl_porte_monnaie = 1;
    }
}
