using LitJson;
using MyProject.Common;
using MyProject.Common2;
using UnityEngine;

public class KidECook_payer : MonoBehaviour
{
  public Camera m_ViewCamera;
  public GameObject objhome;
  public static int nb_touch = 0;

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
   
    if (KidECook_globales2.liste == 1) return;
    
    if (Input.GetMouseButtonDown(0) )
    {
      ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);

      if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
      {
        // ouvrir la caisse
        if (KidECook_globales2.panier == 0) return;
        // Taps alternate 1, 2, 1, 2; the first shows the amount due, the second opens the wallet.
        nb_touch++;
        if (nb_touch > 2) nb_touch = 1;

        switch (nb_touch)
        {
          case 1:
            // affichage du montant a payer
            StartCoroutine(KidECook_tools2.MoveSprite_relatif("payer", -0.1f, 0.0f, 16));
            KidECook_tools2.Play_sfx("clic_sfx");
            break;
          case 2:
            // Once payment is open, later even taps do nothing, while odd taps still slide the
            // amount again.
            if(KidECook_globales2.fl_payer==1) return;
            // apparition mainouverte en caisse + fadding fond
            StartCoroutine(KidECook_fade2.Fade(0.7f, 1));

            // faire venir mainouverte et portemonaie
            StartCoroutine(KidECook_tools2.MoveSprite_relatif("mainouverte", 1.78f, 0.0f, 24));
            StartCoroutine(KidECook_tools2.MoveSprite_relatif("portemonaie", -1.08f, 0.0f, 24));
            KidECook_tools2.Change_Sprites_Position("panierback", "icone_porte_monnaie");
            KidECook_tools2.Play_sfx("sfx_coin_purse");
            KidECook_globales2.caisse = 1;
            KidECook_tools2.cache_marchandises_balance();
            KidECook_tools2.cache_marchandises_panier();

            // ajouter les sons attendre
            StartCoroutine(KidECook_tools2.MoveSprite_relatif("tirette_balance", -1.65f, 0.0f, 16));
            KidECook_tools2.InitCaisse();
            
            // verif si talnerio Mode=online afficher la CB
            if(KidECook_globales2.Mode_Game==1) StartCoroutine(KidECook_tools2.MoveSpriteXY("cartebleue",(0.439f),-(0.873f),16,true,false));
            // Set last so the payment scene is built only once, shared with the list pay button.
            KidECook_globales2.fl_payer=1;
            break;
        }
      }
    }
  }
}
