/*
 * Each language entry runs its own copy of this. At start it puts the shared cursor bar beside the
 * entry whose name ends in the current langue index, and reads its own index from its object name.
 * A click on its collider moves the bar to this entry, sets langue, refreshes the language and the
 * page, and saves the result under "mylanguage".
 */
using UnityEngine;

public class KidECook_choix_langue : MonoBehaviour
{
	// Variables
	public GameObject objthis;
	public GameObject obj;
	public GameObject obj_target;

	public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;

	public Vector3 vec;

	public int id;

	// Use this for initialization
	void Start ()
	{
		objthis = this.gameObject;
		obj = GameObject.Find("bande_curseur");
		vec = objthis.transform.localPosition;
		obj_target = GameObject.Find ("collision_langue" + MyProject.Common2.KidECook_globales2.langue);
		// Only y comes from the current language's entry, while x and z stay this object's own, so
		// every entry puts the bar in the same column.
		vec.y = obj_target.transform.localPosition.y;
		obj.transform.localPosition = vec;

		// Recuperation de la camera
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		
		// Récuperation identité objet
		switch(objthis.name)
		{
		case "collision_langue0":
			id = 0;
			break;
		case "collision_langue1":
			id = 1;
			break;
		case "collision_langue2":
			id = 2;
			break;
		case "collision_langue3":
			id = 3;
			break;
		case "collision_langue4":
			id = 4;
			break;
		case "collision_langue5":
			id = 5;
			break;
		case "collision_langue6":
			id = 6;
			break;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While move is 1, clicks are ignored.
		if(MyProject.Common2.KidECook_globales2.move == 1)
		{
			return;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			
			if(this.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000))
			{
				KidECook_tools2.Play_sfx("clic_sfx");

				obj = GameObject.Find("bande_curseur");
				vec = objthis.transform.localPosition;
				obj.transform.localPosition = vec;

				MyProject.Common2.KidECook_globales2.langue = id;
				KidECook_tools2.Change_langue();
				KidECook_tools2.Update_page_langues();
				PlayerPrefs.SetString("mylanguage", KidECook_languagetreatment.myLanguage);
			}
		}
	}
}
