/*
 * Runs the stall scene in which the player presses one of fifteen items, drags its pick sprite
 * with the mouse and drops it on the scale object named by sbalance. Awake, which Unity runs
 * before any Update, finds scene objects by name, fills the shared arrays in KidECook_globales2,
 * adds audio sources and loads the save file. Update hands each frame to Update_tab1 to
 * Update_tab4 by state_game; these share the static mypickup from the press that picks to the
 * release that places or discards. In Mode_Game 1 and 2, drops go through Verif_poids, which on an
 * exact weight match fades the bubble through Bulle_on and Bulle_off.
 */
using System;
using UnityEngine;
using System.Collections; 
using System.Collections.Generic; 
using MyProject.Common2;

public class KidECook_createboxes : MonoBehaviour
{
	/// <summary>
	/// Object found under the name "pelle" in Awake. While an item that needs it is carried it is
	/// parented to that item's pick sprite, and vire_la_pelle detaches it again; being static, the
	/// one reference is shared by every instance.
	/// </summary>
	public static GameObject obj_pelle;
	public static int id;
	
	public int frames;

	void Start() 
	{
		frames = 0;
	}

	/// <summary>
	/// Turns a mouse position in pixels into the pick sprite's local position. Both axes are
	/// centred and then divided by half the screen height (r*2x/w reduces to 2x/h), so y runs from
	/// -1 to 1 and x from -r to r. Example on 1920x1080: mouse (1440, 810) becomes (480, 270) after
	/// centring, giving v = (0.889, 0.5, -8.1). The z of -8.1 is fixed on every call.
	/// </summary>
	private void SetPositionOfPickup(long id, float x, float y)
	{
		Vector3 v;
		float w = Screen.width;
		float h = Screen.height;
		float r = w / h;
		x -= w / 2;
		y -= h / 2;
		v.x = (r * 2.0f * x) / w;
		v.y = (2.0f * y) / h;
		v.z = -8.1f;
		KidECook_globales2.pickitems[id].transform.localPosition = v;
	}

	/// <summary>
	/// Index 0 to 14 of the item being dragged, or -1 when nothing is held. Static, so the choice
	/// made on the press frame survives to the frames that follow until a release sets it back to
	/// -1.
	/// </summary>
	public static long mypickup = -1;

	/// <summary>
	/// Only state_game values 1 to 4 have a handler; any other value leaves input unread for that
	/// frame.
	/// </summary>
	void Update()
	{
		switch (KidECook_globales2.state_game)
		{
			case 1: Update_tab1(); break;
			case 2: Update_tab2(); break;
			case 3: Update_tab3(); break;
			case 4: Update_tab4(); break;
		}
	}

	/// <summary>
	/// Checks whether the scale now holds the target weight for the item type named by balance. Its
	/// global number is 15 times (state_game - 1) plus balance, e.g. stall 3 with balance 4 gives
	/// 34, and it is stored in KidECook_globales2.id rather than a local. Returns 0 when tb_id
	/// marks that number with 1, when the number is not in the list, or when the weight differs;
	/// returns 1 only after handling a match. In this class it is reached only in Mode_Game 1 and
	/// 2.
	/// </summary>
	int Verif_poids(long id) 
	{
		int i;
		GameObject obj;
		int ligne = KidECook_globales2.premiere;
		int trouve;
		int suivante;
		// The bubble text is fetched on every call, even when no match follows.
		string txt = KidECook_languagetreatment.GetTextWithKey ("SELLER_much_goods");

		trouve = 0;
		switch (KidECook_globales2.state_game)
		{
			case 1: 
				KidECook_globales2.id = KidECook_globales2.balance;
			break;
			case 2: 
				KidECook_globales2.id = 15 + KidECook_globales2.balance;
				break;
			case 3: 
				KidECook_globales2.id = 30 + KidECook_globales2.balance;
				break;
			case 4: 
				KidECook_globales2.id = 45 + KidECook_globales2.balance;
				break;
		}
		if (KidECook_globales2.tb_id[KidECook_globales2.id] == 1)
		{
			return (0);
		}
		// Walks a linked list held in str: it starts at entry premiere and follows each entry's
		// apres index until that index is negative. Each entry is tested before its link is
		// followed, so the last entry is checked too; on a hit ligne is left pointing at it for
		// the weight comparison below.
		do
		{
			if (KidECook_globales2.str[ligne].id == KidECook_globales2.id)
			{
				trouve = 1;
				break;
			}
			suivante = KidECook_globales2.str[ligne].apres;
			if (suivante < 0) break;
			ligne = suivante;
		} while (true);
		if (trouve == 0) return (0);

		// A match needs both the kilo and the gram fields equal; no tolerance is applied.
		if ((KidECook_globales2.poidsgrammes == KidECook_globales2.str[ligne].poidsgrammes)
		    &&
		    (KidECook_globales2.poidskilos == KidECook_globales2.str[ligne].poidskilos))
		{
			
			StartCoroutine (Bulle_on (txt, 2));
			// Setting assez to 1 makes every Update_tab method return at once, so dragging stays
			// blocked until other code sets it back.
			KidECook_globales2.assez = 1;
			KidECook_tools2.Play_sfx ("sfx_enough");
			// The weight is passed as one number of grams, e.g. 1 kilo and 250 grams give 1250.
			KidECook_tools2.Play_poids (KidECook_globales2.poidskilos * 1000 + KidECook_globales2.poidsgrammes);
			// For the current stall, coche_tab maps the balance item to the number of its
			// paneauvalide panel, which is made visible; balance is then written into
			// stocke_coche_tab at the stall's running index, which is post-incremented so the next
			// match fills the following cell.
			switch (KidECook_globales2.state_game)
			{
				case 1: 
				{
					i = (int) KidECook_globales2.coche_tab1 [KidECook_globales2.balance];
					obj = GameObject.Find ("paneauvalide" + i);
					KidECook_Helper.SetVisible (obj,true);
					KidECook_globales2.stocke_coche_tab1[KidECook_globales2.index_coche_tab1++] = KidECook_globales2.balance;
				}break;
				case 2: 
				{
					i = (int) KidECook_globales2.coche_tab2 [KidECook_globales2.balance];
					obj = GameObject.Find ("paneauvalide" + i);
					KidECook_Helper.SetVisible (obj,true);
					KidECook_globales2.stocke_coche_tab2[KidECook_globales2.index_coche_tab2++] = KidECook_globales2.balance;
				break;
				}
				case 3: 
				{
					i = (int) KidECook_globales2.coche_tab3 [KidECook_globales2.balance];
					obj = GameObject.Find ("paneauvalide" + i);
					KidECook_Helper.SetVisible (obj,true);
					KidECook_globales2.stocke_coche_tab3[KidECook_globales2.index_coche_tab3++] = KidECook_globales2.balance;
				break;
				}
				case 4: 
				{
					i = (int) KidECook_globales2.coche_tab4 [KidECook_globales2.balance];
					obj = GameObject.Find ("paneauvalide" + i);
					KidECook_Helper.SetVisible (obj,true);
					KidECook_globales2.stocke_coche_tab4[KidECook_globales2.index_coche_tab4++] = KidECook_globales2.balance;
				break;
				}
			}
			return (1);
		}
		return (0);
	}

	/// <summary>
	/// Builds the scene state before the first Update. Order matters: Init_Loc_And_Sounds adds the
	/// AudioSources before Play_musique is called, and the avatar name and sprite are set only
	/// after KidECook_savefile.Load has run.
	/// </summary>
	private void Awake()
	{
		long			i;
		long j;
		long k;
		long num_croix;
		GameObject obj;
		Vector3 position;
		Application.targetFrameRate = 60;


		tk2dSprite	sprt;
		GameObject	sprite;
		Color			color;
		tk2dTextMesh	texte_mesh= null;

		KidECook_tools2.Change_Texte_Texte ("texteliste2",KidECook_languagetreatment.GetTextWithKey ("COMMON_RETRY"));
		KidECook_tools2.Change_Texte_Texte ("textnouveau",KidECook_languagetreatment.GetTextWithKey ("GOODS_NEW_NEW_ITEM"));

		// Sets language, creates the three AudioSources and fills the clip arrays before any sound
		// call below.
		Init_Loc_And_Sounds ();

		// Music starts only when musique_on_off is 0.
		if (KidECook_globales2.musique_on_off == 0)
		{
			KidECook_tools2.Play_musique (0);
		}
		// Resets per-session counters and flags; of the four entries in valide_marchands only the
		// first starts at 1.
		KidECook_globales2.index_unloker = 0;
		KidECook_globales2.nbliste = 5;
		KidECook_globales2.un_autre = 0;
		KidECook_globales2.Flags = 0;
		KidECook_globales2.m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera> ();
		sprite = GameObject.Find ("caba");
		KidECook_Helper.SetVisible (sprite,false);
		KidECook_globales2.valide_marchands [0] = 1;
		KidECook_globales2.valide_marchands [1] = 0;
		KidECook_globales2.valide_marchands [2] = 0;
		KidECook_globales2.valide_marchands [3] = 0;
		KidECook_globales2.liste_easy = 0;
		KidECook_globales2.liste_hard = 0;
		KidECook_globales2.index_liste = 0;
		KidECook_globales2.index_liste_hard = 0;

		KidECook_tools2.Stocke_Couleurs ();
		sprite = GameObject.Find ("cercle");
		KidECook_Helper.SetVisible (sprite,false);
		sprite = GameObject.Find ("iconeliste2");
		KidECook_Helper.SetVisible (sprite,false);

		// The bubble starts fully transparent and its text black with the same zero alpha, since
		// color is copied from the sprite, so Bulle_on fades in from 0.
		sprite = GameObject.Find ("bulle");
		sprt = sprite.GetComponent<tk2dSprite> ();
		color = sprt.color;
		color.a = 0.0f;
		sprt.color = color;
		sprite = GameObject.Find("textbulle");
		texte_mesh = sprite.GetComponent<tk2dTextMesh>();
		color.r = 0.0f;
		color.g = 0.0f;
		color.b = 0.0f;
		texte_mesh.color = color;
		texte_mesh.Commit();

		obj_pelle = GameObject.Find ("pelle");
		KidECook_tools2.init_strs ();
		KidECook_tools2.update_marchands ();
				
		// boxes[0] is the existing child named "box"; 14 clones are made at the origin and
		// parented under this object, giving 15 in all.
		KidECook_globales2.boxes[0] = gameObject.FindInChildren("box",false);
		for (i = 1; i < 15; i++)
		{
			KidECook_globales2.boxes[i] = (GameObject) Instantiate (KidECook_globales2.boxes[0],new Vector3 (0f, 0f, 0f),Quaternion.identity);
			KidECook_globales2.boxes[i].transform.parent = gameObject.transform;
		}
		// For each of the 15 slots: the collider object elem i gets its index as identificateur
		// id, the draggable pick i sprite is stored and hidden until picked, and
		// pickitems_sansombre holds the object named "pick0" followed by i, which the Update_tab
		// methods clone onto the scale.
		for (i = 0; i < 15; i++)
		{
			KidECook_globales2.itemsindex[i] = i;
			KidECook_globales2.items [i] = gameObject.FindInChildren("elem"+i,false);
			KidECook_globales2.items [i].GetComponent<KidECook_identificateur> ().id = (int) i;
			KidECook_globales2.pickitems [i] = gameObject.FindInChildren("pick"+i ,false);
			KidECook_globales2.pickitems_sansombre [i] = GameObject.Find ("pick0" + i);
			KidECook_globales2.pickitems [i].SetActive (false);
		}

		// Five of each coin and note object are cached; j indexes the arrays from 0 while k gives
		// the 1-based suffix, e.g. j = 0 finds "piecefree101" and "billetfree201".
		j=0;
		k = 1;
		while (j < 5)
		{
			KidECook_globales2.p010[j] = GameObject.Find ("piecefree10" + k);
			KidECook_globales2.p050[j] = GameObject.Find ("piecefree50" + k);
			KidECook_globales2.p100[j] = GameObject.Find ("piecefree1" + k);
			KidECook_globales2.p200[j] = GameObject.Find ("piecefree2" + k);
			KidECook_globales2.p1000[j] = GameObject.Find ("billetfree10" + k);
			KidECook_globales2.p2000[j] = GameObject.Find ("billetfree20" + k);
			j++;
			k++;
		}
		// Caches the local x and y of the 60 objects croix1 to croix60; entry i holds croix i+1.
		for (i = 0; i < 60; i++)
		{
			num_croix = i + 1;
			obj = GameObject.Find ("croix" + num_croix);
			position = obj.transform.localPosition;
			KidECook_globales2.xy_croix[i,0] = position.x;
			KidECook_globales2.xy_croix[i,1] = position.y;
		}
		KidECook_tools2.Clear_Fric ();
		// For each of the five named sprites, stores the object, its tk2dSprite and that sprite's
		// Collection in matching globals.
		KidECook_globales2.obj_fruits = GameObject.Find ("pomme");
		KidECook_globales2.sprt_fruits = KidECook_globales2.obj_fruits.GetComponent<tk2dSprite>();
		KidECook_globales2.data_fruits = KidECook_globales2.sprt_fruits.Collection;
		KidECook_globales2.obj_boucher = GameObject.Find ("saucisse");
		KidECook_globales2.sprt_boucher = KidECook_globales2.obj_boucher.GetComponent<tk2dSprite>();
		KidECook_globales2.data_boucher = KidECook_globales2.sprt_boucher.Collection;
		KidECook_globales2.obj_poissonier = GameObject.Find ("cabillaud");
		KidECook_globales2.sprt_poissonier = KidECook_globales2.obj_poissonier.GetComponent<tk2dSprite>();
		KidECook_globales2.data_poissonier = KidECook_globales2.sprt_poissonier.Collection;
		KidECook_globales2.obj_fromager = GameObject.Find ("fromage");
		KidECook_globales2.sprt_fromager = KidECook_globales2.obj_fromager.GetComponent<tk2dSprite>();
		KidECook_globales2.data_fromager = KidECook_globales2.sprt_fromager.Collection;
		KidECook_globales2.obj_interface = GameObject.Find ("iconevalide");
		KidECook_globales2.sprt_interface = KidECook_globales2.obj_interface.GetComponent<tk2dSprite>();
		KidECook_globales2.data_interface = KidECook_globales2.sprt_interface.Collection;
		// Mode_Game 0 hides the list icon and its text; 1 shows the icon only; 2 shows it with
		// nbliste as a whole number followed by " x", e.g. "5 x". Other values change nothing
		// here.
		obj = GameObject.Find ("iconeliste");
		switch (KidECook_globales2.Mode_Game)
		{
			case 0: 
			{
				KidECook_Helper.SetVisible (obj,false);
				obj = GameObject.Find ("texteiconeliste");
				KidECook_Helper.SetVisible (obj,false);
			}
			break;
			case 1: 
			{
				KidECook_Helper.SetVisible (obj,true);
				obj = GameObject.Find ("texteiconeliste");
				KidECook_Helper.SetVisible (obj,false);
			}
			break;
			case 2: 
			{
				KidECook_Helper.SetVisible (obj,true);
				obj = GameObject.Find ("texteiconeliste");
				obj.GetComponent<tk2dTextMesh>().text = KidECook_globales2.nbliste.ToString ("0") + " x";
				obj.GetComponent<tk2dTextMesh>().Commit();
			}
			break;
		}
		// The payerliste object is visible only in Mode_Game 0.
		obj = GameObject.Find ("payerliste");	
		switch (KidECook_globales2.Mode_Game)
		{
		case 0: 
			{
				KidECook_Helper.SetVisible (obj,true);
			}
			break;
		case 1: 
		case 2: 
			{
				KidECook_Helper.SetVisible (obj,false);
			}
			break;
		}
		// Load runs after the defaults above; the avatar name and sprite below and the second
		// update_marchands call come after it, so they read whatever Load leaves in the globals.
		KidECook_tools2.Init_etals_depart ();
		KidECook_savefile.Load ();
		KidECook_tools2.Change_Texte_Texte ("avatarname",KidECook_globales2.name_player);
		obj = GameObject.Find ("avatar");
		sprt = obj.GetComponent<tk2dSprite> ();
		// tb_avatar maps the avatar index to the sprite passed to tk2dSprite.SetSprite.
		sprt.SetSprite (KidECook_tools2.tb_avatar[KidECook_globales2.avatar]);

		KidECook_tools2.update_marchands();
		// Repeats the language mapping done in Init_Loc_And_Sounds; an unlisted language leaves
		// the value unchanged.
		string passedinputLang = KidECook_languagetreatment.myLanguage;
		switch (passedinputLang)
		{
			case "English" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_EN);
				break;
			case "French" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_FR);
				break;
			case "German" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_DE);
				break;
			case "Spanish" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_ES);
				break;
			case "Italian" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_IT);
				break;
			case "Dutch" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_NL);
				break;
			case "Portuguese" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_PT);
				break;
		}
		KidECook_tools2.Init_liste ();
		// In any Mode_Game above 0 setup ends here; only Mode_Game 0 goes on to hide the 15
		// paneauvalide panels and the 60 textcroix labels.
		if (KidECook_globales2.Mode_Game > 0 ) return;
		for (i = 1; i < 16; i++)
		{
			obj = GameObject.Find ("paneauvalide" + i);
			KidECook_Helper.SetVisible (obj,false);
		}
		for (i = 1; i < 61; i++)
		{
			obj = GameObject.Find ("textcroix" + i);
			KidECook_Helper.SetVisible (obj,false);
		}
	}
	
	/// <summary>
	/// Coroutine that sets the bubble text, then fades the bubble and its black text toward alpha 1
	/// in steps of 0.08 every 0.03 s. It starts from the sprite's current alpha, so from 0 it takes
	/// 13 steps (0.96, then 1.04 clamped to 1), about 0.4 s. After an extra wait of time seconds
	/// when time is not 0, it always starts Bulle_off, so the bubble never stays up.
	/// </summary>
	IEnumerator Bulle_on(string texte, int time = 0)
	{
		GameObject	obj = GameObject.Find("bulle");
		tk2dSprite	sprite = obj.GetComponent<tk2dSprite>();
		Color color = sprite.color;
		GameObject	objt = GameObject.Find("textbulle");
		tk2dTextMesh	texte_mesh= objt.GetComponent<tk2dTextMesh>();
		Color textecolor = color;
		textecolor.r = 0.0f;textecolor.g = 0.0f;textecolor.b = 0.0f;
		float target = 1.0f;
		objt.GetComponent<tk2dTextMesh>().text = texte;
		objt.GetComponent<tk2dTextMesh>().Commit();
		// The clamps make alpha land exactly on the target, which is what lets the != test end the
		// loop despite the float steps.
		while (color.a != target)
		{
			if (color.a > target)
			{
				color.a -= 0.08f;
				if (color.a < target) color.a = target;
			}
			else
			{
				color.a += 0.08f;
				if (color.a > target) color.a = target;				
			}
			sprite.color = color;
			textecolor.a = color.a;
			texte_mesh.color = textecolor;
			texte_mesh.Commit();
			yield return new WaitForSeconds(0.03f);
		}
		if (time != 0)
		{
			yield return new WaitForSeconds(time);
		}
		StartCoroutine (Bulle_off());
	}

	/// <summary>
	/// Fades the bubble and its text to alpha 0 at 0.04 per 0.03 s, about 25 steps from full, then
	/// resets test_monnaie to 0.
	/// </summary>
	IEnumerator Bulle_off()
	{
		GameObject	obj = GameObject.Find("bulle");
		tk2dSprite	sprite = obj.GetComponent<tk2dSprite>();
		Color color = sprite.color;
		GameObject	objt = GameObject.Find("textbulle");
		tk2dTextMesh	texte_mesh= objt.GetComponent<tk2dTextMesh>();
		Color textecolor = color;
		textecolor.r = 0.0f;textecolor.g = 0.0f;textecolor.b = 0.0f;
		float target = 0.0f;
		while (color.a != target)
		{
			if (color.a > target)
			{
				color.a -= 0.04f;
				if (color.a < target) color.a = target;
			}
			else
			{
				color.a += 0.04f;
				if (color.a > target) color.a = target;				
			}
			sprite.color = color;
			textecolor.a = color.a;
			texte_mesh.color = textecolor;
			texte_mesh.Commit();
			yield return new WaitForSeconds(0.03f);
		}
		KidECook_globales2.test_monnaie = 0;
	}
	
	/// <summary>
	/// Maps the language name to a LANG code, adds three AudioSources to this object and loads
	/// every AudioClip from Resources/MUSIC, Resources/SFX/COMMON and the language's own SFX
	/// folder. For an unlisted language neither language nor sounds is assigned here.
	/// </summary>
	void Init_Loc_And_Sounds()
	{
		switch (KidECook_languagetreatment.myLanguage) {
			case "English" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_EN);
				break;
			case "French" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_FR);
				break;
			case "German" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_DE);
				break;		
			case "Spanish" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_ES);
				break;
			case "Italian" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_IT);
				break;
			case "Dutch" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_NL);
				break;
			case "Portuguese" :
				KidECook_globales2.language = (int)(KidECook_globales2.LANG.LANG_PT);
				break;
		}
		
		// Each call adds new components; Awake calls this method once.
		KidECook_globales2.audio_Musique = gameObject.AddComponent<AudioSource>();
		KidECook_globales2.audio_Sounds = gameObject.AddComponent<AudioSource>();
		KidECook_globales2.audio_Sfx = gameObject.AddComponent<AudioSource>();

		KidECook_globales2.musiques = Resources.LoadAll("MUSIC",(typeof(AudioClip)));
		KidECook_globales2.sfxs = Resources.LoadAll("SFX/COMMON",(typeof(AudioClip)));
		switch (KidECook_languagetreatment.myLanguage) {
		case "English" :
			KidECook_globales2.sounds = Resources.LoadAll("SFX/EN",(typeof(AudioClip)));
			break;
		case "French" :
			KidECook_globales2.sounds = Resources.LoadAll("SFX/FR",(typeof(AudioClip)));
			break;
		case "German" :
			KidECook_globales2.sounds = Resources.LoadAll("SFX/DE",(typeof(AudioClip)));
			break;
		case "Spanish" :
			KidECook_globales2.sounds = Resources.LoadAll("SFX/ES",(typeof(AudioClip)));
			break;
			case "Italian" :
			KidECook_globales2.sounds = Resources.LoadAll("SFX/IT",(typeof(AudioClip)));
			break;
		case "Dutch" :
			KidECook_globales2.sounds = Resources.LoadAll("SFX/NL",(typeof(AudioClip)));
			break;
		case "Portuguese" :
			KidECook_globales2.sounds = Resources.LoadAll("SFX/PT",(typeof(AudioClip)));
			break;
		}
	}

	/// <summary>
	/// Detaches the "pelle" object from the pick sprite so it no longer follows the mouse, clears
	/// the global checkpelle flag and starts KidECook_tools2.MoveSpriteXY_obj on it. Called on
	/// every release while that flag is 1, whatever became of the item.
	/// </summary>
	void vire_la_pelle(){
				
		obj_pelle.transform.parent = null;
		KidECook_globales2.checkpelle = 0;
		StartCoroutine (KidECook_tools2.MoveSpriteXY_obj (obj_pelle,4,4,128,false,false));
	}
	/// <summary>
	/// Drag handler for stall 1. Input is ignored while fl_payer, liste or assez is 1. With nothing
	/// held a press picks an item; while held, each frame without a release moves the pick sprite
	/// to the mouse; the release frame decides where the item goes.
	/// </summary>
	void Update_tab1()
	{
		RaycastHit	hit;
		Ray			ray;
		
		long j;
		GameObject obj;
		Vector3	position;
		
		Vector3	scale  = new Vector3 (0.0f,0.0f,0.0f);

		// test is cleared every frame, before the guards.
		KidECook_globales2.test = 0;
		if (KidECook_globales2.fl_payer == 1) return;
		if (KidECook_globales2.liste == 1) return;
		if (KidECook_globales2.assez == 1) return;
		if (mypickup == -1)
		{			
			if (Input.GetMouseButtonDown(0))
			{
				KidECook_globales2.fl_pickup = 0;
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				// Tests the 15 colliders in index order and stops at the first hit, so where items
				// overlap the lowest index wins; slots whose items_valide_tab1 entry is negative
				// are skipped.
				for (j = 0; j < 15; j++)
				{
					if (KidECook_globales2.items_valide_tab1[j] < 0) continue;
					if (KidECook_globales2.items[j].GetComponent<Collider>().Raycast (ray, out hit, 100000000f))
					{
						mypickup = j;
						KidECook_globales2.pickitems[mypickup].SetActive(true);
						// KidECook_tools2.checkpelle is indexed by the item's global number, j +
						// 15 * (state_game - 1), here just j; the single
						// KidECook_globales2.checkpelle flag records whether the carried item has
						// "pelle" attached.
						if (KidECook_tools2.checkpelle[j+(KidECook_globales2.state_game -1)*15] == 1){
							KidECook_globales2.checkpelle = 1;
							// The object is placed 0.05 up and right of the pick sprite's local
							// position, then parented to it; Transform.parent keeps its world
							// position, and z is then set to 0.25 in the pick sprite's space.
							position = KidECook_globales2.pickitems[mypickup].transform.localPosition;
							position.x += 0.05f;position.y += 0.05f;
							obj_pelle.transform.localPosition = position;
							obj_pelle.transform.parent = KidECook_globales2.pickitems[mypickup].transform;
							position = obj_pelle.transform.localPosition;
							position.z = 0.25f;
							obj_pelle.transform.localPosition = position;
						}
						else {
							KidECook_globales2.checkpelle = 0;
						}
						SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
						// Plays the sound tied to the item's global number.
						KidECook_tools2.Play_marchandise_id((int)j+(KidECook_globales2.state_game -1)*15);
						break;
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypickup != -1)
					
				{
					KidECook_globales2.fl_pickup = 1;
										// Release on the scale: an item of another type is refused
										// when balance already names one, so it is hidden and
										// dropped without sound or weight.
										if (KidECook_tools2.Test_Collision (KidECook_globales2.sbalance) == 1)
					{
						if (KidECook_globales2.balance != -1 && KidECook_globales2.balance != mypickup)
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							mypickup = -1;
							return;
						}
						// nb_fruits counts every accepted drop, while fruits counts only the
						// copies drawn; at most 8 copies are drawn, but later drops still add
						// their weight through Poids_en_plus.
						KidECook_globales2.nb_fruits++;
						if (KidECook_globales2.fruits < 8)
						{
							KidECook_tools2.Play_sfx("sfx_go_scale");
							KidECook_globales2.fruits++;
							Vector3 vectrot;
							// GetTarget picks a placement slot i; targetbalance keeps 5 values per
							// slot, entry 2 the uniform scale and entry 3 the z rotation, e.g.
							// slot 2 reads entries 12 and 13.
							int i = KidECook_tools2.GetTarget ();
							if (KidECook_globales2.fruits == 0) KidECook_globales2.balance = (int) mypickup;
							scale.x = KidECook_tools2.targetbalance [i * 5 + 2];
							scale.y = scale.x;scale.z = 0.0f;
							vectrot.x = 0.0f;vectrot.y = 0.0f;
							vectrot.z = KidECook_tools2.targetbalance [i * 5 + 3];
							Quaternion q = Quaternion.Euler (vectrot);
							obj = GameObject.Find (KidECook_globales2.sbalance);
							// The slot's x and y come from the world position of posfruits i. Each
							// copy's z is 0.01 lower than the last: with fruits at 3, z is -14.08.
							position.x = GameObject.Find ("posfruits"+i).transform.position.x;
							position.y = GameObject.Find ("posfruits"+i).transform.position.y;
							// The copy is made from pickitems_sansombre without a parent, so its
							// localPosition is a world position; parenting to ancrage_fruits
							// afterwards keeps it in place. Its name, "fruits_" plus the slot, is
							// stored in strbalance at index fruits with move set to 0.
							obj = Instantiate (KidECook_globales2.pickitems_sansombre[mypickup]);
							obj.GetComponent<KidECook_objetbalance> ().id = i;
							i = obj.GetComponent<KidECook_objetbalance> ().id;
							position.z = -14.05f - (KidECook_globales2.fruits/100.0f);
							obj.transform.localPosition = position;
							obj.transform.localScale = scale;
							obj.transform.localRotation = q;
							obj.name = "fruits_" + i;
							obj.transform.parent = GameObject.Find ("ancrage_fruits").transform;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].name = obj.name;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].move = 0;
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}

						}
						else
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}
						}
						// Only Mode_Game 1 and 2 compare the scale against a target weight after
						// the drop.
						switch (KidECook_globales2.Mode_Game)
						{
						case 1:case 2:
							if (Verif_poids (mypickup) == 1) return;
							break;
						}
					}
					else
					{
						// A release anywhere else plays the drop sound and discards the item.
						KidECook_tools2.Play_sfx("sfx_drop_object");
						KidECook_globales2.pickitems[mypickup].SetActive(false);
						mypickup = -1;
						if (KidECook_globales2.checkpelle == 1){
							vire_la_pelle();
						}
					}
				}
			}
			else
			{
				// While the button is held, the pick sprite follows the mouse every frame.
				SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
			}
		}
	}

	/// <summary>
	/// Same flow as Update_tab1 for stall 2, using items_valide_tab2; it plays neither the scale
	/// sound on a placed copy nor the drop sound on a miss.
	/// </summary>
	void Update_tab2()
	{
		RaycastHit	hit;
		Ray			ray;
		
		long j;
		GameObject obj;
		Vector3	position;
		
		Vector3	scale  = new Vector3 (0.0f,0.0f,0.0f);

		KidECook_globales2.test = 0;
		if (KidECook_globales2.fl_payer == 1) return;
		if (KidECook_globales2.liste == 1) return;
		if (KidECook_globales2.assez == 1) return;
		
		if (mypickup == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				KidECook_globales2.fl_pickup = 0;
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				for (j = 0; j < 15; j++)
				{
					if (KidECook_globales2.items_valide_tab2[j] < 0) continue;
					if (KidECook_globales2.items[j].GetComponent<Collider>().Raycast (ray, out hit, 100000000f))
					{
						mypickup = j;
						KidECook_globales2.pickitems[mypickup].SetActive(true);
						// The global number here is j + 15, e.g. j = 3 gives 18.
						if (KidECook_tools2.checkpelle[j+(KidECook_globales2.state_game -1)*15] == 1){
							KidECook_globales2.checkpelle = 1;
								position = KidECook_globales2.pickitems[mypickup].transform.localPosition;
							position.x += 0.05f;position.y += 0.05f;
								obj_pelle.transform.localPosition = position;
								obj_pelle.transform.parent = KidECook_globales2.pickitems[mypickup].transform;
								position = obj_pelle.transform.localPosition;
							position.z = 0.25f;
								obj_pelle.transform.localPosition = position;
						}
						else {
							KidECook_globales2.checkpelle = 0;
						}
						SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
						KidECook_tools2.Play_marchandise_id((int)j+(KidECook_globales2.state_game -1)*15);
						break;
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypickup != -1)

				{
					KidECook_globales2.fl_pickup = 1;										
										if (KidECook_tools2.Test_Collision (KidECook_globales2.sbalance) == 1)
					{						
						// Refuses an item of another type exactly as on stall 1.
						if (KidECook_globales2.balance != -1 && KidECook_globales2.balance != mypickup)
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							mypickup = -1;
							return;
						}
						KidECook_globales2.nb_fruits++;
						// Same capped placement of up to 8 drawn copies as in Update_tab1.
						if (KidECook_globales2.fruits < 8)
						{
							KidECook_globales2.fruits++;
							Vector3 vectrot;
							int i = KidECook_tools2.GetTarget ();
							if (KidECook_globales2.fruits == 0) KidECook_globales2.balance = (int) mypickup;
							scale.x = KidECook_tools2.targetbalance [i * 5 + 2];
							scale.y = scale.x;scale.z = 0.0f;
							vectrot.x = 0.0f;vectrot.y = 0.0f;
							vectrot.z = KidECook_tools2.targetbalance [i * 5 + 3];
							Quaternion q = Quaternion.Euler (vectrot);
							obj = GameObject.Find (KidECook_globales2.sbalance);
							position.x = GameObject.Find ("posfruits"+i).transform.position.x;
							position.y = GameObject.Find ("posfruits"+i).transform.position.y;
							obj = Instantiate (KidECook_globales2.pickitems_sansombre[mypickup]);
							obj.GetComponent<KidECook_objetbalance> ().id = i;
							i = obj.GetComponent<KidECook_objetbalance> ().id;
							position.z = -14.05f - (KidECook_globales2.fruits/100.0f);
							obj.transform.localPosition = position;
							obj.transform.localScale = scale;
							obj.transform.localRotation = q;
							obj.name = "fruits_" + i;
							obj.transform.parent = GameObject.Find ("ancrage_fruits").transform;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].name = obj.name;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].move = 0;
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}
						}
						else
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}
						}
						switch (KidECook_globales2.Mode_Game)
						{
						case 1:case 2:
							if (Verif_poids (mypickup) == 1) return;
							break;
						}
					}
					else
					{
						KidECook_globales2.pickitems[mypickup].SetActive(false);
						mypickup = -1;
						if (KidECook_globales2.checkpelle == 1){
							vire_la_pelle();
						}
					}
				}
			}
			else
			{
				SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
			}
		}
	}

	/// <summary>
	/// Stall 3 version of Update_tab1, using items_valide_tab3 and without the scale and drop
	/// sounds.
	/// </summary>
	void Update_tab3()
	{
		RaycastHit	hit;
		Ray			ray;
		
		long j;
		GameObject obj;
		Vector3	position;
		
		Vector3	scale  = new Vector3 (0.0f,0.0f,0.0f);

		KidECook_globales2.test = 0;
		if (KidECook_globales2.fl_payer == 1) return;
		if (KidECook_globales2.liste == 1) return;
		if (KidECook_globales2.assez == 1) return;
		if (mypickup == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				KidECook_globales2.fl_pickup = 0;
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				for (j = 0; j < 15; j++)
				{
					if (KidECook_globales2.items_valide_tab3[j] < 0) continue;
					if (KidECook_globales2.items[j].GetComponent<Collider>().Raycast (ray, out hit, 100000000f))
					{
						mypickup = j;
						KidECook_globales2.pickitems[mypickup].SetActive(true);
						// The global number here is j + 30, e.g. j = 3 gives 33.
						if (KidECook_tools2.checkpelle[j+(KidECook_globales2.state_game -1)*15] == 1){
							KidECook_globales2.checkpelle = 1;
								position = KidECook_globales2.pickitems[mypickup].transform.localPosition;
							position.x += 0.05f;position.y += 0.05f;
								obj_pelle.transform.localPosition = position;
								obj_pelle.transform.parent = KidECook_globales2.pickitems[mypickup].transform;
								position = obj_pelle.transform.localPosition;
							position.z = 0.25f;
								obj_pelle.transform.localPosition = position;
						}
						else {
							KidECook_globales2.checkpelle = 0;
						}
						SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
						KidECook_tools2.Play_marchandise_id((int)j+(KidECook_globales2.state_game -1)*15);
						break;
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypickup != -1)
					
				{
					KidECook_globales2.fl_pickup = 1;										
					if (KidECook_tools2.Test_Collision (KidECook_globales2.sbalance) == 1)
					{
						if (KidECook_globales2.balance != -1 && KidECook_globales2.balance != mypickup)
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							mypickup = -1;
							return;
						}
						KidECook_globales2.nb_fruits++;
						if (KidECook_globales2.fruits < 8)
						{
							KidECook_globales2.fruits++;
							Vector3 vectrot;
							int i = KidECook_tools2.GetTarget ();
							if (KidECook_globales2.fruits == 0) KidECook_globales2.balance = (int) mypickup;
							scale.x = KidECook_tools2.targetbalance [i * 5 + 2];
							scale.y = scale.x;scale.z = 0.0f;
							vectrot.x = 0.0f;vectrot.y = 0.0f;
							vectrot.z = KidECook_tools2.targetbalance [i * 5 + 3];
							Quaternion q = Quaternion.Euler (vectrot);
							obj = GameObject.Find (KidECook_globales2.sbalance);
							position.x = GameObject.Find ("posfruits"+i).transform.position.x;
							position.y = GameObject.Find ("posfruits"+i).transform.position.y;
							obj = Instantiate (KidECook_globales2.pickitems_sansombre[mypickup]);
							obj.GetComponent<KidECook_objetbalance> ().id = i;
							i = obj.GetComponent<KidECook_objetbalance> ().id;
							position.z = -14.05f - (KidECook_globales2.fruits/100.0f);
							obj.transform.localPosition = position;
							obj.transform.localScale = scale;
							obj.transform.localRotation = q;
							obj.name = "fruits_" + i;
							obj.transform.parent = GameObject.Find ("ancrage_fruits").transform;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].name = obj.name;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].move = 0;
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}

						}
						else
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}
						}
						switch (KidECook_globales2.Mode_Game)
						{
						case 1:case 2:
							if (Verif_poids (mypickup) == 1) return;
							break;
						}
					}
					else
					{
						KidECook_globales2.pickitems[mypickup].SetActive(false);
						mypickup = -1;
						if (KidECook_globales2.checkpelle == 1){
							vire_la_pelle();
						}
					}
				}
			}
			else
			{
				SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
			}
		}
	}

	/// <summary>
	/// Stall 4 version of Update_tab1, using items_valide_tab4 and without the scale and drop
	/// sounds.
	/// </summary>
	void Update_tab4()
	{
		RaycastHit	hit;
		Ray			ray;
		
		long j;
		GameObject obj;
		Vector3	position;
		
		Vector3	scale  = new Vector3 (0.0f,0.0f,0.0f);

		KidECook_globales2.test = 0;
		if (KidECook_globales2.fl_payer == 1) return;
		if (KidECook_globales2.liste == 1) return;
		if (KidECook_globales2.assez == 1) return;
		if (mypickup == -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				KidECook_globales2.fl_pickup = 0;
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay (Input.mousePosition);
				for (j = 0; j < 15; j++)
				{
					if (KidECook_globales2.items_valide_tab4[j] < 0) continue;
					if (KidECook_globales2.items[j].GetComponent<Collider>().Raycast (ray, out hit, 100000000f))
					{
						mypickup = j;
						KidECook_globales2.pickitems[mypickup].SetActive(true);
						// The global number here is j + 45, e.g. j = 3 gives 48.
						if (KidECook_tools2.checkpelle[j+(KidECook_globales2.state_game -1)*15] == 1){
							KidECook_globales2.checkpelle = 1;
							position = KidECook_globales2.pickitems[mypickup].transform.localPosition;
							position.x += 0.05f;position.y += 0.05f;
							obj_pelle.transform.localPosition = position;
							obj_pelle.transform.parent = KidECook_globales2.pickitems[mypickup].transform;
							position = obj_pelle.transform.localPosition;
							position.z = 0.25f;
							obj_pelle.transform.localPosition = position;
						}
						else {
							KidECook_globales2.checkpelle = 0;
						}
						SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
						KidECook_tools2.Play_marchandise_id((int)j+(KidECook_globales2.state_game -1)*15);
						break;
					}
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonUp(0))
			{
				ray = KidECook_globales2.m_ViewCamera.ScreenPointToRay(Input.mousePosition);
				if (mypickup != -1)
					
				{

					KidECook_globales2.fl_pickup = 1;										
					if (KidECook_tools2.Test_Collision (KidECook_globales2.sbalance) == 1)
					{
						if (KidECook_globales2.balance != -1 && KidECook_globales2.balance != mypickup)
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							mypickup = -1;
							return;
						}
						KidECook_globales2.nb_fruits++;
						// Same capped placement of up to 8 drawn copies; later drops only add
						// weight.
						if (KidECook_globales2.fruits < 8)
						{
							KidECook_globales2.fruits++;
							Vector3 vectrot;
							int i = KidECook_tools2.GetTarget ();
							if (KidECook_globales2.fruits == 0) KidECook_globales2.balance = (int) mypickup;
							scale.x = KidECook_tools2.targetbalance [i * 5 + 2];
							scale.y = scale.x;scale.z = 0.0f;
							vectrot.x = 0.0f;vectrot.y = 0.0f;
							vectrot.z = KidECook_tools2.targetbalance [i * 5 + 3];
							Quaternion q = Quaternion.Euler (vectrot);
							obj = GameObject.Find (KidECook_globales2.sbalance);
							position.x = GameObject.Find ("posfruits"+i).transform.position.x;
							position.y = GameObject.Find ("posfruits"+i).transform.position.y;
							obj = Instantiate (KidECook_globales2.pickitems_sansombre[mypickup]);
							obj.GetComponent<KidECook_objetbalance> ().id = i;
							i = obj.GetComponent<KidECook_objetbalance> ().id;
							position.z = -14.05f - (KidECook_globales2.fruits/100.0f);
							obj.transform.localPosition = position;
							obj.transform.localScale = scale;
							obj.transform.localRotation = q;
							obj.name = "fruits_" + i;
							obj.transform.parent = GameObject.Find ("ancrage_fruits").transform;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].name = obj.name;
							KidECook_globales2.strbalance[KidECook_globales2.fruits].move = 0;
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}
						}
						else
						{
							KidECook_globales2.pickitems[mypickup].SetActive(false);
							KidECook_tools2.Poids_en_plus (mypickup);
							mypickup = -1;
							if (KidECook_globales2.checkpelle == 1){
								vire_la_pelle();
							}
						}
						switch (KidECook_globales2.Mode_Game)
						{
						case 1:case 2:
							if (Verif_poids (mypickup) == 1) return;
							break;
						}
					}
					else
					{
						KidECook_globales2.pickitems[mypickup].SetActive(false);
						mypickup = -1;
						if (KidECook_globales2.checkpelle == 1){
							vire_la_pelle();
						}
					}
				}
			}
			else
			{
				SetPositionOfPickup (mypickup,Input.mousePosition.x,Input.mousePosition.y);
			}
		}
	}
	
	/// <summary>
	/// Has an empty body; calling it does nothing.
	/// </summary>
	void Init_Sounds()
	{
	}
	
	/// <summary>
	/// Has an empty body; calling it does nothing.
	/// </summary>
	void Print_debug()
	{
   	}	
}
