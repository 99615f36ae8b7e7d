/*
 * Lets the player drag a utensil with the mouse. A left click that ray-hits this object's
 * collider, while utensils are the active object type and the object's ID matches the expected
 * one, hides the object and makes its companion "<name>_doigt" object follow the cursor. Update
 * switches between a free state and a held state on mypick, and calls SetPosition on each held
 * frame. SetPosition converts the cursor into local coordinates and, for the whisk and the rolling
 * pin, counts strokes in KidECook_globales.nb_move. On release the drop is tested against named
 * collision zones: a hit snaps the companion into place and advances the shared phase or script,
 * otherwise the companion is parked and the real object shown again.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;
using MyProject.Common;


public class KidECook_collision_ustensiles: MonoBehaviour {
    
    /// <summary>
    /// Found by the name "Camera" in Start and used only to turn the mouse position into a ray.
    /// </summary>
    public Camera m_ViewCamera;
    public RaycastHit hitInfo;
    public Ray ray;
    /// <summary>
    /// Companion found in Start by this object's name plus "_doigt"; it is what moves with the
    /// cursor while this object's renderer is off.
    /// </summary>
    public GameObject objpick;
    public GameObject objthis;
    /// <summary>
    /// -1 while nothing is held, 1 while this utensil is being dragged; Update branches on it.
    /// </summary>
    public int mypick;
    /// <summary>
    /// Index 0..3 into buffer_animes, advanced once per Anime_batteur call.
    /// </summary>
    public int nr_frame;
    private string[] buffer_animes = {"00_batteur_anim_fouet_1","00_batteur_anim_fouet_2","00_batteur_anim_fouet_3","00_batteur_anim_fouet_4"};
    public string name;
    public Vector3 vec;
    /// <summary>
    /// Set to this object's local position at pick time, then overwritten by SetPosition with the
    /// last cursor position where a stroke was counted, so strokes are measured from there.
    /// </summary>
    public Vector3 vec_depart;

    private static Dictionary<string, int> hh;
    private static Dictionary<string, int> hi;
    private static Dictionary<string, int> hj;

    // Use this for initialization
    void Start () {
        // GameObject.Find returns null when nothing has the name, so missing "Camera" or
        // "<name>_doigt" objects make later calls in Update throw.
        m_ViewCamera = UnityEngine.GameObject.Find("Camera").GetComponent<Camera>();
        objthis 	 = this.gameObject;
        mypick       = -1;
        nr_frame     = 0;
        objpick      = UnityEngine.GameObject.Find(objthis.name+"_doigt");
    }

    
    // Update is called once per frame
    void Update () {

        // While stop_pick is 1, or the active type is not a utensil, nothing reacts, including a
        // utensil already held, which stays where it is.
        if (KidECook_globales.stop_pick == 1) {
            return;
        }

        if (KidECook_globales.type_objet != Constants.USTENSILE) {
            return;
        }

        if (mypick == -1) {
            // on attend au moment du left click
            if (Input.GetMouseButtonDown(0)) {
                ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
                if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f)) {
                    // The global name is written before the ID check, so even a rejected click
                    // changes KidECook_globales.name, which Ajoute_objet and Retire_objet switch
                    // on.
                    KidECook_globales.name = objthis.name; 

                    KidECook_globales.id_objet = KidECook_tools.getID(KidECook_globales.name);

                    // Only the utensil that the current step expects can be picked.
                    if (KidECook_globales.id_objet != KidECook_globales.id_voulu) {
                        return;
                    }
                    KidECook_tools.Play_sfx("sfx_get");
                    mypick = 1;
                    vec_depart = objthis.transform.localPosition;
                    if (objpick.name == "plattarte_doigt") {
                        KidECook_Helper.SetVisible(objpick,true);
                    }

                    // Picking the knife (19) advances the script text and phase and shows the
                    // guide through Ajoute_objet; a release of the knife undoes each of these, so
                    // a pick and drop leaves the step unchanged.
                    switch (KidECook_globales.id_voulu) {
                    case 19 : // couteau pour tarte
                        KidECook_globales.index_textes_script++;
                        KidECook_tools.Update_textes_script();
                        KidECook_globales.phase ++;
                        
                        Ajoute_objet();
                        break;
                    case 20 : // plat tarte sur plaque
                        break;
                    case 21 : // plat tarte desserte
                        break;
                    }
                    // Registers the companion in the utensil entry of the shared str table.
                    KidECook_globales.str[KidECook_globales.str_ustensile].obj = objpick;


                    // Hide the real object so only the companion is seen; it reappears on a drop
                    // that misses.
                    objthis.GetComponent<Renderer>().enabled = false;
                    SetPosition(objpick,Input.mousePosition.x,Input.mousePosition.y);
                }
            }
        } else {

            if (Input.GetMouseButtonUp(0)) {

                ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
                if (mypick != -1) {

                    // While a slice is being cut, releasing the button is ignored and the utensil
                    // stays held.
                    if (KidECook_globales.tranche_coupe == 1) {
                        return;
                    }
                    mypick = -1;

                    // Park the companion at x=2, y=2, keeping its z; Retire_objet and
                    // range_rouleau use the same spot.
                    vec = objpick.transform.localPosition;
                    vec.x = 2;
                    vec.y = 2;
                    objpick.transform.localPosition = vec;

                    objthis.GetComponent<Renderer>().enabled = true;

                    if (KidECook_globales.id_objet != KidECook_globales.id_voulu) {
                        return;
                    }

                    // Cases 20 and 26 need a drop on "collision_plaque", and 25 and 27 need a drop
                    // on "collision_desserte". A hit snaps the companion to a fixed position,
                    // hides the real object again and returns before the reset below. A miss falls
                    // through, leaving the real object shown where it was.
                    switch (KidECook_globales.id_voulu) {
                    case 19 : // couteau pour tarte
                        KidECook_globales.index_textes_script--;
                        KidECook_tools.Update_textes_script();
                        KidECook_globales.phase --;
                        
                        // On retire l objet
                        Retire_objet();


                        break;
                    case 20 : // plat tarte sur plaque
                        // On a hit, the plaques entry receives command 4 and the phase moves on by
                        // one.
                        if (KidECook_tools.Test_Collision("collision_plaque") == 1) {
                            KidECook_tools.Play_sfx("sfx_pan");

                            vec = objpick.transform.localPosition;
                            vec.x = -0.27f;
                            vec.y = -0.65f;
                            vec.z = -16.5f;
                            objpick.transform.localPosition = vec;
                            mypick = -1;
                            KidECook_globales.phase ++;
                            KidECook_globales.id_voulu = -10;
                            KidECook_globales.id_objet = -15;
                            objthis.GetComponent<Renderer>().enabled = false;
                            KidECook_globales.str[KidECook_globales.str_plaques].commande = 4;

                            return;
                        }
                        break;
                    case 26 : // plat tarte sur plaque II
                        if (KidECook_tools.Test_Collision("collision_plaque") == 1) {
                            KidECook_tools.Play_sfx("sfx_pan");
                            
                            vec = objpick.transform.localPosition;
                            vec.x = -0.27f;
                            vec.y = -0.65f;
                            vec.z = -16.5f;
                            objpick.transform.localPosition = vec;
                            mypick = -1;
                            KidECook_globales.phase ++;
                            KidECook_globales.id_voulu = -10;
                            KidECook_globales.id_objet = -15;
                            objthis.GetComponent<Renderer>().enabled = false;
                            KidECook_globales.str[KidECook_globales.str_plaques].commande = 4;
                            
                            return;
                        }
                        break;
                    case 25 : // tarte desserte
                        if (KidECook_tools.Test_Collision("collision_desserte") == 1) {
                            KidECook_tools.Play_sfx("sfx_mold_worktop");
                            
                            // Clears flag_pick on the tarte entry, then Bloque_tout runs after
                            // placement.
                            KidECook_globales.str[KidECook_globales.str_tarte].flag_pick = 0;
                            
                            vec = objpick.transform.localPosition;
                            vec.x = 0f;
                            vec.y = -0.5f;
                            vec.z = -16.5f;
                            objpick.transform.localPosition = vec;
                            mypick = -1;
                            KidECook_globales.phase ++;
                            KidECook_globales.id_voulu = -10;
                            KidECook_globales.id_objet = -15;
                            objthis.GetComponent<Renderer>().enabled = false;
                            KidECook_tools.Bloque_tout();
                            
                            return;
                        }
                        break;
                    // The mold drop advances through Update_script rather than phase, and sits at
                    // z=-2 instead of -16.5.
                    case 27 : // moule desserte
                        if (KidECook_tools.Test_Collision("collision_desserte") == 1) {
                            KidECook_tools.Play_sfx("sfx_mold_worktop");
                            
                            KidECook_globales.str[KidECook_globales.str_moule].flag_pick = 0;
                            
                            vec = objpick.transform.localPosition;
                            vec.x = 0f;
                            vec.y = -0.5f;
                            vec.z = -2;
                            objpick.transform.localPosition = vec;
                            mypick = -1;
                            KidECook_tools.Update_script();
                            KidECook_globales.id_voulu = -10;
                            KidECook_globales.id_objet = -15;
                            objthis.GetComponent<Renderer>().enabled = false;
                            KidECook_tools.Bloque_tout();

                            
                            return;
                        }
                        break;
                    }
                    // After a missed drop both IDs get fixed negative values, so a further pick
                    // depends on a new id_voulu being set.
                    KidECook_globales.id_voulu = -10;
                    KidECook_globales.id_objet = -15;
                }
            } else {
                // No release this frame: a melange value of 1 is moved to 2 and the hold is
                // dropped without parking the companion or showing the real object.
                if (KidECook_globales.melange == 1) {
                    KidECook_globales.melange = 2;
                    mypick = -1;
                } else {
                    // A nonzero range_couteau forces a release like mouse-up, plus Retire_objet,
                    // and is cleared so this happens once.
                    if (KidECook_globales.range_couteau == 0) {
                        SetPosition(objpick,Input.mousePosition.x,Input.mousePosition.y);
                    } else {
                        mypick = -1;
                        
                        vec = objpick.transform.localPosition;
                        vec.x = 2;
                        vec.y = 2;
                        objpick.transform.localPosition = vec;
                        
                        objthis.GetComponent<Renderer>().enabled = true;

                        // On retire l objet
                        Retire_objet();

                        KidECook_globales.range_couteau = 0;

                        KidECook_globales.id_voulu = -10;
                        KidECook_globales.id_objet = -15;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Maps a pixel position to local coordinates centred on the screen. Since hw*2*x/wx reduces to
    /// 2*x/wy, both axes are scaled by half the screen height: y spans -1..1 and x spans plus or
    /// minus the aspect ratio. Example: on 1920x1080, cursor (1440,810) gives offsets (480,270) and
    /// vec (0.889,0.5). Each companion name then picks its own z and extra handling.
    /// </summary>
    void SetPosition(GameObject obj,float x,float y) {
        Vector3 vec;
        float   wx,wy,hw;

        switch (obj.name) {
        case "batteur_doigt":
            wx  = UnityEngine.Screen.width;
            wy  = UnityEngine.Screen.height;
            hw  = wx/wy;
            x  -= wx/2.0f;
            y  -= wy/2.0f;
            
            vec.x = hw * 2.0f * x / wx;
            vec.y = 2.0f * y / wy;
            vec.z = -10;

            obj.transform.localPosition = vec;

            // The whisk animation steps on every call, even before mixing starts.
            Anime_batteur();

            // With melange at 0 the whisk follows freely and no strokes are counted.
            if (KidECook_globales.melange == 0) {
                return ;
            }

            // A stroke counts when x has moved more than 0.05 from the last counted x. Example:
            // reference 0.10 and cursor 0.18 counts and becomes the new reference, while 0.13
            // would not. The reference takes the unclamped x.
            if ((vec_depart.x - vec.x) > 0.05f || (vec.x - vec_depart.x) > 0.05f) {
                KidECook_globales.nb_move ++;
                vec_depart.x = vec.x;
                KidECook_tools.Play_sfxNR("sfx_whip");
            }

            // Once mixing is on, the whisk is held to a horizontal strip, x between -0.26 and 0.26
            // at y -0.23, whatever the cursor height.
            if (vec.x > 0.26f) {
                vec.x = 0.26f;
            }
            if (vec.x < -0.26f) {
                vec.x = -0.26f;
            }
            vec.y = -0.23f;
            obj.transform.localPosition = vec;

            break;
        case "rouleau_doigt":
            // With move at 0 the roller ignores the cursor.
            if (KidECook_globales.move == 0) {
                return ;
            }
            wx  = UnityEngine.Screen.width;
            wy  = UnityEngine.Screen.height;
            hw  = wx/wy;
            x  -= wx/2.0f;
            y  -= wy/2.0f;

            vec.x = hw * 2.0f * x / wx;
            vec.y = 2.0f * y / wy;
            vec.z = -1.1f;
            // The roller sits 0.3 left of the cursor.
            vec.x -= 0.3f;

            obj.transform.localPosition = vec;

            // Vertical strokes over 0.1 always play the sound, but they only count while the
            // roller touches "pate0".
            if ((vec_depart.y - vec.y) > 0.1f || (vec.y - vec_depart.y) > 0.1f) {
                if (KidECook_tools.Test_Collision("pate0") == 1) {
                    KidECook_globales.nb_move ++;
                }
                KidECook_tools.Play_sfxNR("sfx_spread");
                vec_depart.y = vec.y;
            }

            tk2dSprite sprite;
            GameObject obj0 = UnityEngine.GameObject.Find("pate0");
            sprite = obj0.GetComponent<tk2dSprite>();
            // The dough sprite is chosen from nb_move in bands of 40. Past 160 the rolling ends:
            // final sprite, script step, roller put back by range_rouleau, move cleared so later
            // calls return early, and the hold released.
            if (KidECook_globales.nb_move < 40) {
                sprite.SetSprite("contenu_pate_tarte_boule_02 1");
            }
            if (KidECook_globales.nb_move > 40 && KidECook_globales.nb_move < 80) {
                sprite.SetSprite("rouleau_pate_tarte_01");
            }
            if (KidECook_globales.nb_move > 80 && KidECook_globales.nb_move < 120) {
                sprite.SetSprite("rouleau_pate_tarte_02");
            }
            if (KidECook_globales.nb_move > 120 && KidECook_globales.nb_move < 160) {
                sprite.SetSprite("rouleau_pate_tarte_03");
            }
            if (KidECook_globales.nb_move > 160) {
                sprite.SetSprite("rouleau_pate_tarte_04");
                KidECook_tools.Update_script();
                range_rouleau();
                KidECook_globales.move = 0;
                mypick = -1;
            }

            break;

        case "couteau_doigt":
            
            // The knife stays frozen while a slice is being cut.
            if (KidECook_globales.tranche_coupe == 1) {
                return ;
            }
            wx  = UnityEngine.Screen.width;
            wy  = UnityEngine.Screen.height;
            hw  = wx/wy;
            x  -= wx/2.0f;
            y  -= wy/2.0f;
            
            vec.x = hw * 2.0f * x / wx;
            vec.y = 2.0f * y / wy;
            vec.z = -24;


            obj.transform.localPosition = vec;
            
            break;



        // Any other companion follows the cursor at z -16 with no extra rules.
        default:

            wx  = UnityEngine.Screen.width;
            wy  = UnityEngine.Screen.height;
            hw  = wx/wy;
            x  -= wx/2.0f;
            y  -= wy/2.0f;

            vec.x = hw * 2.0f * x / wx;
            vec.y = 2.0f * y / wy;
            vec.z = -16;

            obj.transform.localPosition = vec;
            break;
        }
    }

    /// <summary>
    /// Increments nr_frame before use and wraps it after 3, so the frames run 1,2,3,0,1 and so on.
    /// Both batteur1 and batteur2 always show the same frame.
    /// </summary>
    void Anime_batteur() {

        nr_frame ++;

        if (nr_frame > 3) {
            nr_frame = 0;
        }

        tk2dSprite sprite;
        GameObject obj = UnityEngine.GameObject.Find("batteur1");
        sprite = obj.GetComponent<tk2dSprite>();
        sprite.SetSprite(buffer_animes[nr_frame]);
        obj = UnityEngine.GameObject.Find("batteur2");
        sprite = obj.GetComponent<tk2dSprite>();
        sprite.SetSprite(buffer_animes[nr_frame]);
    }

    /// <summary>
    /// Only the name "couteau" has an effect: the "pointille" object is brought to (0.1,-0.5,0).
    /// Any other name leaves the scene as it is.
    /// </summary>
    void Ajoute_objet() {


        switch (KidECook_globales.name) {
        case "couteau" : // couteau 19
            GameObject obj;
            Vector3    vec;

            obj = UnityEngine.GameObject.Find("pointille");
            vec.x = 0.1f;
            vec.y = -0.5f;
            vec.z = 0;

            obj.transform.localPosition = vec;
            
            break;
        }

    }


    /// <summary>
    /// Counterpart of Ajoute_objet: for "couteau" it sends "pointille" back to (2,2,0).
    /// </summary>
    void Retire_objet() {

        switch (KidECook_globales.name) {
        case "couteau" : // couteau 19
            Vector3 vec;
            GameObject obj;

            obj = UnityEngine.GameObject.Find("pointille");
            vec.x = 2;
            vec.y = 2;
            vec.z = 0;
            
            obj.transform.localPosition = vec;
            break;
        }
    }

    /// <summary>
    /// Ends the rolling step: shows the rolling pin, parks its companion at x=2, y=2, and sets
    /// id_voulu to -16 and id_objet to -1.
    /// </summary>
    void range_rouleau() {
        GameObject obj = UnityEngine.GameObject.Find("rouleau");
        KidECook_Helper.SetVisible(obj,true);
        obj = UnityEngine.GameObject.Find("rouleau_doigt");
        Vector3 v = obj.transform.localPosition;
        v.x = 2;
        v.y = 2;
        obj.transform.localPosition = v;
        KidECook_globales.id_voulu = -16;
        KidECook_globales.id_objet = -1;

    }

}
