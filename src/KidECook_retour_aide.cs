/*
 * Closes the help bubble when this object is clicked. Its parent, found by name in Start, moves to
 * (-4, -0.921), the choix bubble slides to (-1.099, -0.921), both help arrows are hidden and
 * id_aide returns to 0.
 */
using UnityEngine;
using MyProject.Common2;

	public class KidECook_retour_aide : MonoBehaviour
		{
		private string parent_name;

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
			parent_name= objthis.transform.parent.name;
		}

		void Update()
		{
			if (KidECook_globales2.move==1) return;
			if (Input.GetMouseButtonDown(0))
				{									
				ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				if (GetComponent<Collider>().Raycast (ray, out hitInfo, 100000000.0f))
					{							
					KidECook_tools2.Play_sfx("clic_sfx");
					KidECook_tools2.Place_objet(parent_name,-4.0f,-0.921f);
					// While move is 1, this handler and the other bubble handlers ignore clicks.
					KidECook_globales2.move=1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY("bulle_options_little_choix",-1.099f,-0.921f,24,true,false));
					obj=GameObject.Find("aide_fleched");
					KidECook_Helper.SetVisible(obj,false);
					obj=GameObject.Find("aide_flecheg");
					KidECook_Helper.SetVisible(obj,false);
					KidECook_globales2.id_aide=0;
					}
				}
		}
		}
