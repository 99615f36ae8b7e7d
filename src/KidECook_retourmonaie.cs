/*
 * Runs the market stall's wallet close-out and the round restart. Update first answers a pending
 * fl_porte_monnaie request by sliding the wallet, and in list modes the card, then returns. In
 * Mode_Game 0, a tap on this collider instead closes the payment view and resets the till.
 * Update_Game starts a timed chain through wait_update: a fade, then two seconds later Init_Depart
 * resets the round for the current Mode_Game. In list modes, Init_Etal_liste resets the 15 crates
 * and items and starts MoveCasier and MoveBox coroutines, which ease them into a five-by-three
 * grid.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using MyProject;
using MyProject.Common;
using MyProject.Common2;
using tk2dHelpers;
using UnityEngine;

public class KidECook_retourmonaie : MonoBehaviour {

	/// <summary>
	/// Holds 15 (x, y) slots flattened into one array: slot k's x is at index 2k and its y at 2k+1.
	/// They form three rows of five, with x from -0.88 to 0.88 in steps of 0.44 and y at 0, -0.44
	/// and -0.88. For example, slot 7 gives (0.0, -0.44), the middle of the second row.
	/// </summary>
	static float[] targetpositions={ -0.88f, 0.0f,
	-0.44f, 0.0f,
	0.0f, 0.0f, 
	0.44f, 0.0f,
	0.88f, 0.0f,
	-0.88f, -0.44f,
	-0.44f, -0.44f, 
	0.0f, -0.44f,
	0.44f, -0.44f,
	0.88f, -0.44f,
	-0.88f, -0.88f,
	-0.44f, -0.88f, 
	0.0f, -0.88f,
	0.44f, -0.88f,
	0.88f, -0.88f};

	/// <summary>
	/// Sprite names for the 15 item sprites, in the same order as buffer_names_pick and as the
	/// items arrays in KidECook_globales2. Each name is the pick name followed by " 1".
	/// </summary>
	static string[] buffer_names={"m_pomme 1",
		"m_poireau 1",
		"m_banane 1",
		"m_poire 1",
		"m_carotte 1",
		"m_oignon 1",
		"m_orange 1",
		"m_patate 1",
		"m_cerise 1",
		"m_pasteque 1",
		"m_fraise 1",
		"m_tomate 1",
		"m_haricot_vert 1",
		"m_ananas 1",
		"m_poivron 1"
	};
	/// <summary>
	/// Sprite names given to pickitems, pickitems_sansombre and the "ombre" shadows, in the same
	/// order as buffer_names.
	/// </summary>
	static string[] buffer_names_pick={"m_pomme",
		"m_poireau",
		"m_banane",
		"m_poire",
		"m_carotte",
		"m_oignon",
		"m_orange",
		"m_patate",
		"m_cerise",
		"m_pasteque",
		"m_fraise",
		"m_tomate",
		"m_haricot_vert",
		"m_ananas",
		"m_poivron"

	};
	public Camera m_ViewCamera;


	void  Start (){

		m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();

	}

	void  Update (){
		// A pending wallet request takes the whole frame. The flag is cleared first so the slide
		// starts only once, and the return skips tap handling.
		if (KidECook_globales2.fl_porte_monnaie==1) {
			KidECook_globales2.fl_porte_monnaie=0;
			StartCoroutine(KidECook_tools2.MoveSprite_relatif ("portemonaie",1.08f,0f,24));
			// Only list modes (Mode_Game 1 or more) also slide "cartebleue" to (0.46, -1.725).
			if(KidECook_globales2.Mode_Game>=1){
				StartCoroutine(KidECook_tools2.MoveSpriteXY ("cartebleue",0.46f,-1.725f,16, true,false));	
			}
			return;
		}
		// Tap handling below runs only in Mode_Game 0.
		if(KidECook_globales2.Mode_Game>=1){
			return;
		}
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hitInfo;
			Ray ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			if(GetComponent<Collider>().Raycast(ray,out hitInfo,100000000)){
				StartCoroutine(KidECook_fade2.Fade(0f,1));
				StartCoroutine(KidECook_tools2.MoveSprite_relatif ("mainouverte",-1.78f,0f,24));
				StartCoroutine(KidECook_tools2.MoveSprite_relatif ("portemonaie",1.08f,0f,24));
				// "payer" is placed at x -1.035 before its relative move of -0.4, so that move
				// always starts from the same point.
				KidECook_tools2.Place_objet("payer",-1.035f,-0.073f);
				StartCoroutine(KidECook_tools2.MoveSprite_relatif ("payer",-0.400f,0f,16));
				KidECook_tools2.Change_Sprites_Position("icone_porte_monnaie","panierback");
				StartCoroutine(KidECook_tools2.MoveSprite_relatif ("tirette_balance",1.65f,0f,16));

				// Zeroes the till state shared with KidECook_payer (caisse, nb_touch, fl_payer),
				// so the next payment starts from nothing.
				KidECook_globales2.caisse=0;
				KidECook_tools2.montre_marchandises_balance();
				KidECook_tools2.montre_marchandises_panier();
				KidECook_payer.nb_touch=0;
			KidECook_globales2.fl_payer=0;

				
			}
		}
	}
	/// <summary>
	/// Slides "mainouverte" left by 0.08 every 0.03 s until its local x is at or below -2.35. The
	/// final position isn't clamped, so it can pass -2.35 by up to 0.08.
	/// </summary>
	public IEnumerator disparitionmain (){
		float targetx;
		GameObject obj;

		targetx=-2.35f;
		obj=GameObject.Find("mainouverte");

		while(obj.transform.localPosition.x>targetx){
			obj.transform.Translate(new Vector3(-0.08f,0,0));
			yield return new WaitForSeconds (0.03f);
		}
	}

	//************************************ INITIALISATION
	private void Init_Etal(){
		// Resets the stall. It takes the sprite collection from the "pomme" object and gathers all
		// 15 crates and items at the origin. It then gives every item, pick item and shadow its
		// sprite from the name tables and starts the crate and box slides. Flags is set to 1 here,
		// and MoveBox clears it when the last box finishes.
		long i;
		Vector3 rightposition;
		tk2dSprite spritetemp,spritepickup;
		tk2dSpriteCollectionData coll;
		
		GameObject obj;
		
		obj=GameObject.Find ("pomme");
		spritetemp=obj.GetComponent<tk2dSprite>();
		coll=spritetemp.Collection;
		
		KidECook_globales2.Flags=1;
		rightposition.x=0f;
		rightposition.y=0f;
		for(i=0;i<15;i++){
			rightposition.z=0f;
			// While gathered at the origin, crates sit at z 0 and items at z 0.5.
			KidECook_globales2.boxes[i].transform.localPosition=rightposition;
			rightposition.z=0.5f;
			KidECook_globales2.items[i].transform.localPosition=rightposition;
			spritetemp=KidECook_globales2.items[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names[i]);
			spritetemp=KidECook_globales2.pickitems[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names_pick[i]);
			spritetemp=KidECook_globales2.pickitems_sansombre[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names_pick[i]);
			// pickitems[i] is active only while "ombre"+i is looked up and given its sprite, and
			// it ends inactive. GameObject.Find returns only active objects.
			KidECook_globales2.pickitems[i].SetActive(true);
			obj=GameObject.Find ("ombre"+i);
			spritetemp=obj.GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names_pick[i]);
			KidECook_globales2.pickitems[i].SetActive(false);
			
			
			
			
			spritetemp=KidECook_globales2.boxes[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite("casier");
			
		}	
		// All 15 crates animate, whatever the item count.
		for(i=0;i<15;i++){
			StartCoroutine(MoveCasier(i));
		}
		
		
		// MoveBox reads its grid slot from buffer_random[pos], so this call comes before the box
		// coroutines start.
		KidECook_tools2.Random_range(KidECook_globales2.nb_Items_tab1);
		for(i=0;i<KidECook_globales2.nb_Items_tab1;i++){
			
			// Box i moves the item named by buffer_items_tab1[i], and its list position i selects
			// the slot.
			StartCoroutine(MoveBox(KidECook_globales2.buffer_items_tab1[i],i));
		}
		
		
		
	}
	/// <summary>
	/// Eases item index toward its slot over 0.5 s with SineEaseOut, one step every 0.03 s, at z
	/// -0.5 rather than the crates' z of 0. The slot is buffer_random[pos], with y raised by 0.18:
	/// slot 7 targets (0.0, -0.26). The loop ends on elapsed time, so the last sampled position
	/// stays as the final one.
	/// </summary>
	private IEnumerator MoveBox( long index,long pos ) {
		long i;
		float targetx;
		float targety;
		float time;
		float starttime;
		Vector3 tempvector;
		GameObject obj;
		long j;

		// The 1-based slot number used in the "paneauvalide" object names.
		i=KidECook_globales2.buffer_random[pos]+1;
		targetx=targetpositions[KidECook_globales2.buffer_random[pos]*2];
		
		targety=targetpositions[KidECook_globales2.buffer_random[pos]*2+1]+0.18f;
		starttime=Time.time;
		time=starttime;
		while ( time-starttime<0.5f) {
			
			tempvector.x=Dalberix.seldenixTween.SineEaseOut(time-starttime,0,targetx,0.5f);
			tempvector.y=Dalberix.seldenixTween.SineEaseOut(time-starttime,0,targety,0.5f);
			tempvector.z=-0.5f;
			KidECook_globales2.items[index].transform.localPosition=tempvector;
			// Each step records the slot number in coche_tab1[pos]. If pos appears among the
			// stored checks in stocke_coche_tab1, it also shows that slot's paneauvalide panel.
			KidECook_globales2.coche_tab1[pos]=i;
			for(j=0;j<KidECook_globales2.nb_Items_tab1;j++){
				if(KidECook_globales2.stocke_coche_tab1[j]==pos){
					obj=GameObject.Find ("paneauvalide"+i);
					KidECook_Helper.SetVisible (obj,true);
				}
			}
			
			
			yield return new WaitForSeconds (0.03f);
			
			time=Time.time;
		}
		// Only the box with the last list position clears Flags. All boxes start together with the
		// same duration, so this falls at about the end of the stall animation.
		if(pos==KidECook_globales2.nb_Items_tab1-1){
			KidECook_globales2.Flags=0;
		}
		
		
		
	}
	//***************************** MOVE CASIER
	private IEnumerator MoveCasier( long index) {
		// Eases crate index toward grid slot index (y raised by 0.18) over 0.5 s, carrying its
		// "paneauvalide" panel along at z -9.95. It then hides that panel. The panel name is
		// 1-based, so crate 0 moves paneauvalide1.
		long i;
		Vector3 tempvector;
		GameObject obj;
		float targetx;
		float targety;
		float time;
		float starttime;
		
		
		i=index+1;
		
		obj=GameObject.Find ("paneauvalide"+i);
		
		targetx=targetpositions[index *2];
		
		targety=targetpositions[index*2+1]+0.18f;
		starttime=Time.time;
		time=starttime;
		while ( time-starttime<0.5f) {
			
			tempvector.x=Dalberix.seldenixTween.SineEaseOut(time-starttime,0,targetx,0.5f);
			tempvector.y=Dalberix.seldenixTween.SineEaseOut(time-starttime,0,targety,0.5f);
			tempvector.z=0f;
			KidECook_globales2.boxes[index].transform.localPosition=tempvector;
			tempvector.z=-9.95f;
			obj.transform.localPosition=tempvector;
			
			yield return new WaitForSeconds (0.03f);
			
			
			time=Time.time;
		}
		KidECook_Helper.SetVisible (obj,false);
		
		
	}
	//*************************************** MOVE TAB
	private IEnumerator MoveTab( ) {
		// Stores "tab1" in KidECook_globales2.TAB for MoveTab2, then steps it left by 0.08 every
		// 0.01 s until it has moved 0.58, and snaps x to the exact target. Covering 0.58 takes 8
		// steps, and the last one overshoots by 0.06 before the snap.
		float targetx;
		
		Vector3 tempvector;
		GameObject obj;
		obj=GameObject.Find ("tab1");
		targetx=obj.transform.localPosition.x-0.580f;
		KidECook_globales2.TAB=obj;
		tempvector=obj.transform.localPosition;
		
		
		while ( obj.transform.localPosition.x>targetx) {
			obj.transform.Translate(new Vector3(-0.08f,0,0));
			yield return new WaitForSeconds (0.01f);
		}
		tempvector.x=targetx;
		obj.transform.localPosition=tempvector;
		
		
	}
	/// <summary>
	/// Reverses MoveTab on the stored TAB: it steps right by 0.08 until it is 0.58 further right,
	/// then snaps to that x. It reads TAB, so MoveTab must have stored it first.
	/// </summary>
	private IEnumerator MoveTab2( ) {
		float targetx;
		
		Vector3 tempvector;
		GameObject obj;

		obj=KidECook_globales2.TAB;
		targetx=obj.transform.localPosition.x+0.580f;
		tempvector=obj.transform.localPosition;
		
		tempvector.x=targetx;
		while ( obj.transform.localPosition.x<targetx) {
			obj.transform.Translate(new Vector3(0.08f,0,0));
			yield return new WaitForSeconds (0.01f);
		}
		obj.transform.localPosition=tempvector;

		
	}
	
	/// <summary>
	/// A small timed chain. After time seconds, funct 0 starts the general fade with (1, 0) and
	/// schedules funct 1 two seconds later. funct 1 rebuilds the round with Init_Depart before
	/// starting both fade-backs.
	/// </summary>
	private IEnumerator wait_update( float time,int funct ) {
		yield return new WaitForSeconds (time);
		switch(funct){
		case 0:
			StartCoroutine(KidECook_fade_general2.Fade(1.0f,0));
			StartCoroutine(wait_update( 2f ,1));
			break;
		case 1:
			Init_Depart();
			StartCoroutine(KidECook_fade_general2.Fade(0f,0.5f));
			StartCoroutine(KidECook_fade2.Fade(0f,1));
			break;
		}
		yield return new WaitForSeconds (0.03f);
		
	}

	/// <summary>
	/// Returns at once. The restart runs as coroutines on this component, 0.5 s, then the fade,
	/// then 2 s, then Init_Depart, and it stops if the object is deactivated or destroyed.
	/// </summary>
	public void Update_Game (){
		StartCoroutine(wait_update( 0.50f ,0));
	}
	
	
	
	/// <summary>
	/// Resets the round according to Mode_Game. Mode 0 clears the till, goods, weights, money, list
	/// and checks. Modes 1 and 2 first rebuild the stall with Init_Etal_liste and clear the four
	/// check tables, then do the same resets and refill the list. Any other value skips the reset
	/// but still runs the icon switches below, which then change nothing.
	/// </summary>
	private void Init_Depart(){
		GameObject obj;
		switch(KidECook_globales2.Mode_Game){
		case 0:
			StartCoroutine(KidECook_tools2.MoveSprite_relatif ("mainouverte",-1.78f,0f,24));
			KidECook_tools2.Place_objet("payer",-1.035f,-0.073f);
			KidECook_tools2.Change_Sprites_Position("icone_porte_monnaie","panierback");
			StartCoroutine(KidECook_tools2.MoveSprite_relatif ("tirette_balance",1.65f,0f,16));
			
			
			KidECook_globales2.caisse=0;
			KidECook_payer.nb_touch=0;
			// Flags stays 1 while the clearing below runs and returns to 0 at the end of the case.
			KidECook_globales2.Flags=1;
			KidECook_tools2.Clear_marchandises();
			KidECook_tools2.Clear_poids();
			
			KidECook_tools2.Place_objet("payer",-1.035f,-0.073f);
			
			KidECook_tools2.Clear_Fric();
			
			KidECook_tools2.Clear_marchandises();
			KidECook_tools2.Clear_target_balance();
			
			KidECook_tools2.Clear_poids();
			KidECook_tools2.InitCaisse();
			KidECook_tools2.Free_Liste();
			KidECook_tools2.Init_liste();
			KidECook_tools2.Clear_variables();
			KidECook_tools2.Clear_Coches();

			obj=GameObject.Find ("mainouverte");
			KidECook_Helper.SetVisible(obj,true);
			KidECook_tools2.nettoie_main();
			
			KidECook_globales2.Flags=0;
			KidECook_tools2.Clear_panier ();
			KidECook_tools2.Play_sfx("sfx_welcom");
			break;
		case 1:
		case 2:
			KidECook_globales2.force_payer=0;
			
Debug.Log ("on redemarre !!!");
			Init_Etal_liste();
			KidECook_globales2.index_coche_tab1=0;
			KidECook_globales2.index_coche_tab2=0;
			KidECook_globales2.index_coche_tab3=0;
			KidECook_globales2.index_coche_tab4=0;
// nbliste is reset to 5 before mode 2 builds the list icon text from it.
KidECook_globales2.nbliste=5;
			// -1 marks an empty check slot. MoveBox compares these entries with box positions,
			// which start at 0, so -1 never matches.
			for(long i=0;i<15;i++){
				KidECook_globales2.stocke_coche_tab1[i]=-1;
				KidECook_globales2.stocke_coche_tab2[i]=-1;
				KidECook_globales2.stocke_coche_tab3[i]=-1;
				KidECook_globales2.stocke_coche_tab4[i]=-1;
			}
			
			KidECook_tools2.Clear_Coches();
			StartCoroutine(KidECook_tools2.MoveSprite_relatif ("mainouverte",-1.78f,0f,24));
			KidECook_tools2.Place_objet("payer",-1.035f,-0.073f);
			KidECook_tools2.Change_Sprites_Position("icone_porte_monnaie","panierback");
			StartCoroutine(KidECook_tools2.MoveSprite_relatif ("tirette_balance",1.65f,0f,16));
			
			
			KidECook_globales2.caisse=0;
			KidECook_payer.nb_touch=0;
			KidECook_globales2.Flags=1;
			KidECook_tools2.Clear_marchandises();
			KidECook_tools2.Clear_poids();
			
			KidECook_tools2.Place_objet("payer",-1.035f,-0.073f);
			
			KidECook_globales2.state_game=1;
			KidECook_globales2.sbalance="balance1";
			KidECook_tools2.Clear_Fric();
			KidECook_tools2.Clear_target_balance();
			
			KidECook_tools2.Clear_poids();
			KidECook_tools2.InitCaisse();
			KidECook_tools2.Free_Liste();
			KidECook_tools2.Init_liste();
			// This is always true here, because this case covers only modes 1 and 2.
			if(KidECook_globales2.Mode_Game>=1){
				KidECook_tools2.Rempli_liste();
			}
			KidECook_tools2.Clear_variables();

			obj=GameObject.Find ("mainouverte");
			KidECook_Helper.SetVisible(obj,true);
			KidECook_tools2.nettoie_main();
			
			// Cleared while the MoveBox coroutines started by Init_Etal_liste may still be
			// running, and the last box clears it again when it finishes.
			KidECook_globales2.Flags=0;
			KidECook_globales2.fl_pickup=0;
			KidECook_tools2.Clear_panier ();
			KidECook_tools2.Play_sfx("sfx_welcom");
			break;
		}
		obj=GameObject.Find ("iconeliste");
		// Mode 0 hides the list icon and its count. Mode 1 shows only the icon. Mode 2 shows the
		// icon with "icone_liste" and the count in black, for example "5 x".
		switch(KidECook_globales2.Mode_Game){
		case 0:
			KidECook_Helper.SetVisible (obj,false);
			obj=GameObject.Find ("texteiconeliste");
			KidECook_Helper.SetVisible (obj,false);
			break;
		case 1:
			KidECook_Helper.SetVisible (obj,true);
			obj=GameObject.Find ("texteiconeliste");
			KidECook_Helper.SetVisible (obj,false);			
			break;
		case 2:
			KidECook_Helper.SetVisible (obj,true);
			obj=GameObject.Find("texteiconeliste");
			obj.GetComponent<tk2dTextMesh>().text = KidECook_globales2.nbliste.ToString("0")+" x";
			tk2dTextMesh tempText;
			Color couleur;
			tempText = obj.GetComponent<tk2dTextMesh>();
			couleur=tempText.color;
			couleur.r=0;
			couleur.g=0;
			couleur.b=0;
			tempText.color=couleur;
			obj.GetComponent<tk2dTextMesh>().Commit();
			KidECook_Helper.SetVisible (obj,true);
			
			obj=GameObject.Find ("iconeliste");
			tk2dSprite temp;
			temp=obj.GetComponent<tk2dSprite>();
			temp.SetSprite("icone_liste");
			
			
			
			KidECook_Helper.SetVisible (obj,true);
			break;
		}
		
		// "payerliste" is visible only in mode 0.
		obj=GameObject.Find ("payerliste");
		switch(KidECook_globales2.Mode_Game){
		case 0:
			KidECook_Helper.SetVisible (obj,true);
			break;
		case 1:
		case 2:
			KidECook_Helper.SetVisible (obj,false);
			break;
		}
		
		
	}
	/// <summary>
	/// The same stall reset as Init_Etal, except that it leaves Flags alone, so Init_Depart's own
	/// Flags settings and MoveBox's final clear decide its value.
	/// </summary>
	private void Init_Etal_liste(){
		long i;
		Vector3 rightposition;
		tk2dSprite spritetemp,spritepickup;
		tk2dSpriteCollectionData coll;
		
		GameObject obj;
		
		obj=GameObject.Find ("pomme");
		spritetemp=obj.GetComponent<tk2dSprite>();
		coll=spritetemp.Collection;

		rightposition.x=0f;
		rightposition.y=0f;
		for(i=0;i<15;i++){
			rightposition.z=0f;
			KidECook_globales2.boxes[i].transform.localPosition=rightposition;
			rightposition.z=0.5f;
			KidECook_globales2.items[i].transform.localPosition=rightposition;
			spritetemp=KidECook_globales2.items[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names[i]);
			spritetemp=KidECook_globales2.pickitems[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names_pick[i]);
			spritetemp=KidECook_globales2.pickitems_sansombre[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names_pick[i]);
			KidECook_globales2.pickitems[i].SetActive(true);
			obj=GameObject.Find ("ombre"+i);
			spritetemp=obj.GetComponent<tk2dSprite>();
			spritetemp.SetSprite(coll,buffer_names_pick[i]);
			KidECook_globales2.pickitems[i].SetActive(false);
			
			
			
			
			spritetemp=KidECook_globales2.boxes[i].GetComponent<tk2dSprite>();
			spritetemp.SetSprite("casier");
			
		}	
		for(i=0;i<15;i++){
			StartCoroutine(MoveCasier(i));
		}
		
		
		KidECook_tools2.Random_range(KidECook_globales2.nb_Items_tab1);
		for(i=0;i<KidECook_globales2.nb_Items_tab1;i++){
			
			StartCoroutine(MoveBox(KidECook_globales2.buffer_items_tab1[i],i));
		}
		
		
		
	}
}
