/*
 * Spins the options wheel continuously. When the wheel is clicked while neither move nor options
 * is set, it plays a click, fades the sub-menu and slides the little-options checkbox bubble into
 * place. Start also picks the title sprite that matches the current language.
 */
using UnityEngine;
using System.Collections.Generic;
using MyProject.Common;
using MyProject.Common2;

public class KidECook_options_little : MonoBehaviour
{
  public GameObject objthis;
  public Vector3 rotate;
  public Camera m_ViewCamera;
  public RaycastHit hitInfo;
  public Ray ray;
  static Dictionary<string, int> hu = null;

  void Start()
  {
    objthis = gameObject;
    rotate.x=0;
    rotate.y=0;
    rotate.z=0;

    m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();

	// loader titre
	GameObject titre=GameObject.Find("titre_littlemarket");
	tk2dSprite sprt=titre.GetComponent<tk2dSprite>();
	// Languages outside the seven listed leave the title sprite unchanged.
	switch(KidECook_languagetreatment.myLanguage)
	{
	case "English":
	  sprt.SetSprite("titre_en");
	  break;
	case "French":
	  sprt.SetSprite("titre_fr");
	  break;
	case "German":
	  sprt.SetSprite("titre_de");
	  break;
	case "Spanish":
	  sprt.SetSprite("titre_es");
	  break;
	case "Italian":
	  sprt.SetSprite("titre_it");
	  break;
	case "Dutch":
	  sprt.SetSprite("titre_nl");
	  break;
	case "Portuguese":
	  sprt.SetSprite("titre_pt");
	  break;
	default:
	  break;
	}
  }
   
  void Update()
  {
    Quaternion rotation;
    float f = Time.deltaTime * 60f;
	// gestion de la roue dans les options little
	
	// anim rotate
	rotate.z-=(2.0f*f);
	rotation = Quaternion.Euler(rotate);
	objthis.transform.localRotation = rotation;
	
	if(KidECook_globales2.move==1) return;
	if(KidECook_globales2.options==1) return;
	
	if ( Input.GetMouseButtonDown(0))
	{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000f))
			{
			  KidECook_tools2.Play_sfx("clic_sfx");
			  StartCoroutine(KidECook_fade_sub_menu.Fade(0.5f,0f ));

			  KidECook_globales2.move=1;  // to show checkbox
			  // deplacer la checkbox
			  StartCoroutine(KidECook_tools2.MoveSpriteXY("bulle_options_little_choix",-1.099f,-0.921f,24,true,false));
              // Setting options to 1 makes this Update ignore further clicks on the wheel.
              KidECook_globales2.options=1;  // on ecoute le touch de la roue options
            }
    }
  }
}
