/*
 * Closes the credits bubble by moving it to (-1.099, 4) and sliding the choix bubble back to
 * (-1.099, -0.921). This happens either automatically once credits_fini is 1 or when this object
 * is clicked. Both paths set credits_en_cours to 0 and hide texte_credits.
 */
using UnityEngine;
using MyProject.Common2;

	public class KidECook_retour_credits : MonoBehaviour
		{
		public GameObject objthis;
		public GameObject obj;
		public Vector3 rotate;
		public Camera m_ViewCamera;
		public RaycastHit hitInfo;
		public Ray ray;
		
		void Start()
		{
			objthis=this.gameObject;		
			m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		}

		void Update()
		{
			if (KidECook_globales2.move==1) return;
			// Auto close when the credits end; credits_fini is cleared so it runs once, and a tap in
			// the same frame is not read.
			if (KidECook_globales2.credits_fini==1)
				{
				KidECook_tools2.Place_objet("bulle_options_little_credits",-1.099f,4.0f);
				KidECook_globales2.move=1;
				StartCoroutine(KidECook_tools2.MoveSpriteXY("bulle_options_little_choix",-1.099f,-0.921f,24,true,false));
				KidECook_globales2.credits_en_cours=0;
				obj=GameObject.Find("texte_credits");	// effacer le texte			
				KidECook_Helper.SetVisible(obj,false);
				KidECook_globales2.credits_fini=0;
				return;
				}
			
			if (Input.GetMouseButtonDown(0))
				{									
				ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				if (GetComponent<Collider>().Raycast (ray, out hitInfo, 100000000.0f))
					{							
					// The click path leaves credits_fini unchanged, while the automatic path
					// clears it. Both set move to 1, so no input is read until move changes.
					KidECook_tools2.Play_sfx("clic_sfx");
					KidECook_tools2.Place_objet("bulle_options_little_credits",-1.099f,4.0f);
					KidECook_globales2.move=1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY("bulle_options_little_choix",-1.099f,-0.921f,24,true,false));
					KidECook_globales2.credits_en_cours=0;
					obj=GameObject.Find("texte_credits");	// effacer le texte			
					KidECook_Helper.SetVisible(obj,false);
					}
				}

		}
		}
