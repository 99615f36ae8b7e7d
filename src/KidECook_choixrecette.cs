/*
 * Drives a recipe picker: one instance sits on each onglet object named onglet1 to onglet16, turns
 * its own name into a recipe index 0 to 15, and on a mouse click over its own collider shows that
 * recipe through the static Affiche_Infos. Affiche_Infos fills named text objects, the three
 * etoile objects and the plat sprite from localized keys and from
 * KidECook_tools.recettedescription, which holds six values per recipe. It then calls
 * Update_Recette to refresh which onglet objects and coche marks are visible. Instances share
 * state only through KidECook_globales: selection and nr_script receive the chosen index, and a
 * nonzero force_recette asks an instance to show that recipe on its next Update. When full is 0,
 * only the onglet8 instance (index 7) handles input, and Init_Recette hides the other onglet
 * objects and queues recipe 7 through force_recette so that it appears at startup.
 */
using UnityEngine;
using System.Collections.Generic;
using MyProject.Common;


public class KidECook_choixrecette : MonoBehaviour
{
	/// <summary>
	/// Any value set in the Inspector is replaced in Start by the object named "Camera"; the camera
	/// is used only to turn the mouse position into a ray.
	/// </summary>
	public Camera m_ViewCamera;			// A reference to our camera
	/// <summary>
	/// Filled by Collider.Raycast on each click; only whether the ray hit is used, never the hit
	/// details.
	/// </summary>
	public RaycastHit hitInfo;			// Raycast variable
	/// <summary>
	/// Rebuilt from the mouse position on every click, so it only ever holds the last click's ray.
	/// </summary>
	public Ray ray;						// Raycast variable
	/// <summary>
	/// This component's own GameObject, cached in Awake; it is the object handed to deGrise
	/// whenever this instance becomes the selected one, including from Force_recette.
	/// </summary>
	public GameObject objthis;
	public GameObject obj;
	public tk2dSprite sprt;
	public Color color;
	/// <summary>
	/// Recipe index 0 to 15 from Get_id_recette, or -1 when the GameObject's name is not onglet1 to
	/// onglet16; it picks the six-value block in recettedescription and is written to the shared
	/// selection on a click.
	/// </summary>
	public int id;
	/// <summary>
	/// Internal recipe key set alongside id by Get_id_recette; the default case leaves it
	/// unchanged, and nothing in this class reads it.
	/// </summary>
	public string recette;

	private static Dictionary<string, int>hd;

	void Awake() 
	{
		// Cached before any Start or Update runs, so later calls can pass this object without
		// looking it up again.
		objthis = gameObject;
		// Runs once per instance in Awake; for objects loaded with the scene, Unity runs every
		// Awake before any Start, so these resets cannot wipe the initial selection that onglet1
		// makes in Start.
		KidECook_tools.Decoche_all();
		KidECook_tools.Grise_all();
	}

	void Start()
	{
		// If no active object is named "Camera", GameObject.Find returns null and this line
		// throws, which leaves the rest of Start unrun and makes the clicks in Update fail.
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();

		// The index depends only on the GameObject name, so renaming an onglet object in the scene
		// changes its recipe or turns it into -1.
		id = Get_id_recette(name);
		// Only the onglet1 instance makes recipe 0 the initial display and selection. When full is
		// 0, Init_Recette below then queues recipe 7, and the onglet8 instance's next Update
		// replaces this display.
		if (id == 0) // carpaccio de fraises
		{ 
			Affiche_Infos(id);
			KidECook_tools.deGrise(objthis);
			KidECook_globales.selection = id;
		}
		// Static and called from every instance's Start; each repeated call sets the same
		// visibility and positions, so the outcome does not depend on which instance starts last.
		Init_Recette();
	}

	void Update ()
	{
		// When full is 0, every instance except id 7 (onglet8) returns here and handles neither
		// clicks nor force_recette. Any other value of full, not only 1, lets every instance
		// through.
		if ((KidECook_globales.full == 0) && (id != 7))
			return;

		// GetMouseButtonDown is true only on the frame the left button goes down, so holding the
		// button selects once.
		if (Input.GetMouseButtonDown(0)) 
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);
			// Collider.Raycast tests only this object's collider and ignores all others, so each
			// instance checks the click on its own; the very large distance removes any practical
			// range limit.
			if (GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f)) 
			{
				KidECook_tools.Play_sfx("sfx_nav");
				// Grise_all comes before deGrise so that the call on this onglet object runs last
				// and is not undone by the call on all of them.
				KidECook_tools.Grise_all();
				KidECook_tools.deGrise(objthis);
				// Affiche_Infos also runs Update_Recette before it returns, so onglet and coche
				// visibility is refreshed on every click.
				Affiche_Infos(id);
				// Both shared globals receive the same index here and in Force_recette, while
				// Start sets only selection for recipe 0.
				KidECook_globales.selection = id;
				KidECook_globales.nr_script = id;
			}
		}

		// Checked every frame after click handling. The first instance to reach this line in a
		// frame serves the request, because Force_recette clears it at once. Zero means no
		// request, so recipe 0 can never be queued this way.
		if (KidECook_globales.force_recette != 0)
		{
			Force_recette(KidECook_globales.force_recette);
		}
	}

	/// <summary>
	/// Shows recipe ident as if its onglet had been clicked, without the sound effect, but it
	/// deGrises this instance's own object whatever ident is. When full is 0, only onglet8 gets
	/// here, so the object matches the 7 that Init_Recette queues.
	/// </summary>
	void Force_recette(int ident)
	{
		// Cleared first so that later instances in the same frame, and this one on the next frame,
		// do not serve the same request again.
		KidECook_globales.force_recette = 0;
		KidECook_tools.Grise_all();
		KidECook_tools.deGrise(objthis);
		Affiche_Infos(ident);
		KidECook_globales.selection = ident;
		KidECook_globales.nr_script = ident;
	}

	/// <summary>
	/// Maps onglet1 through onglet16 to indices 0 through 15, the number in the name minus one, and
	/// sets recette as a side effect. Names are compared exactly and case-sensitively, so a copy
	/// such as "onglet3 (1)" returns -1. A click on such an object calls Affiche_Infos(-1), which
	/// changes no panel text but still runs Update_Recette, and it sets selection to -1.
	/// </summary>
	int Get_id_recette(string name)
	{
		switch (name)
		{
		case "onglet1": // carpaccio de fraises
			recette = "carpacciofraises";
			return 0;
		case "onglet2": // caramel
			recette = "caramel";
			return 1;
		case "onglet3": // confit de fraises
			recette = "confiturefraises";
			return 2;
		case "onglet4": // creme anglaise
			recette = "cremeanglaise";
			return 3;
		case "onglet5": // pate a tarte
			recette = "pateatarte";
			return 4;
		case "onglet6": // riz au lait
			recette = "ricemilk";
			return 5;
		case "onglet7": // salade de fruits
			recette = "saladedefruits";
			return 6;
		case "onglet8": // flan
			recette = "flan";
			return 7;
		case "onglet9": // pate a crepes
			recette = "crepes";
			return 8;
		// The pattern continues to the end: index equals the onglet number minus one, up to
		// onglet16 giving 15.
		case "onglet10":
			recette = "mouseauchocolat";
			return 9;
		case "onglet11":
			recette = "gateausemoule";
			return 10;
		case "onglet12":
			recette = "ileflottante";
			return 11;
		case "onglet13":
			recette = "tarteauxfraises";
			return 12;
		case "onglet14":
			recette = "quatrequarts";
			return 13;
		case "onglet15":
			recette = "gateauchocolat";
			return 14;
		case "onglet16": // gateau aux pommes
			recette = "gateaupomme";
			return 15;
		// Returns -1 without assigning recette, so the field keeps whatever it held before, such
		// as an Inspector value.
		default:
			return -1;
		}

	}

	/// <summary>
	/// Fills the shared recipe panel for id. Being static, it works on scene objects found by name,
	/// not on the calling instance. Each case runs in this order: stars, title, ingredients header,
	/// Clear_ingredients, servings, preparation time, cooking time, plat sprite, then up to nine
	/// ingredient lines. The recipe's values start at recettedescription[id*6], so for id 3 they
	/// are indices 18 to 23. Any id outside 0 to 15 changes nothing here but still reaches
	/// Update_Recette.
	/// </summary>
	public static void Affiche_Infos(int id)
	{
		string res;

		switch (id)
		{
		// Unlike cases 1 to 15, this case does not first write the bare INFO_COOKING text into
		// textecuisson; every case overwrites that slot with the formatted cooking line anyway, so
		// the visible result is the same.
		case 0:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_STRAWBERRY_TT"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES"); 
			// Servings come from slot id*6 + 5, which is index 5 for id 0.
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			// The three localized pieces are joined with spaces and then filled with two values,
			// slots id*6 + 1 and + 2, in the order of the INFO_TIME_H and INFO_TIME_MIN texts; for
			// id 0 these are indices 1 and 2.
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			// Same construction as the preparation line, using slots id*6 + 3 and + 4; for id 0,
			// indices 3 and 4.
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			// change_Icone receives the same id, so liste_plats needs an entry at every index this
			// switch handles.
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_STRAWBERRY");
			// INGREDIENT_STRAWBERRY goes through Change_valeurs_string with one value, while
			// INGREDIENT_SUGAR_G below goes through Change_valeurs_string_special with an extra
			// argument that is 3 in every case of this switch; new lines should reuse the call and
			// argument already paired with the same key.
			res = KidECook_tools.Change_valeurs_string(res, 5);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G"); 
			res = KidECook_tools.Change_valeurs_string_special(res, 10, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			break;

		// The bare INFO_COOKING text written to textecuisson here is replaced a few lines down by
		// the formatted cooking line, in this case and in cases 2 to 15.
		case 1:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_CARAMEL_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_WATER");
			// INGREDIENT_WATER is paired with 1 as the extra argument in each case that uses it,
			// while its first value varies: 1 here and in cases 4 and 7, 5 in case 12, 11 in case
			// 11.
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 300, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			break;

		case 2:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_MARMALADE_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			// Like cases 0 and 1, this recipe writes only two ingredient lines; texteingredient3
			// to 9 stay blank from Clear_ingredients.
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_STRAWBERRY");
			res = KidECook_tools.Change_valeurs_string(res, 6);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G"); 
			res = KidECook_tools.Change_valeurs_string_special(res, 400, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			break;

		case 3:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_CUSTARD_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_MILK_L");
			// INGREDIENT_MILK_L is paired with the extra argument 2 in every case that uses it.
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 2);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 6);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G"); 
			res = KidECook_tools.Change_valeurs_string_special(res, 100, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			// Lines without a quantity, such as INGREDIENT_VANILLA and INGREDIENT_SALT in other
			// cases, are written straight from the localized text with no value filled in.
			KidECook_tools.Change_Texte_Texte("texteingredient4", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_VANILLA"));
			break;

		// Five ingredient lines; the slot number sets the display position, so INGREDIENT_SALT
		// appears fourth, between flour and sugar.
		case 4:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_PIE_PASTRY_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_BUTTER");
			res = KidECook_tools.Change_valeurs_string_special(res, 150, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_WATER");
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_FLOUR");
			res = KidECook_tools.Change_valeurs_string_special(res, 300, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			KidECook_tools.Change_Texte_Texte("texteingredient4", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G"); 
			res = KidECook_tools.Change_valeurs_string_special(res, 10, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient5", res);
			break;

		case 5:
			// Four ingredient lines, the same sequence of keys as case 3 except that
			// INGREDIENT_RICE replaces INGREDIENT_EGG.
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_RICE_PUDDING_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_MILK_L");
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 2);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_RICE");
			res = KidECook_tools.Change_valeurs_string_special(res, 100, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G"); 
			res = KidECook_tools.Change_valeurs_string_special(res, 40, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			KidECook_tools.Change_Texte_Texte("texteingredient4", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_VANILLA"));
			break;

		// Seven ingredient lines, the most after case 12; texteingredient8 and 9 stay blank.
		case 6:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_FRUIT_SALAD_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_PINEAPPLE");
			res = KidECook_tools.Change_valeurs_string(res, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_BANANA");
			res = KidECook_tools.Change_valeurs_string(res, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_ORANGE_JUICE");
			// INGREDIENT_ORANGE_JUICE uses the special call with the extra argument 1, as
			// INGREDIENT_MILK_CL does in case 8.
			res = KidECook_tools.Change_valeurs_string_special(res, 5, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_APPLE");
			res = KidECook_tools.Change_valeurs_string(res, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient4", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_STRAWBERRY");
			res = KidECook_tools.Change_valeurs_string(res, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient5", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_KIWI");
			res = KidECook_tools.Change_valeurs_string(res, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient6", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G"); 
			res = KidECook_tools.Change_valeurs_string_special(res, 5, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient7", res);
			break;

		// The recipe that Init_Recette queues when full is 0, and the only case that fills its
		// servings line with the special call.
		case 7:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_FLAN_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			// The servings value still comes from slot id*6 + 5, index 47 here, but it is read
			// into a long and passed to Change_valeurs_string_special with 0, where the other
			// cases use the plain Change_valeurs_string.
			long flanpersonnes = KidECook_tools.recettedescription[id*6+5];
			res = KidECook_tools.Change_valeurs_string_special(res, flanpersonnes, 0);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_WATER");
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_MILK_L");
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 2);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			// INGREDIENT_EGG uses the special call with 0 only in this case; cases 3 and 8 to 15
			// fill it with the plain Change_valeurs_string.
			res = KidECook_tools.Change_valeurs_string_special(res, 6, 0);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 400, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient4", res);
			// Five ingredient lines end with the unquantified vanilla text in slot 5.
			KidECook_tools.Change_Texte_Texte("texteingredient5", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_VANILLA"));
			break;

		case 8:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_PANCAKE_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			// INGREDIENT_MILK_CL, unlike INGREDIENT_MILK_L, is paired with the extra argument 1.
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_MILK_CL");
			res = KidECook_tools.Change_valeurs_string_special(res, 5, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_FLOUR");
			res = KidECook_tools.Change_valeurs_string_special(res, 250, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_OIL");
			// INGREDIENT_OIL is filled with the plain Change_valeurs_string and a single value of
			// 1.
			res = KidECook_tools.Change_valeurs_string(res, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient4", res);
			KidECook_tools.Change_Texte_Texte("texteingredient5", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			break;

		// Three ingredient lines; only cases 0 to 2 have fewer.
		case 9:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_CHOCOLATE_MOUSSE_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 6);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_CHOCOLATE");
			res = KidECook_tools.Change_valeurs_string_special(res, 200, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			KidECook_tools.Change_Texte_Texte("texteingredient3", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			break;

		// Six ingredient lines, with salt placed between the counted lines and vanilla last.
		case 10:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_SEMOLINA_PUDDING_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_MILK_L");
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 2);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			KidECook_tools.Change_Texte_Texte("texteingredient3", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SEMOLINA");
			res = KidECook_tools.Change_valeurs_string_special(res, 150, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient4", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 125, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient5", res);
			KidECook_tools.Change_Texte_Texte("texteingredient6", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_VANILLA"));
			break;

		case 11:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_FLOATING_ISLAND_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_WATER");
			// The water line here uses 11 as its first value, with the same extra argument 1 used
			// for this key elsewhere.
			res = KidECook_tools.Change_valeurs_string_special(res, 11, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_MILK_L");
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 2);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 6);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			KidECook_tools.Change_Texte_Texte("texteingredient4", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 470, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient5", res);
			KidECook_tools.Change_Texte_Texte("texteingredient6", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_VANILLA"));
			break;

		// The only recipe that fills all nine ingredient slots; a tenth line would need a new
		// texteingredient object and a matching entry in Clear_ingredients.
		case 12:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_STRAWBERRY_PIE_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_BUTTER");
			res = KidECook_tools.Change_valeurs_string_special(res, 150, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_WATER");
			res = KidECook_tools.Change_valeurs_string_special(res, 5, 1);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_MILK_L");
			res = KidECook_tools.Change_valeurs_string_special(res, 1, 2);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 6);
			KidECook_tools.Change_Texte_Texte("texteingredient4", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_STRAWBERRY");
			res = KidECook_tools.Change_valeurs_string(res, 6);
			KidECook_tools.Change_Texte_Texte("texteingredient5", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_FLOUR");
			res = KidECook_tools.Change_valeurs_string_special(res, 360, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient6", res);
			KidECook_tools.Change_Texte_Texte("texteingredient7", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 110, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient8", res);
			KidECook_tools.Change_Texte_Texte("texteingredient9", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_VANILLA"));
			break;

		// Five ingredient lines, with butter, flour and sugar each given 150 through the special
		// call.
		case 13:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_POUND_CAKE_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_BUTTER");
			res = KidECook_tools.Change_valeurs_string_special(res, 150, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_FLOUR");
			res = KidECook_tools.Change_valeurs_string_special(res, 150, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			KidECook_tools.Change_Texte_Texte("texteingredient4", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 150, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient5", res);
			break;

		// Five ingredient lines; INGREDIENT_CHOCOLATE uses the special call with 3, as in case 9.
		case 14:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_CHOCOLATE_CAKE_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_BUTTER");
			res = KidECook_tools.Change_valeurs_string_special(res, 50, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 4);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_CHOCOLATE");
			res = KidECook_tools.Change_valeurs_string_special(res, 200, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_FLOUR");
			res = KidECook_tools.Change_valeurs_string_special(res, 100, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient4", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 250, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient5", res);
			break;

		// Highest index that Get_id_recette produces, for onglet16; any larger id falls through to
		// the default branch.
		case 15:
			Affiche_etoiles(id);
			KidECook_tools.Change_Texte_Texte("textetitre", KidECook_languagetreatment_kook.GetTextWithKey("DISH_APPLE_CAKE_TT"));
			KidECook_tools.Change_Texte_Texte("textecuisson", KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING"));
			KidECook_tools.Change_Texte_Texte("texteingredients", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_TT"));
			Clear_ingredients();
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_SERVES");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 5]);
			KidECook_tools.Change_Texte_Texte("textepersonnes", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_PREPARATION") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN");
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 1],  KidECook_tools.recettedescription[id*6 + 2]);
			KidECook_tools.Change_Texte_Texte("textepreparation", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INFO_COOKING") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_H") + " " + KidECook_languagetreatment_kook.GetTextWithKey("INFO_TIME_MIN"); 
			res = KidECook_tools.Change_valeurs_string(res, KidECook_tools.recettedescription[id*6 + 3],  KidECook_tools.recettedescription[id*6 + 4]);
			KidECook_tools.Change_Texte_Texte("textecuisson", res);
			change_Icone(id);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_BUTTER");
			res = KidECook_tools.Change_valeurs_string_special(res, 150, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient1", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_EGG");
			res = KidECook_tools.Change_valeurs_string(res, 4);
			KidECook_tools.Change_Texte_Texte("texteingredient2", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_APPLE");
			res = KidECook_tools.Change_valeurs_string(res, 4);
			KidECook_tools.Change_Texte_Texte("texteingredient3", res);
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_FLOUR");
			res = KidECook_tools.Change_valeurs_string_special(res, 125, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient4", res);
			KidECook_tools.Change_Texte_Texte("texteingredient5", KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SALT"));
			res = KidECook_languagetreatment_kook.GetTextWithKey("INGREDIENT_SUGAR_G");
			res = KidECook_tools.Change_valeurs_string_special(res, 125, 3);
			KidECook_tools.Change_Texte_Texte("texteingredient6", res);
			break;

		// Unknown ids, including -1 from Get_id_recette, leave all panel text, the etoile objects
		// and the sprite as they were.
		default:
			break;
		}
		// Runs after every branch, the default one included, so any call refreshes onglet and
		// coche visibility.
		Update_Recette();
	}

	/// <summary>
	/// Blanks all nine ingredient slots so that a recipe with fewer lines does not leave text from
	/// the one shown before. Each case calls it after the header and before its own lines; a slot
	/// written before this call would be erased.
	/// </summary>
	public static void Clear_ingredients()
	{
		KidECook_tools.Change_Texte_Texte("texteingredient1", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient2", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient3", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient4", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient5", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient6", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient7", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient8", string.Empty);
		KidECook_tools.Change_Texte_Texte("texteingredient9", string.Empty);
	}

	public static void Affiche_etoiles(int id)
	{
		// The star count is the first of the recipe's six values, at id*6; for id 2 that is index
		// 12.
		long nbetoiles = KidECook_tools.recettedescription[id*6];
			
		// on desactive les etoiles
		GameObject star1 = GameObject.Find("etoile1");
		// All three etoile objects are hidden first so the switch only has to turn on the ones it
		// needs; a count outside 1 to 3, including 0, leaves all three hidden.
		KidECook_Helper.SetVisible(star1, false);

		GameObject star2 = GameObject.Find("etoile2");
		KidECook_Helper.SetVisible(star2, false);

		GameObject star3 = GameObject.Find("etoile3");
		KidECook_Helper.SetVisible(star3, false);

		// The long count is matched against int labels by implicit conversion: 1 shows only
		// etoile2, 2 shows etoile1 and etoile3 without etoile2, and 3 shows all three.
		switch (nbetoiles)
		{
		case 1:
			KidECook_Helper.SetVisible(star2, true);
			break;

		case 2:
			KidECook_Helper.SetVisible(star1, true);
			KidECook_Helper.SetVisible(star3, true);
			break;

		case 3:
			KidECook_Helper.SetVisible(star1, true);
			KidECook_Helper.SetVisible(star2, true);
			KidECook_Helper.SetVisible(star3, true);
			break;

		default:
			break;
		}


	}

	/// <summary>
	/// Sets the sprite of the object named "plat" to liste_plats[id]; callers pass the int recipe
	/// index, widened to long. It throws if "plat" is missing or has no tk2dSprite, and an id
	/// outside liste_plats also fails.
	/// </summary>
	public static void change_Icone(long id)
	{
		// Separate from the instance field of the same name, which a static method cannot reach.
		tk2dSprite sprt; 
		GameObject dish = GameObject.Find("plat");
		sprt = dish.GetComponent<tk2dSprite>();
		sprt.SetSprite(KidECook_tools.liste_plats[id]);
	}

	/// <summary>
	/// Refreshes onglet visibility and coche marks from KidECook_tools.flags_recettes, reading
	/// column 1 of row i for the object named onglet(i+1). Called at the end of every
	/// Affiche_Infos.
	/// </summary>
	public static void Update_Recette()
	{
		int i;
		GameObject onglet, obj;

		// Only the value 1 selects this branch; 0 and any other value take the else branch, which
		// hides every onglet except onglet8.
		if (KidECook_globales.full == 1)
		{
			// Rows 0 to 15 map to onglet1 to onglet16 through k = i + 1; for example row 7 belongs
			// to onglet8.
			for (i = 0; i < 16; i++)
			{
				// This branch only turns coche marks on and never hides one, and it does not
				// change whether the onglet objects themselves are visible.
				if (KidECook_tools.flags_recettes[i, 1] == 1)
				{
					int k = i + 1;
					onglet = GameObject.Find("onglet" + k);
					obj = seldenixUtils.FindInChildren(onglet, "coche", false);
					KidECook_Helper.SetVisible(obj, true);
				}
			}
		}
		else
		{
			// Here the counter is the onglet number itself, 1 to 16, unlike the 0-based loop
			// above.
			for (i = 1; i < 17; i++)
			{
				onglet = GameObject.Find("onglet" + i);
				// Every onglet object and its coche are hidden before onglet8 is shown again
				// below, so the result does not depend on what was visible before.
				KidECook_Helper.SetVisible(onglet, false);
				obj = seldenixUtils.FindInChildren(onglet, "coche", false);
				KidECook_Helper.SetVisible(obj, false);
			}
			onglet = GameObject.Find("onglet" + 8);
			KidECook_Helper.SetVisible(onglet, true);
			// Row 7 is onglet8's row under the i + 1 mapping; the coche is set in both directions,
			// so it follows the flag exactly.
			if (KidECook_tools.flags_recettes[7, 1] == 1)
			{
				obj = seldenixUtils.FindInChildren(onglet, "coche", false);
				KidECook_Helper.SetVisible(obj, true);
			}
			else
			{
				obj = seldenixUtils.FindInChildren(onglet, "coche", false);
				KidECook_Helper.SetVisible(obj, false);
			}
		}

	}

	/// <summary>
	/// Does the same visibility work as Update_Recette, plus two steps: it moves onglet8 to a fixed
	/// local height that differs by branch, and when full is not 1 it queues recipe 7 through
	/// force_recette. It is called from every instance's Start, not from Affiche_Infos.
	/// </summary>
	public static void Init_Recette()
	{
		int i;
		GameObject onglet, obj;
		Vector3 vect;

		if (KidECook_globales.full == 1)
		{
			for (i = 0; i < 16; i++)
			{
				if (KidECook_tools.flags_recettes[i, 1] == 1)
				{
					int k = i + 1;
					onglet = GameObject.Find("onglet" + k);
					obj = seldenixUtils.FindInChildren(onglet, "coche", false);
					KidECook_Helper.SetVisible(obj, true);
				}
			}
			onglet = GameObject.Find("onglet" + 8);
			// Only the local y changes; x and z keep their scene values. With full at 1, onglet8
			// is placed at y = -1.026.
			vect = onglet.transform.localPosition;
			vect.y = -1.026f;
			onglet.transform.localPosition = vect;

		}
		else
		{
			for (i = 1; i < 17; i++)
			{
				onglet = GameObject.Find("onglet" + i);
				KidECook_Helper.SetVisible(onglet, false);
				obj = seldenixUtils.FindInChildren(onglet, "coche", false);
				KidECook_Helper.SetVisible(obj, false);
			}
			onglet = GameObject.Find("onglet" + 8);
			KidECook_Helper.SetVisible(onglet, true);
			vect = onglet.transform.localPosition;
			// When onglet8 is the only onglet left visible, it is placed at y = -0.186 instead.
			vect.y = -0.186f;
			onglet.transform.localPosition = vect;
			// Same row-7 rule as in Update_Recette, so the coche on onglet8 matches its flag from
			// the first frame.
			if (KidECook_tools.flags_recettes[7,1] == 1)
			{
				obj = seldenixUtils.FindInChildren(onglet, "coche", false);
				KidECook_Helper.SetVisible(obj, true);
			}
			else
			{
				obj = seldenixUtils.FindInChildren(onglet, "coche", false);
				KidECook_Helper.SetVisible(obj, false);
			}
			// Nonzero, so on its next Update the onglet8 instance, the only one that does not
			// return early when full is 0, passes 7 to Force_recette and shows that recipe. This
			// replaces the recipe 0 display that onglet1 sets up in Start.
			KidECook_globales.force_recette = 7;
		}
	}
}
