/*
 * A language entry that keeps a language name string and the numeric langue index in step. At
 * start it detects the language, turns the name into an index from 0 to 6, refreshes the texts,
 * and places the cursor bar next to the matching entry. A click on this entry's collider sets the
 * index from this entry's name, maps it back to a name, refreshes the texts and saves the name
 * under "mylanguage_kook".
 */
using UnityEngine;

public class KidECook_choix_langues_kook : MonoBehaviour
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

		KidECook_languagetreatment_kook.search_langue();

		// A name outside the seven listed leaves langue unchanged, so the bar then sits on
		// whichever entry that old index names.
		switch (KidECook_languagetreatment_kook.myLanguage_kook)
		{
		case "English":
			MyProject.Common.KidECook_globales.langue = 0;
			break;
		case "French":
			MyProject.Common.KidECook_globales.langue = 1;
			break;
		case "German":
			MyProject.Common.KidECook_globales.langue = 2;
			break;
		case "Spanish":
			MyProject.Common.KidECook_globales.langue = 3;
			break;
		case "Portuguese":
			MyProject.Common.KidECook_globales.langue = 4;
			break;
		case "Italian" :
			MyProject.Common.KidECook_globales.langue = 5;
			break;
		case "Dutch":
			MyProject.Common.KidECook_globales.langue = 6;
			break;
		}

		KidECook_tools.update_textes_langues();

		obj = GameObject.Find("bande_curseur");
		vec = objthis.transform.localPosition;
		obj_target = GameObject.Find ("texte_langue" + MyProject.Common.KidECook_globales.langue);
		// The bar sits 0.03 below the entry's text; the click handler applies the same offset so
		// both placements match.
		vec.y = obj_target.transform.localPosition.y - 0.03f;
		obj.transform.localPosition = vec;
		
		// Recuperation de la camera
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();
		
		// Récuperation identité objet
		switch(objthis.name)
		{
		// The id comes from the object name's suffix; a name not listed here leaves id at 0.
		case "texte_langue0":
			id = 0;
			break;
		case "texte_langue1":
			id = 1;
			break;
		case "texte_langue2":
			id = 2;
			break;
		case "texte_langue3":
			id = 3;
			break;
		case "texte_langue4":
			id = 4;
			break;
		case "texte_langue5":
			id = 5;
			break;
		case "texte_langue6":
			id = 6;
			break;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(MyProject.Common.KidECook_globales.move == 1)
		{
			return;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			
			if(this.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000))
			{
				KidECook_tools.Play_sfx("click1");
				obj = GameObject.Find("bande_curseur");
				vec = objthis.transform.localPosition;
				vec.y -= 0.03f;
				obj.transform.localPosition = vec;
				
				MyProject.Common.KidECook_globales.langue = id;
				
				// This mapping is the inverse of the one in Start, so a saved name reads back to
				// the same index on the next start.
				switch (MyProject.Common.KidECook_globales.langue)
				{
				case 0:
					KidECook_languagetreatment_kook.myLanguage_kook = "English";
					break;
				case 1:
					KidECook_languagetreatment_kook.myLanguage_kook = "French";
					break;
				case 2:
					KidECook_languagetreatment_kook.myLanguage_kook = "German";
					break;
				case 3:
					KidECook_languagetreatment_kook.myLanguage_kook = "Spanish";
					break;
				case 4:
					KidECook_languagetreatment_kook.myLanguage_kook = "Portuguese";
					break;
				case 5:
					KidECook_languagetreatment_kook.myLanguage_kook = "Italian";
					break;
				case 6:
					KidECook_languagetreatment_kook.myLanguage_kook = "Dutch";
					break;
				}
				
				// The texts are refreshed with the new name before it is saved.
				KidECook_tools.update_textes_langues();
				PlayerPrefs.SetString("mylanguage_kook", KidECook_languagetreatment_kook.myLanguage_kook);
			}
		}
	}
}
