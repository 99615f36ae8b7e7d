/*
 * Opens the left-hand shopping list when the basket is clicked or when force_lister is set,
 * refreshing the list and setting liste so repeated clicks are ignored. A normal open slides the
 * list in with a sound and a dark veil, while a forced open just places the list at its final x.
 * In score mode, one item is first taken off the list counter.
 */
using System;
using LitJson;
using MyProject.Common;
using MyProject.Common2;
using UnityEngine;

public class KidECook_panier : MonoBehaviour
{
  public Camera m_ViewCamera;
  public static float[] color_texte = { 0f, 0f, 0f, 1.0f, 0f, 0f, 0.8f, 0f, 0f, 0.6f, 0f, 0f, 0.4f, 0f, 0f, 0f, 0f, 0f };
  public static string[] names_icones_liste = { "icone_liste_ghost", "icone_liste5", "icone_liste4", "icone_liste3","icone_liste2" };

  void Start()
  {
    m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
	KidECook_tools2.Clear_Liste();
  }

  void Update()
  {
    RaycastHit hitInfo;
    Ray ray;
    if (KidECook_globales2.Flags != 0) return;
    if (KidECook_globales2.move == 1) return;
    if (KidECook_globales2.assez == 1) return;
    
    // When force_lister is 1, the ray test is bypassed, so the list opens without a click.
    if (Input.GetMouseButtonDown(0) || KidECook_globales2.force_lister==1) // la touch up fait l inverse !
    {
      ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
      
      if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f) || (KidECook_globales2.force_lister==1))
      {
        if (KidECook_globales2.liste == 1) return;
		
        // verif si mode score , y a anma a la liste pour quil retir les trucs
        if (KidECook_globales2.Mode_Game == 2 && Verif_mode_game_liste()==1) return;
        KidECook_tools2.Update_Liste();

        if (KidECook_globales2.force_lister == 1)
        {
          // -1.401 equals -0.244 plus the -1.157 relative slide of a normal open, so both paths
          // end at the same x.
          KidECook_tools2.Place_objet("listegauche", -1.401f, -0.013f);
          KidECook_globales2.force_lister=0;
        }
        else
        {
          KidECook_tools2.Place_objet("listegauche", -0.244f, -0.013f);
          StartCoroutine(KidECook_tools2.MoveSprite_relatif("listegauche", -1.157f, 0.0f, 24));
          KidECook_tools2.Play_sfx("pop_up_sfx");

		  // voile sombre
          StartCoroutine(KidECook_fade2.Fade(0.7f, 1));
        }
		
        KidECook_globales2.liste = 1;
      }
    }
  }

  /// <summary>
  /// Always returns 0, so the score-mode check in Update never stops the list from opening; it only
  /// decrements the counter and updates the counter's text, colour and icon.
  /// </summary>
  int Verif_mode_game_liste()
  {
    // verifie si ya deja objet dans la liste et si y en a,on en retir 1
    if (KidECook_globales2.nbliste == 0)
    {
      GameObject ff;
      ff = GameObject.Find("iconeliste2");
      KidECook_Helper.SetVisible(ff, true);
      KidECook_tools2.Clear_Liste_all();
      return 0;
    }
    
    // si limiter a 1 => non
    if(KidECook_globales2.force_lister==1) return 0;
    
    KidECook_globales2.nbliste--;
    GameObject f;
    f = GameObject.Find("texteiconeliste");
    f.GetComponent<tk2dTextMesh>().text = KidECook_globales2.nbliste.ToString("0") + " x";
    f.GetComponent<tk2dTextMesh>().Commit();

    if (KidECook_globales2.nbliste == 0)
    {
      KidECook_Helper.SetVisible(f, false);
    }

    // texte color
    tk2dTextMesh text1 = f.GetComponent<tk2dTextMesh>();
    Color col = text1.color;
    // color_texte holds three channels per count, so nbliste 2 reads indices 6 to 8 and gives red
    // 0.8. names_icones_liste is indexed by the same count, so nbliste must stay between 0 and 4.
    col.r = color_texte[KidECook_globales2.nbliste * 3];
    col.g = color_texte[KidECook_globales2.nbliste * 3 + 1];
    col.b = color_texte[KidECook_globales2.nbliste * 3 + 2];
    text1.color = col;

	// icone categorie
    f = GameObject.Find("iconeliste");
    tk2dSprite spr = f.GetComponent<tk2dSprite>();
    spr.SetSprite(names_icones_liste[KidECook_globales2.nbliste]);

    return 0;
  }
}
