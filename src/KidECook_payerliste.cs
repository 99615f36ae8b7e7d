/*
 * Starts payment from the shopping list when the list is clicked while visible, or at once when
 * force_payer is set. The list slides back out, the open hand and purse slide in, goods on the
 * scale and in the basket are hidden, and the till is set up. Nothing happens while move is set,
 * when the goods price is zero, or once fl_payer is 1.
 */
using LitJson;
using MyProject.Common;
using MyProject.Common2;
using UnityEngine;

public class KidECook_payerliste : MonoBehaviour
{
  public Camera m_ViewCamera;

  // Start is called before the first frame update
  void Start()
  {
    m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
  }

  // Update is called once per frame
  void Update()
  {
    RaycastHit hitInfo;
    Ray ray;
    
    if (KidECook_globales2.move == 1) return;

    if (KidECook_tools2.isVisible("payerliste") == false && KidECook_globales2.force_payer==0) return;


    if (Input.GetMouseButtonDown(0) || (KidECook_globales2.force_payer==1) )
    {
      ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);

      if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f) || (KidECook_globales2.force_payer==1) )
      {
        if (KidECook_globales2.prix_marchandises == 0f) return;
        if (KidECook_globales2.fl_payer == 1) return;

        // +1.157 reverses the -1.157 slide that opened the list.
        StartCoroutine(KidECook_tools2.MoveSprite_relatif("listegauche", 1.157f, 0.0f, 24));
        KidECook_tools2.Play_sfx("pop_up_sfx");

        // faire venir mainouverte et portemonaie
        StartCoroutine(KidECook_tools2.MoveSprite_relatif("mainouverte", 1.78f, 0.0f, 24));
        StartCoroutine(KidECook_tools2.MoveSprite_relatif("portemonaie", -1.08f, 0.0f, 24));
        KidECook_tools2.Change_Sprites_Position("panierback", "icone_porte_monnaie");
        KidECook_globales2.caisse = 1;
        KidECook_tools2.Play_sfx("sfx_coin_purse");
        KidECook_tools2.cache_marchandises_balance();
        KidECook_tools2.cache_marchandises_panier();

        // ajouter les sons attendre
        StartCoroutine(KidECook_tools2.MoveSprite_relatif("tirette_balance", -1.65f, 0.0f, 16));

        KidECook_tools2.InitCaisse();

        // verif si talnerio Mode=online afficher la CB
        if(KidECook_globales2.Mode_Game==1) StartCoroutine(KidECook_tools2.MoveSpriteXY("cartebleue",0.439f,-0.873f,16,true,false));
        // fl_payer blocks any repeat payment, and setting liste back to 0 lets the basket click
        // open the list again.
        KidECook_globales2.fl_payer = 1;
        KidECook_globales2.liste = 0;
      }
    }
  }
}
