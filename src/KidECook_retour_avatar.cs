/*
 * Closes the avatar bubble when this object is clicked: it moves the bubble to (-4, -0.921),
 * slides the choix bubble to (-1.099, -0.921) and saves.
 */
using UnityEngine;
using MyProject.Common2;

	public class KidECook_retour_avatar : MonoBehaviour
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
			if (Input.GetMouseButtonDown(0))
				{									
				ray = m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				if (GetComponent<Collider>().Raycast (ray, out hitInfo, 100000000.0f))
					{							
					KidECook_tools2.Play_sfx("clic_sfx");
					KidECook_tools2.Place_objet("bulle_options_little_avatar",-4.0f,-0.921f);
					KidECook_globales2.move=1;
					StartCoroutine(KidECook_tools2.MoveSpriteXY("bulle_options_little_choix",-1.099f,-0.921f,24,true,false));
					// Save is called right after the slide coroutine starts, so it does not wait
					// for the move to finish.
					KidECook_savefile.Save();
					}
				}
		}
		}
