/*
 * Resets the shopping list game when this object is clicked while iconeliste2 is visible. A click
 * plays sounds, starts the listegauche slide coroutine and sets re to 1. On a later frame, once
 * KidECook_globales2.move is no longer 1, Update runs re_init_liste once and clears re.
 * re_init_liste empties the check tables and the toto objects and rebuilds the list with Flags
 * held at 1. It then sets nbliste to 5 and calls Verif_mode_game_liste to redraw the counter.
 */
using UnityEngine;
using MyProject.Common2;

	public class KidECook_reessayer : MonoBehaviour
		{
		/// <summary>
		/// Holds three floats (r, g, b) for each nbliste value from 0 to 5. For example, nbliste 5
		/// reads indices 15 to 17, which gives black.
		/// </summary>
		public static float[] color_texte = {0,0,0, 1,0,0,   .8f,0,0,  .6f,0,0, .4f,0,0, 0,0,0};
		/// <summary>
		/// Holds one sprite name per nbliste value from 0 to 5; like color_texte, it must cover all
		/// six values.
		/// </summary>
		public static string[] names_icones_liste = {"icone_liste_ghost", "icone_liste5","icone_liste4","icone_liste3","icone_liste2","icone_liste"};

		public GameObject objthis;
		public GameObject obj;
		public Vector3 rotate;
		public Camera m_ViewCamera;
		public RaycastHit hitInfo;
		public Ray ray;
		/// <summary>
		/// 1 while a reset is pending after a click; set back to 0 once re_init_liste has run.
		/// </summary>
		public int re;
		
		void Start()
		{
			objthis=this.gameObject;		
			m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
			re=0;
		}

		void Update()
		{
			// This check comes first, so a pending reset also waits while iconeliste2 is hidden.
			// re_init_liste hides it, after which clicks are ignored until it is shown again.
			if (KidECook_tools2.isVisible("iconeliste2")==false) return;
			if (re==1)
				{
				if (KidECook_globales2.move==1) return;
				
				re_init_liste();
				re=0;
				}
			if (KidECook_globales2.move==1) return;
			if (Input.GetMouseButtonDown(0))
				{									
				ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				if (GetComponent<Collider>().Raycast (ray, out hitInfo, 100000000.0f))
					{							
					KidECook_tools2.Play_sfx("clic_sfx");
					StartCoroutine(KidECook_tools2.MoveSprite_relatif("listegauche",1.157f,0,24));					
					KidECook_tools2.Play_sfx("pop_up_sfx");
					re=1;
					}
				}


		}
		
		void re_init_liste()
			{
			KidECook_globales2.force_payer=0;
			KidECook_globales2.index_coche_tab1=0;
			KidECook_globales2.index_coche_tab2=0;
			KidECook_globales2.index_coche_tab3=0;
			KidECook_globales2.index_coche_tab4=0;
			long i;
			// Each of the four stocke_coche arrays needs at least 15 entries; all 15 are set to
			// -1.
			for (i=0;i<15;i++)
				{
				KidECook_globales2.stocke_coche_tab1[i]=-1;
				KidECook_globales2.stocke_coche_tab2[i]=-1;
				KidECook_globales2.stocke_coche_tab3[i]=-1;
				KidECook_globales2.stocke_coche_tab4[i]=-1;
				}
			KidECook_globales2.nb_items_valide_tab1=0;
			KidECook_globales2.nb_items_valide_tab2=0;
			KidECook_globales2.nb_items_valide_tab3=0;
			KidECook_globales2.nb_items_valide_tab4=0;

	           i=0;
        	   // Destroys toto0, toto1 and so on, and stops at the first missing index, so objects
        	   // numbered after a gap stay in place.
        	   while (true)
        	   	{
                GameObject clone=GameObject.Find("toto"+i);
                if (clone==null) break;
                
                	Destroy(clone);
                i++;
              	}


		i=0;
		for (i=0;i<KidECook_globales2.tb_id.Length;i++)
			{
			KidECook_globales2.tb_id[i]=0;
			}
			KidECook_tools2.Clear_Coches();

		KidECook_globales2.caisse=0;
		KidECook_payer.nb_touch=0; 

		// Flags is 1 only during the clear and rebuild calls below and returns to 0 after them.
		// Rempli_liste runs only when Mode_Game is 1 or more.
		KidECook_globales2.Flags=1;
		KidECook_tools2.Clear_marchandises();
 		KidECook_tools2.Clear_poids();
		KidECook_tools2.Clear_Fric();
		KidECook_tools2.Clear_target_balance();
		KidECook_tools2.Clear_poids();	
		KidECook_tools2.InitCaisse();
		KidECook_tools2.Free_Liste(); 
		KidECook_tools2.Init_liste(); 
		
		if (KidECook_globales2.Mode_Game >=1)
			KidECook_tools2.Rempli_liste();
		
		KidECook_globales2.Flags=0;
		KidECook_globales2.fl_pickup=0;
		
		GameObject	iconeliste2=GameObject.Find("iconeliste2");
      	KidECook_Helper.SetVisible(iconeliste2,false);
		KidECook_globales2.liste=0;
		KidECook_globales2.nbliste=5;
		
		Verif_mode_game_liste();
		}
	void Verif_mode_game_liste()
		{
		
		for (int i=1;i<16;i++)
			{
			GameObject panneau=GameObject.Find("paneauvalide"+i);
			KidECook_Helper.SetVisible(panneau,false);
			}


			GameObject texte=GameObject.Find("texteiconeliste");
			KidECook_Helper.SetVisible(texte,true);
			tk2dTextMesh textmesh=texte.GetComponent<tk2dTextMesh>();
		    // ToString("0") prints the count with no decimals. nbliste must stay within 0 to 5, or
		    // the color and icon lookups below go out of range.
		    textmesh.text = KidECook_globales2.nbliste.ToString("0")+" x";
		    textmesh.Commit();


		
		
			
		tk2dTextMesh textmesh_col=texte.GetComponent<tk2dTextMesh>();
            Color colo=textmesh_col.color;
            colo.r=color_texte[ KidECook_globales2.nbliste*3   ];
            colo.g=color_texte[ KidECook_globales2.nbliste*3 +1];
            colo.b=color_texte[ KidECook_globales2.nbliste*3 +2];         
	    textmesh_col.color=colo;
		
			
			
			GameObject icon=GameObject.Find("iconeliste");
			KidECook_Helper.SetVisible(icon,true);
			tk2dSprite tsp=icon.GetComponent<tk2dSprite>();
			tsp.SetSprite( names_icones_liste[KidECook_globales2.nbliste]);
		}
		}
