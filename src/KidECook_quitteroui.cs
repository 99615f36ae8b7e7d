/*
 * Resets a cooking scene and returns to recipe selection when this object's collider is clicked.
 * Update raycasts from the camera named "Camera" on each left click. On a hit, or when
 * KidECook_globales.force_quitter is 1 at the moment of a click, it clears flags, moves
 * bullequitterbulle, plays a sound, runs Clear_all_objs in the same frame and then starts
 * coShowPub. Clear_all_objs resets shared KidECook_globales state, destroys spawned objects, and
 * hides named scene objects or moves them to fixed places. It calls Re_init_emplacements before
 * KidECook_tools.Init_les_structures. coShowPub waits on Dalberix.rentaTia before it reactivates
 * obj_master_recettes, so the recipe screen comes back only after the scene has been reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MyProject.Common;

public class KidECook_quitteroui : MonoBehaviour
    {

	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	public GameObject objthis;
	
	void Start()
		{
		// Precondition: an active object named "Camera" with a Camera component must exist when
		// Start runs, because GameObject.Find returns null otherwise and GetComponent would then
		// throw.
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		objthis=this.gameObject;		
		}	

	void Update()
		{
		// force_quitter is checked only inside this click test. A value of 1 therefore takes
		// effect on the next left click anywhere on screen, not by itself.
		if (Input.GetMouseButtonDown(0))
			{									
			ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
			// Collider.Raycast tests only this object's own collider, so objects in front of it do
			// not block the hit, and the distance of 1e8 makes the range effectively unlimited.
			// With ||, the flag is read only when the raycast misses, and the next line resets it
			// to 0 in both cases.
			if (GetComponent<Collider>().Raycast (ray, out hitInfo, 100000000.0f) || KidECook_globales.force_quitter==1)
				{
				KidECook_globales.force_quitter=0;
				KidECook_globales.Flags=0;	
				GameObject bullequitterbulle=GameObject.Find("bullequitterbulle");
				// Only the local y of the bubble changes; x and z keep their current values.
				Vector3 pos1=bullequitterbulle.transform.localPosition;
				pos1.y=1.86f;
				bullequitterbulle.transform.localPosition=pos1;	
				KidECook_tools.Play_sfx("sfx_retour");
				// Runs to completion in this frame before the coroutine starts, so every reset
				// below has already been applied when coShowPub begins.
				Clear_all_objs();
				
				// The coroutine runs on this component. Unity stops it if this GameObject is
				// disabled or destroyed before it finishes, and in that case the recipe menu is
				// not reactivated.
				StartCoroutine(coShowPub());
				
				}
			}
		}
		
		/// <summary>
		/// Picks the Interstitial_Show key from KidECook_init.s_bNextOn: "GAME_OVER" when it is
		/// true, "BACK" otherwise. It then polls Interstitial_isVisible once per frame and restores
		/// the recipe menu only after that call reports false.
		/// </summary>
		IEnumerator coShowPub()
		{
			
			
			if(KidECook_init.s_bNextOn == true){
				Dalberix.rentaTia.GetInstance().Interstitial_Show("GAME_OVER");
			}else{
				Dalberix.rentaTia.GetInstance().Interstitial_Show("BACK");
			}
			
			// Waits one frame before the first visibility poll, so the check does not run in the
			// same frame as the Show call.
			yield return null;
			
			while(Dalberix.rentaTia.GetInstance().Interstitial_isVisible()){
				
				yield return null;
			}
			
			// Reached only once the poll loop ends. The menu is activated and page1 is set before
			// Update_Recette is called, and Fade(0.68f) starts last as a separate coroutine on
			// this component.
			KidECook_globales.obj_master_recettes.SetActive(true);
			KidECook_globales.page1=1;
			KidECook_choixrecette.Update_Recette();
			StartCoroutine(KidECook_fade.Fade(0.68f));
			
		}
		
		/// <summary>
		/// Puts the kitchen back to its starting layout: zeroes counters and flags in
		/// KidECook_globales, destroys per-recipe objects, hides bowls and utensils, and parks
		/// other objects at coordinates such as (4,4). Every object whose transform or component is
		/// used right after GameObject.Find must exist and be active, or that line throws. Only the
		/// numbered loops and "pick(Clone)" check for null.
		/// </summary>
		void Clear_all_objs()
			{
			

		KidECook_globales.fl_bulles=0;
		KidECook_globales.contenant=0;
		KidECook_globales.index_jaune_oeuf=0;
		KidECook_globales.index_blanc_oeuf=0;
		KidECook_tools.clear_sucre();
		KidECook_tools.clear_oeufs();
		KidECook_globales.objet_saisi=0;
		KidECook_collision_ingredients.mypick=-1;
		KidECook_globales.stop_pick=0;
		KidECook_globales.relache=0;

		KidECook_tools.Kill_particules();
		
		int i;
		
		GameObject clone=GameObject.Find("pick");	// cache le couteau
		Vector3 pos1=clone.transform.localPosition;
		pos1.x=-2.0f;
		pos1.y=-2.0f;
		clone.transform.localPosition=pos1;
		KidECook_tools.Clear_Pos_Saladiers();

		// Covers clones named ingredient0 to ingredient39 and rondelle0 to rondelle39. A missing
		// index is skipped rather than ending the loop, and indices of 40 or more are not reached.
		for (i=0;i<40;i++)
			{
			clone = GameObject.Find ("ingredient"+i);
			if (clone != null)		
				Destroy (clone);	

			clone = GameObject.Find ("rondelle"+i);
			if (clone != null)		
				Destroy (clone);			
			}

		clone=GameObject.Find("plate");
	 	Vector3 pos2=clone.transform.localPosition;
    	pos2.x=2.0f;
    	pos2.y=2.0f;
    	clone.transform.localPosition=pos2;	
	
//destroy all recomment objects

		i=KidECook_globales.premiere;
		// Walks the linked list in KidECook_globales.str starting at premiere. Each entry is
		// handled before i moves to its apres, and the loop ends when apres is negative, so
		// premiere must be a valid index. Only entries with an id from 1000 to 1999 have their obj
		// destroyed. The entries stay in the array, and this walk runs before Init_les_structures
		// further down.
		while (true)
			{
			if (KidECook_globales.str[i].id>=1000 && KidECook_globales.str[i].id<2000)
				Destroy(KidECook_globales.str[i].obj);

			if ((i=KidECook_globales.str[i].apres) <0) break;			
			}
		

			// Several of the objects hidden here, including the bowls, pate0 to pate4, saladier
			// and casserole_contenu_top, are looked up again further down and hidden a second time
			// after being moved.
			clone=GameObject.Find("ile_flottante");
			KidECook_Helper.SetVisible(clone,false);
			
			

			clone=GameObject.Find("verre_doseur");
			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("saladier_sucre");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_fraises");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_eau");
 			KidECook_Helper.SetVisible(clone,false);

 			clone=GameObject.Find("saladier_lait");
 			KidECook_Helper.SetVisible(clone,false);

 			clone=GameObject.Find("saladier_jaunes");
 			KidECook_Helper.SetVisible(clone,false);

 			clone=GameObject.Find("saladier_beurre");
 			KidECook_Helper.SetVisible(clone,false);

 			clone=GameObject.Find("saladier_farine");
 			KidECook_Helper.SetVisible(clone,false);

 			clone=GameObject.Find("saladier_pate");
 			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("saladier_tarte");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_riz");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_jus");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_patecrepe");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_creme");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_chocolat");
 			KidECook_Helper.SetVisible(clone,false);			
		  
			clone=GameObject.Find("saladier_caramel");
 			KidECook_Helper.SetVisible(clone,false);			
		  
		  	clone=GameObject.Find("saladier_moule");
 			KidECook_Helper.SetVisible(clone,false);
		  
		  	clone=GameObject.Find("saladier_blancs");
 			KidECook_Helper.SetVisible(clone,false);

		  	clone=GameObject.Find("saladier_semoule");
 			KidECook_Helper.SetVisible(clone,false);

		  	clone=GameObject.Find("saladier_ile");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_pommes");
 			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("fraise_casserole1");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("chocolat_casserole1");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_moule_marron");
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("pate0");
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate1");
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate2");
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate3");
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate4");
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("casserole_contenu_top");
 			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("saladier");
 			KidECook_Helper.SetVisible(clone,false);

			
//---------------------------
			//le contenu du moule
			clone=GameObject.Find("contenu_moule_marron");
 			KidECook_Helper.SetVisible(clone,false);
			
			
			
			clone=GameObject.Find("contenu_moule_blanc");
 			KidECook_Helper.SetVisible(clone,false);
			
			
			
			clone=GameObject.Find("contenu_moule_semoule");
 			KidECook_Helper.SetVisible(clone,false);
			

			KidECook_tools.liquide_saladier_off();
			clone=GameObject.Find("crepe_poele");
 			KidECook_Helper.SetVisible(clone,false);
			
			


		  clone=GameObject.Find("confiture");
		  KidECook_Helper.SetVisible(clone,false);


		  // Switches off the hob and oven objects and both smoke particle objects, and zeroes the
		  // matching state globals alongside. fourallume and state_bouton_four are handled again
		  // just below, together with the oven button sprite.
		  KidECook_tools.eteind("plaqueallume");
		  KidECook_globales.state_bouton_plaques=0;
		  KidECook_tools.eteind("fourallume");
		  KidECook_globales.state_bouton_four=0;
		  KidECook_tools.eteind("particles_fumee");
		  KidECook_tools.eteind("particles_fumee_poele");
		  KidECook_globales.nb_particules=0;
		  
		
		  // Unlike the bowls, the mould and the tart dish stay visible and go back to fixed local
		  // x and y positions; their z is kept.
		  clone=GameObject.Find("moule");
 		  KidECook_Helper.SetVisible(clone,true);
		  pos1=clone.transform.localPosition;
    	  pos1.x=0.137f;
    	  pos1.y=-1.373f;
    	  clone.transform.localPosition=pos1;	

		  
		  
		  clone=GameObject.Find("plattarte");
		  pos1=clone.transform.localPosition;
    	  pos1.x=0.781f;
    	  pos1.y=0.03f;
    	  clone.transform.localPosition=pos1;	
 		  KidECook_Helper.SetVisible(clone,true);
		  
		  KidECook_tools.eteind("fourallume");
		  KidECook_globales.state_bouton_four=0;
		  // The oven button gets its off sprite here. pate0 gets a fixed sprite name before it is
		  // moved and hidden again further down.
		  clone=GameObject.Find("marchearretfour");
		  tk2dSprite sprite=clone.GetComponent<tk2dSprite>();
		  sprite.SetSprite("05_bouton_marche_off");

		  clone=GameObject.Find("pate0");
		  sprite=clone.GetComponent<tk2dSprite>();
		  sprite.SetSprite("contenu_pate_tarte_boule_02 1");
		  
		  //clean des plats finis
		  clone=GameObject.Find("plat_fini");
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		
		  clone=GameObject.Find("assiette_ile1");
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		
		  clone=GameObject.Find("assiette_ile2");
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		
		  clone=GameObject.Find("assiette_ile3");
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		  
		  clone=GameObject.Find("next");		// le bouton next
		  // This (2,2) placement does not last: next is moved again to (4,4) further down, and
		  // that is where it ends up.
		  pos1=clone.transform.localPosition;
    	  pos1.x=2.0f;
    	  pos1.y=2.0f;
    	  clone.transform.localPosition=pos1;	
		
		// Mode and step flags go back to their start values. index_script is set to -1 rather than
		// 0, and state_bouton_four and stop_pick are zeroed again here after being zeroed above.
		KidECook_globales.state_four=0;
		KidECook_globales.state_tabledetravail=0;
		KidECook_globales.state_plaques=0;
		KidECook_globales.state_bouton_four=0;
		KidECook_globales.state_frigo=0;
		KidECook_globales.state_placard=0;
		KidECook_globales.fl_script=0;
		KidECook_globales.index_script=-1;
		KidECook_globales.stop_pick=0;
		KidECook_globales.range_couteau=0;
		KidECook_globales.test_rondelles=0;
		KidECook_globales.rondelle=0;
		KidECook_globales.nb_rondelles_in_plate=0;
		KidECook_globales.index_casserole=0;
		KidECook_globales.flag_bouton_plaque=0;
		KidECook_globales.melange=0;
		
		// A spawned copy of pick may or may not exist, so this is the one single-object lookup
		// guarded against null.
		clone=GameObject.Find("pick(Clone)");
		if (clone != null)		// effacer le pick si present
			Destroy (clone);	
			
			// saladier_eau is placed at (0, -0.5, 0.15). That same pos1, z included, is then
			// assigned to every following bowl and to pate0 to pate4, so all of them end at one
			// local position whatever their earlier z was.
			clone=GameObject.Find("saladier_eau");
		 	pos1=clone.transform.localPosition;
    		pos1.x=0.0f;
    		pos1.y=-0.5f;
			pos1.z=0.15f;
    		clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("saladier_sucre");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_fraises");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_lait");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_jaunes");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_beurre");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_farine");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_pate");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("saladier_tarte");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_riz");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_jus");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_patecrepe");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_creme");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_chocolat");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);			

			clone=GameObject.Find("saladier_caramel");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);			
			
			clone=GameObject.Find("saladier_moule");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_blancs");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_semoule");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_ile");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);

			clone=GameObject.Find("saladier_pommes");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("saladier_moule_marron");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("pate0");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate1");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate2");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate3");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
			clone=GameObject.Find("pate4");
  			clone.transform.localPosition=pos1;	
 			KidECook_Helper.SetVisible(clone,false);
		
			clone=GameObject.Find("next");		// le bouton next
	  		pos1=clone.transform.localPosition;
    	  	pos1.x=4.0f;
    	  	pos1.y=4.0f;
    	  	clone.transform.localPosition=pos1;	
		
			clone=GameObject.Find("saladier");// la texture
  			KidECook_Helper.SetVisible(clone,false);
			
			clone=GameObject.Find("casserole_contenu_top");// la texture
  			KidECook_Helper.SetVisible(clone,false);
			

		  // demi_blanc, demi_jaune and the *_doigt objects are all parked at (4,4). Only
		  // moule_doigt is made visible again after its move.
		  clone=GameObject.Find("demi_blanc");
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	

		  clone=GameObject.Find("demi_jaune");
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		  
		  clone=GameObject.Find("casserole_doigt");		
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		  
		  clone=GameObject.Find("poele_doigt");		
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	

		  clone=GameObject.Find("spatule_plaque_doigt");		
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		  
		  clone=GameObject.Find("spatule_doigt");		
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;	
		  
		  clone=GameObject.Find("moule_doigt");		
		  pos1=clone.transform.localPosition;
    	  pos1.x=4.0f;
    	  pos1.y=4.0f;
    	  clone.transform.localPosition=pos1;			  
		  KidECook_Helper.SetVisible(clone,true);

		  KidECook_globales.saladier=0;
		  KidECook_globales.doseur=0;
		  KidECook_globales.assiete=0;

		  // Fixed positions are restored before KidECook_tools.Init_les_structures runs, and both
		  // happen after the str list walk above.
		  Re_init_emplacements();
		  KidECook_tools.Init_les_structures();
		  	

		  // The first index_objets entries of objs_in_game are hidden, then the count goes back to
		  // 0 so the array is refilled from the start. When the count is 0, nothing is done.
		  if (KidECook_globales.index_objets !=0)	// objets persos
		  	{
		  	for (i=0;i<KidECook_globales.index_objets;i++)
			  	{
				KidECook_Helper.SetVisible(KidECook_globales.objs_in_game[i],false);	
			  	}
			KidECook_globales.index_objets=0;
		  	}

		  KidECook_tools.Init_Contenu_fraises_et_autres();
		  KidECook_globales.nb_fraises_coupe=0;
		  

	// destroy all clones
	  KidECook_tools.clear_ingredients();
		  KidECook_tools.Kill_rondelles();
		}

		/// <summary>
		/// Moves the four furniture objects back to fixed local x and y positions. It sets only y
		/// on the two casserole content layers, keeping their x and z, and calls Restore_ratelier
		/// last.
		/// </summary>
		void Re_init_emplacements()
			{
			GameObject clone=GameObject.Find("frigo");
			Vector3 pos1=clone.transform.localPosition;
        	pos1.x=-2.57f;
        	pos1.y=0.5f;
        	clone.transform.localPosition=pos1;

			clone=GameObject.Find("four");
			pos1=clone.transform.localPosition;
        	pos1.x=0.43f;
        	pos1.y=-1.6f;
        	clone.transform.localPosition=pos1;	

			clone=GameObject.Find("placard");
			pos1=clone.transform.localPosition;
        	pos1.x=-1.17f;
        	pos1.y=1.54f;
        	clone.transform.localPosition=pos1;	

			clone=GameObject.Find("tabledetravail");
			pos1=clone.transform.localPosition;
        	pos1.x=0.647f;
        	pos1.y=-0.567f;
        	clone.transform.localPosition=pos1;	

			clone=GameObject.Find("casserole_contenu_top");
			pos1=clone.transform.localPosition;
        	pos1.y=-0.07f;
        	clone.transform.localPosition=pos1;

			clone=GameObject.Find("casserole_contenu_bot");
			pos1=clone.transform.localPosition;
        	pos1.y=0.098f;
        	clone.transform.localPosition=pos1;

			KidECook_tools.Restore_ratelier();			
			}
		}
