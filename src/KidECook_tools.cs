/*
 * Shared helpers for the kitchen scene: position and colour tables, sprite moves and swaps, text
 * labels, sound playback, and the per-level reset of the scene. Objects are tracked in
 * KidECook_globales.str, one fixed array that holds both a free chain and a doubly linked list of
 * live slots. init_strs must run before get_str. del_str only queues a slot, so a list walk can
 * delete as it goes, and delete_structures unlinks the queued slots later. Clear_all_objs is the
 * level reset: it destroys spawned objects, parks and hides scene objects, then rebuilds the slot
 * table through Init_les_structures, which also resets the globals through Init_Variables. Other
 * code asks for timed work by setting KidECook_globales.flag_routines, which this component's
 * Update consumes once and turns into a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using LitJson;
using MyProject.Common;

/// <summary>
/// Nearly every member is static and reaches scene objects by name through GameObject.Find, so a
/// renamed or missing object surfaces as a null reference at the point of use. The instance part
/// exists to start coroutines from Start_routines, because StartCoroutine needs a live
/// MonoBehaviour.
/// </summary>
public class KidECook_tools : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from the object named "Camera". The collision tests in this class cast from
	/// KidECook_globales.m_ViewCamera instead, so this field does not affect them.
	/// </summary>
	public Camera m_ViewCamera;
	/// <summary>
	/// Scratch reference used only by Awake, which overwrites it with each fade object in turn;
	/// afterwards it holds "fade".
	/// </summary>
	public GameObject obj;

	/// <summary>
	/// Six x,y local positions read in pairs by Make_jaune_oeuf: yolk k uses elements 2k and 2k+1,
	/// so yolk 0 goes to (0.004, -0.704).
	/// </summary>
	public static float[] posjaunes=new float[]{

		 0.004f,-0.704f,
		-0.195f,-0.657f,
		 0.176f,-0.665f,
		 0.096f,-0.704f,
		-0.139f,-0.657f,
		-0.007f,-0.665f,
	};

	//pos des rondelles par recette dans le module
	public static float[] posrondelles=new float[]{

		2.00f,2.00f,
		-0.818f,-0.880f,
		-0.791f,-0.846f,
		-0.764f,-0.812f,
		-0.737f,-0.778f,
		2.00f,2.00f,
		-0.57500005f,-0.880f,
		-0.548f,-0.846f,
		-0.521f,-0.812f,
		-0.494f,-0.778f,
		2.00f,2.00f,
		-0.33200002f,-0.880f,
		-0.305f,-0.846f,
		-0.278f,-0.812f,
		-0.251f,-0.778f,
		2.00f,2.00f,
		-0.089000046f,-0.880f,
		-0.062000036f,-0.846f,
		-0.035000026f,-0.812f,
		-0.008000016f,-0.778f,
		2.00f,2.00f,
		 0.15399998f,-0.880f,
		 0.181f,-0.846f,
		 0.208f,-0.812f,
		 0.23500001f,-0.778f,
		2.00f,2.00f,
		 0.397f,-0.880f,
		 0.42400002f,-0.846f,
		 0.45100003f,-0.812f,
		 0.47800004f,-0.778f,
		2.00f,2.00f,
		 0.6399999f,-0.880f,
		 0.66699994f,-0.846f,
		 0.69399995f,-0.812f,
		 0.72099996f,-0.778f,
	};

	/// <summary>
	/// Same x,y grid as posrondelles without its leading (2.00, 2.00) pair: six groups of four
	/// positions separated by (2.00, 2.00), 29 pairs in all. Inside a group x grows by 0.027 and y
	/// by 0.034 per step.
	/// </summary>
	public static float[] posrondelles_beurre=new float[]{

		-0.818f,-0.880f,
		-0.791f,-0.846f,
		-0.764f,-0.812f,
		-0.737f,-0.778f,
		2.00f,2.00f,
		-0.57500005f,-0.880f,
		-0.548f,-0.846f,
		-0.521f,-0.812f,
		-0.494f,-0.778f,
		2.00f,2.00f,
		-0.33200002f,-0.880f,
		-0.305f,-0.846f,
		-0.278f,-0.812f,
		-0.251f,-0.778f,
		2.00f,2.00f,
		-0.089000046f,-0.880f,
		-0.062000036f,-0.846f,
		-0.035000026f,-0.812f,
		-0.008000016f,-0.778f,
		2.00f,2.00f,
		 0.15399998f,-0.880f,
		 0.181f,-0.846f,
		 0.208f,-0.812f,
		 0.23500001f,-0.778f,
		2.00f,2.00f,
		 0.397f,-0.880f,
		 0.42400002f,-0.846f,
		 0.45100003f,-0.812f,
		 0.47800004f,-0.778f,
	};

	/// <summary>
	/// 28 x,y pairs with no separators: seven groups of four, each group starting 0.243 further
	/// right at y -0.880. Pair n sits at elements 2n and 2n+1.
	/// </summary>
	public static float[] posrondelles_pommes=new float[]{

		-0.818f,-0.880f,
		-0.791f,-0.846f,
		-0.764f,-0.812f,
		-0.737f,-0.778f,
		-0.57500005f,-0.880f,
		-0.548f,-0.846f,
		-0.521f,-0.812f,
		-0.494f,-0.778f,
		-0.33200002f,-0.880f,
		-0.305f,-0.846f,
		-0.278f,-0.812f,
		-0.251f,-0.778f,
		-0.089000046f,-0.880f,
		-0.062000036f,-0.846f,
		-0.035000026f,-0.812f,
		-0.008000016f,-0.778f,
		 0.15399998f,-0.880f,
		 0.181f,-0.846f,
		 0.208f,-0.812f,
		 0.23500001f,-0.778f,
		 0.397f,-0.880f,
		 0.42400002f,-0.846f,
		 0.45100003f,-0.812f,
		 0.47800004f,-0.778f,
		 0.6399999f,-0.880f,
		 0.66699994f,-0.846f,
		 0.69399995f,-0.812f,
		 0.72099996f,-0.778f,
	};

	//pour la salade de fruits
	public static float[] posrondelles_salade_pomme=new float[]{

		-0.818f, -0.880f,
		-0.791f, -0.846f,
		-0.764f, -0.812f,
		-0.737f, -0.778f,
	};

	/// <summary>
	/// Ten pairs instead of four. The same +0.027 x and +0.034 y step carries on past the usual
	/// fourth position and ends at (-0.332, -0.574).
	/// </summary>
	public static float[] posrondelles_salade_banane=new float[]{

		-0.57500005f, -0.880f,
		    -0.548f, -0.846f,
		    -0.521f, -0.812f,
		    -0.494f, -0.778f,
		    -0.46699998f, -0.744f,
		    -0.44000003f, -0.710f,
		    -0.41300002f, -0.676f,
		    -0.386f, -0.642f,
		    -0.359f, -0.608f,
		    -0.332f, -0.574f,
	};

	/// <summary>
	/// Four pairs taken from the third group of the shared grid, the one starting at x -0.332.
	/// </summary>
	public static float[] posrondelles_salade_kiwi=new float[]{

		-0.33200002f, -0.880f,
		    -0.305f, -0.846f,
		    -0.278f, -0.812f,
		    -0.251f, -0.778f,
	};

	/// <summary>
	/// Five pairs from the fourth group of the grid, one step longer than the standard group of
	/// four.
	/// </summary>
	public static float[] posrondelles_salade_fraise1=new float[]{

		-0.089000046f, -0.880f,
		    -0.062000036f, -0.846f,
		    -0.035000026f, -0.812f,
		    -0.008000016f, -0.778f,
		     0.018999994f, -0.744f,
	};

	/// <summary>
	/// Five pairs from the fifth group of the grid, starting at x 0.154.
	/// </summary>
	public static float[] posrondelles_salade_fraise2=new float[]{

		0.15399998f, -0.880f,
		      0.181f, -0.846f,
		      0.208f, -0.812f,
		      0.23500001f, -0.778f,
		      0.26200002f, -0.744f,
	};

	/// <summary>
	/// Five pairs from the sixth group of the grid, starting at x 0.397.
	/// </summary>
	public static float[] posrondelles_salade_fraise3=new float[]{

		     0.397f, -0.880f,
		     0.42400002f, -0.846f,
		     0.45100003f, -0.812f,
		     0.47800004f, -0.778f,
		     0.50500005f, -0.744f,
	};

	/// <summary>
	/// Four pairs from the seventh and last group of the grid, starting at x 0.640.
	/// </summary>
	public static float[] posrondelles_salade_ananas=new float[]{

		     0.6399999f, -0.880f,
		     0.66699994f, -0.846f,
		     0.69399995f, -0.812f,
		     0.72099996f, -0.778f,
	};

	//pour les saladiers en invert
	public static float[] posrondelles_in=new float[]{

		-0.27f,	-0.19f,	-0.9999f,
		-0.15f,	-0.21f,	-0.9999f,
		-0.03f,	-0.25f,	-0.9998f,
		 0.07f,	-0.25f,	-0.9997f,
		 0.19f,	-0.22f,	-0.9996f,
		 0.29f,	-0.17f,	-0.995f,

		-0.27f,	-0.15f,	-0.9994f,
		-0.15f,	-0.16999999f,	-0.9993f,
		-0.03f,	-0.21000001f,	-0.9992f,
		 0.07f,	-0.21000001f,	-0.9991f,
		 0.19f,	-0.18f,	-0.9990f,
		 0.29f,	-0.13f,	-0.9989f,

		-0.27f,	-0.11f,	-0.9988f,
		-0.15f,	-0.13f,	-0.9987f,
		-0.03f,	-0.17f,	-0.9986f,
		 0.07f,	-0.17f,	-0.9985f,
		 0.19f,	-0.14f,	-0.9984f,
		 0.29f,	-0.09f,	-0.9983f,

		-0.27f,	-0.07f,	-0.9982f,
		-0.15f,	-0.089999996f,	-0.9981f,
		-0.03f,	-0.13f,	-0.9980f,
		 0.07f,	-0.13f,	-0.9979f,
		 0.19f,	-0.10f,	-0.9978f,
		 0.29f,	-0.050000004f,	-0.9977f,

		-0.27f,	-0.030000001f,	-0.9976f,
		-0.15f,	-0.049999997f,	-0.9975f,
		-0.03f,	-0.09f,	-0.9974f,
		 0.07f,	-0.09f,	-0.9973f,
		 0.19f,	-0.060000002f,	-0.9972f,
		 0.29f,	-0.010000005f,	-0.9971f,

		-0.27f,	 0.00999999f,	-0.9970f,
		-0.15f,	-0.010000005f,	-0.9969f,
		-0.03f,	-0.050000012f,	-0.9968f,
		 0.07f,	-0.050000012f,	-0.9967f,
		 0.19f,	-0.02000001f,	-0.9966f,
		 0.29f,	 0.029999986f,	-0.9965f,

		-0.27f,	 0.049999997f,	-0.9964f,
		-0.15f,	 0.030000001f,	-0.9963f,
		-0.03f,	-0.010000005f,	-0.9962f,
	};

	/// <summary>
	/// Six x,y positions 0.26 apart along x at a common y of 0.111; the array has the same number
	/// of entries as placesaladiers.
	/// </summary>
	public static float[] possaladiers=new float[]{

		 -1.07f,0.111f,
		 -0.81f,0.111f,
		 -0.55f,0.111f,
		 -0.29f,0.111f,
		 -0.03f,0.111f,
		  0.23f,0.111f,
	};

	/// <summary>
	/// Occupancy of six places: -1 is free and 1 is taken. cherche_place_saladier claims the lowest
	/// free entry, and free_place_saladier and Clear_Pos_Saladiers write -1 back. The array is
	/// static, so its state carries over between levels until Clear_all_objs clears it.
	/// </summary>
	public static int[] placesaladiers=new int[]{

		-1,-1,-1,-1,-1,-1
	};

	/// <summary>
	/// RGB rows in the 0 to 1 range, selected by the icolor argument of Force_color_liquide; valid
	/// rows are 0 to 6.
	/// </summary>
	public static float[,] colorliquide=new float[,]{

		//eau
		{0.69411767f,0.9764706f,0.9843137f},
		//jus//fraise
		{ 0.70980394f,0.2901961f,0.3254902f},
		//lait
		{0.94509804f,0.7254902f,0.1764706f},
		//chocolat//farine//sucre//vanille//sel
		{1.0f, 1.0f, 1.0f},
		//2224jus//vinaigre//choki
		{1f, 0.83137256f, 0.2f},
		//2223//oil//olive
		{0.2f, 0.4f, 0.0f},
		//c_red Chili
		{0.0f, 0.0f, 0.0f},
	};

	/// <summary>
	/// Nine RGB rows in the same 0 to 1 form as colorliquide, each labelled inline with the
	/// ingredient it belongs to.
	/// </summary>
	public static float[,] colormelange=new float[,]{

		//rien
		{1.0f, 1.0f, 1.0f},
		//choki
		{0.0f, 0.0f, 0.0f},
		//jus//fraise
		{ 0.70980394f,0.2901961f,0.3254902f},
		//lait
		{0.94509804f,0.7254902f,0.1764706f},
		//echoki
		{0.5411765f, 0.39215687f, 0.22352941f},
		//farine//sucre//vanille
		{  1f, 0.83137256f, 0.2f},
		//semoule
		{ 0.972549f, 0.8117647f, 0.4862745f},
		//riz
		{0.91764706f, 0.6862745f, 0.40392157f},
		//eau
		{0.69411767f,0.9764706f,0.9843137f},
	};

	/// <summary>
	/// One row per entry of liste_plats, 16 rows of two columns, all starting at -1. Aff_Plat
	/// writes 1 into column 1 of the row for the finished recipe before saving.
	/// </summary>
	public static int[,] flags_recettes=new int[,]{

		//0
		{ -1, -1 },
		//1
		{ -1, -1 },
		//2
		{ -1, -1 },
		//3
		{ -1, -1 },
		//4
		{ -1, -1 },
		//5
		{ -1, -1 },
		//6
		{ -1, -1 },
		//7
		{ -1, -1 },
		//8
		{ -1, -1 },
		//9
		{ -1, -1 },
		//10
		{ -1, -1 },
		//11
		{ -1, -1 },
		//12
		{ -1, -1 },
		//13
		{ -1, -1 },
		//14
		{ -1, -1 },
		//15
		{ -1, -1 },
	};

	public static long[] recettedescription=new long[]{

		//recette 1
		//int ustensile
		1,
		0,
		5,
		0,
		//int ingredient
		0,
		1,
		//int coefficient
		1,
		0,
		//sucre saladier
		5,
		0,
		//sucre
		5,
			//int nr_script
		6,
			//eau 1ere fnct
		1,
		0,
		//fraises 1ere fonction
		10,
		2,
		0,
		//sucre et eau inversion 1
		6,
		2,
		0,
		//fraises 2eme fonction
		10,
		0,
		45,
		//eau 2
		6,
		1,
		0,
		15,
		0,
		30,
		//sucre 2
		6,
		2,
		0,
		10,
		0,
		45,
		//fraises 3ere fonction
		6,
		2,
		0,
		15,
		0,
		0,
		6,
		2,
		0,
		10,
		0,
		30,
		//eau 2
		6,
		2,
		0,
		10,
		0,
		3,
		//sucre 2
		6,
		2,
		0,
		15,
		0,
		0,
		6,
		3,
		0,
		30,
		0,
		30,
		//fraises
		6,
		3,
		0,
		30,
		0,
		10,
		//eau
		6,
		3,
		0,
		15,
		0,
		30,
		//sucre
		6,
		2,
		0,
		10,
		0,
		45,
		//fraises
		6,
		3,
		0,
		15,
		0,
		25,
		//eau
		6,
		3,
		0,
		20,
		0,
		45,
		6,
	};

	//contenu des scripts
	public static String[] liste_plats=new String[]{

		"carpaccio_fraise",
		"caramel",
		"marmelade",
		"creme_anglaise",
		"pate_tarte",
		"riz_lait",
		"salade_fruit",
		"flan",
		"crepe",
		"mousse_seldenix",
		"gateau_semoule",
		"ile_flottante",
		"tarte_fraise",
		"gateau_4-4",
		"gateau_seldenix",
		"gateau_pomme",
	};


	/// <summary>
	/// Makes both fade overlays visible through KidECook_Helper.SetVisible while the component
	/// loads, before any Start method runs.
	/// </summary>
	void Awake()
	{
		obj = GameObject.Find("fade_global");
		KidECook_Helper.SetVisible(obj, true);
		obj = GameObject.Find("fade");
		KidECook_Helper.SetVisible(obj, true);
	}

	void Start()
	{
		// Assumes an object named "Camera" with a Camera component exists in the scene; otherwise
		// GetComponent is called on null.
		m_ViewCamera = GameObject.Find ("Camera").GetComponent<Camera>();
	}

	/// <summary>
	/// Polls Start_routines every frame. A request that static code stores in flag_routines
	/// therefore waits at most one frame before its coroutine starts.
	/// </summary>
	void Update ()
	{
		Start_routines();
	}


	// utilise pour echanger la profondeur de deux sprites
public static void Change_Sprites_Position(String name1,String name2)
{
	Vector3 pos1;
	Vector3 pos2;
	Vector3 pos3=new Vector3();
		
	GameObject obj1=GameObject.Find(name1);
	GameObject obj2=GameObject.Find(name2);
		
	pos1=obj1.transform.position;
	pos2=obj2.transform.position;
		
	// Only z is exchanged, with pos3 as the temporary, and world positions are used. With z values
	// 1 and 3 the objects end at 3 and 1, while x and y stay put.
	pos3.z=pos1.z;
	pos1.z=pos2.z;
	pos2.z=pos3.z;
		
	obj1.transform.position = pos1;
	obj2.transform.position = pos2;
}

/// <summary>
/// Same world-space z swap as Change_Sprites_Position, but on references the caller already holds,
/// so no GameObject.Find lookups are made.
/// </summary>
public static void Change_Sprites_Position_obj(GameObject obj1,GameObject obj2)
{
	Vector3 pos1;
	Vector3 pos2;
	Vector3 pos3=new Vector3();
		
	pos1=obj1.transform.position;
	pos2=obj2.transform.position;
		
	pos3.z=pos1.z;
	pos1.z=pos2.z;
	pos2.z=pos3.z;
		
	obj1.transform.position = pos1;
	obj2.transform.position = pos2;
}

/// <summary>
/// newname is used twice: as the object whose children get enabled, and as the sprite name looked
/// up in the old object's own collection. All children of the old object are deactivated and all
/// children of the new one activated; then only the old object's sprite changes, while the new
/// object keeps its own.
/// </summary>
public static void Change_Sprites(String oldname,String newname)
{
		GameObject obj1=GameObject.Find(oldname);
		GameObject obj2=GameObject.Find(newname);
		
		foreach (Transform child in obj1.transform) 
		{
			child.gameObject.SetActive(false);
		}
		foreach (Transform child in obj2.transform) 
		{
			child.gameObject.SetActive(true);
		}
		
		tk2dSprite obj3=obj1.GetComponent<tk2dSprite>();
		tk2dSpriteCollectionData col=obj3.Collection;
		// Reassigns the collection the sprite already uses, so that GetSpriteIdByName below
		// resolves newname against that same collection.
		obj3.UsesSpriteCollection(col);
		
		obj3.SetSprite(obj3.GetSpriteIdByName(newname));
}

/// <summary>
/// Coroutine that eases a named object's local x,y toward the target and keeps its local z. The vit
/// argument is overwritten with Constants.VITESSE, so every caller moves at that speed.
/// KidECook_globales.move is 1 during the move and 0 once it ends. It is one shared value, so with
/// two moves running it drops to 0 as soon as the first one finishes.
/// </summary>
public static IEnumerator MoveSpriteXYN( string name, float targetx,float targety,float vit)
{
	Vector3 velocity = Vector3.zero;
	Vector3 newPos;
	GameObject obj;
	KidECook_globales.move=1;
		
	obj = GameObject.Find(name);
		
	newPos.x=targetx;
	newPos.y=targety;
	newPos.z = obj.transform.localPosition.z;
		
	vit=Constants.VITESSE;
		
	// The loop exits only when both coordinates equal the target exactly, so the object ends
	// precisely on it; z is never compared. SmoothDamp uses a 0.01 s smooth time with the speed
	// cap, and each pass waits 0.01 s, which is at least one frame.
	while (obj.transform.localPosition.x != newPos.x || obj.transform.localPosition.y != newPos.y)
	{
		obj.transform.localPosition = Vector3.SmoothDamp( obj.transform.localPosition, newPos, ref velocity, 0.01f,vit);
		yield return new WaitForSeconds( 0.01f );
	}
	KidECook_globales.move=0;
}

/// <summary>
/// Same easing and move flag as MoveSpriteXYN without a speed argument; the speed comes from
/// Constants.VITESSE.
/// </summary>
public static IEnumerator MoveSprite( string name, float targetx,float targety)
{
	Vector3 velocity = Vector3.zero;
	Vector3 newPos;
	float vit;
	GameObject obj;
		
	KidECook_globales.move=1;
		
	obj = GameObject.Find(name);
		
	newPos.x=targetx;
	newPos.y=targety;
	newPos.z = obj.transform.localPosition.z;
		
	vit=Constants.VITESSE;
		
	while (obj.transform.localPosition.x != newPos.x || obj.transform.localPosition.y != newPos.y)
	{
		obj.transform.localPosition = Vector3.SmoothDamp( obj.transform.localPosition, newPos, ref velocity, 0.01f,vit);
		yield return new WaitForSeconds( 0.01f );
	}
	KidECook_globales.move=0;
}

/// <summary>
/// With visible=false the object is hidden for the trip. If destroy is true the object is removed
/// after it arrives, so a hidden move with destroy ends with the object gone rather than shown.
/// </summary>
public static IEnumerator MoveSpriteXY( string name, float targetx,float targety,float vit,bool visible,bool destroy=false)
{
	Vector3 velocity = Vector3.zero;
	Vector3 newPos;
	GameObject obj;

	KidECook_globales.move=1;

	obj = GameObject.Find(name);

	newPos.x=targetx;
	newPos.y=targety;
	newPos.z = obj.transform.localPosition.z;

	if(!visible)
	{
		KidECook_Helper.SetVisible(obj, false);
	}

	vit=Constants.VITESSE;
	            
	while (obj.transform.localPosition.x != newPos.x || obj.transform.localPosition.y != newPos.y)
	{
		obj.transform.localPosition = Vector3.SmoothDamp( obj.transform.localPosition, newPos, ref velocity, 0.01f,vit);
		yield return new WaitForSeconds( 0.01f );
	}
	// Runs after the loop whatever visible was, so an object hidden before the move was started
	// with visible=true is also shown at the end.
	KidECook_Helper.SetVisible(obj, true);

	if(destroy)
	{
		UnityEngine.Object.Destroy(obj);
	}

	KidECook_globales.move=0;
}

/// <summary>
/// Variant that takes the object itself, for objects held by reference such as clones whose names
/// may repeat. The move flag, visibility and destroy handling are the same as in MoveSpriteXY.
/// </summary>
public static IEnumerator MoveSpriteXY_obj( GameObject obj, float targetx,float targety,float vit,bool visible,bool destroy=false)
{
	Vector3 velocity = Vector3.zero;
	Vector3 newPos;

	KidECook_globales.move=1;

	newPos.x=targetx;
	newPos.y=targety;
	newPos.z = obj.transform.localPosition.z;

	if(!visible)
	{
		KidECook_Helper.SetVisible(obj, false);
	}

	vit=Constants.VITESSE;
	            
	while (obj.transform.localPosition.x != newPos.x || obj.transform.localPosition.y != newPos.y)
	{
		obj.transform.localPosition = Vector3.SmoothDamp( obj.transform.localPosition, newPos, ref velocity, 0.01f,vit);
		yield return new WaitForSeconds( 0.01f );
	}
	KidECook_Helper.SetVisible(obj, true);

	if(destroy)
	{
		UnityEngine.Object.Destroy(obj);
	}

	KidECook_globales.move=0;
}

/// <summary>
/// Returns 1 when the ray from the mouse position through KidECook_globales.m_ViewCamera hits this
/// object's own collider, and 0 otherwise. An object without a Renderer component returns 0 before
/// any raycast; the test checks only that the component exists, not that it is enabled.
/// </summary>
public static int Test_Collision_visible(String name)
{
			
	RaycastHit hit;
	Collider col;
	Ray ray;
	GameObject obj = GameObject.Find(name);

	if(!obj.transform.GetComponent<Renderer>())
	{
		return 0;
	}

	ray=KidECook_globales.m_ViewCamera.ScreenPointToRay(Input.mousePosition);

	col=obj.GetComponent<Collider>();
	// Collider.Raycast tests this one collider, so objects in front of it do not block the hit,
	// and the 100000000 limit makes distance irrelevant.
	if(col.Raycast(ray,out hit, 100000000.0F))
	{
		return 1;
	}
	return 0;
}

/// <summary>
/// Same mouse hit test without the Renderer guard. The object must carry a Collider, because it is
/// used directly.
/// </summary>
public static int Test_Collision(String name)
{
			
	RaycastHit hit;
	Collider col;
	Ray ray;
	GameObject obj = GameObject.Find(name);

	ray=KidECook_globales.m_ViewCamera.ScreenPointToRay(Input.mousePosition);

	col=obj.GetComponent<Collider>();
	if(col.Raycast(ray,out hit, 100000000.0F))
	{
		return 1;
	}
	return 0;
}

/// <summary>
/// Writes val with two decimals in the current culture, as ajout_devant + number + ajout_derriere;
/// 3.14159 with ajout_derriere " g" shows "3.14 g". In this method the suffix is the third argument
/// and the prefix the fourth, the reverse of Change_Texte_liste.
/// </summary>
public static void Change_Texte(String name, float val,string ajout_derriere="",string ajout_devant="")
{
	GameObject obj=GameObject.Find(name);
	string str=val.ToString("0.00");

	obj.GetComponent<tk2dTextMesh>().text = ajout_devant + str + ajout_derriere;
	// Commit rebuilds the tk2d text mesh after the text property has changed.
	obj.GetComponent<tk2dTextMesh>().Commit();
}

/// <summary>
/// Rounds to a whole number, so 2.6 shows as "3". Here the prefix is the third argument and the
/// suffix the fourth.
/// </summary>
public static void Change_Texte_liste(String name, float val,string ajout_devant="",string ajout_derriere="")
{
	GameObject obj=GameObject.Find(name);
	string str=val.ToString("0");

	obj.GetComponent<tk2dTextMesh>().text = ajout_devant + str + ajout_derriere;
	obj.GetComponent<tk2dTextMesh>().Commit();
}

/// <summary>
/// Replaces the whole text of the named tk2dTextMesh. Update_textes_script and
/// update_textes_langues route all their labels through it.
/// </summary>
public static void Change_Texte_Texte(String name, string text)
{

	GameObject obj=GameObject.Find(name);

		
	obj.GetComponent<tk2dTextMesh>().text = text;
	obj.GetComponent<tk2dTextMesh>().Commit();
}

public static GameObject Clone_obj(GameObject obj)
{

	// Unity names the copy after its source with "(Clone)" appended, the name Clear_all_objs
	// searches for with "pick(Clone)". Make_particules and Make_particules_bulles keep the copies
	// this overload returns in str slots.
	return UnityEngine.Object.Instantiate(obj);
}

/// <summary>
/// Copies the object named org_name and renames the copy, so later GameObject.Find calls on
/// target_name reach it. If several objects share that name, Find returns any one of them.
/// </summary>
public static GameObject Clone_obj(String org_name,String target_name)
{
	GameObject obj=GameObject.Find(org_name);
	GameObject c = UnityEngine.Object.Instantiate(obj);
	c.name=target_name;

	return (c);
}

/// <summary>
/// Clones a template, names the copy, places it at vec in local space and swaps its sprite by name.
/// Pose_sur_desserte uses it with the "sprite_collection_ingredients" template to lay out fruit
/// pieces.
/// </summary>
public static void Cree_obj(String org_name,String target_name,String sprite_name,Vector3 vec)
{

	GameObject obj=GameObject.Find(org_name);
	GameObject c = UnityEngine.Object.Instantiate(obj);
	c.name=target_name;
	c.transform.localPosition=vec;
	tk2dSprite sprite2=c.GetComponent<tk2dSprite>();
	sprite2.SetSprite(sprite_name);
}

/// <summary>
/// Instance-only copy of MoveSpriteXY that waits 0.03 s between steps and never touches
/// KidECook_globales.move, so it does not mark a move as running.
/// </summary>
private IEnumerator MoveSpriteXY2( string name, float targetx,float targety,float vit,bool visible,bool destroy=false)
{
	Vector3 velocity = Vector3.zero;
	Vector3 newPos;
	GameObject obj;

	obj = GameObject.Find(name);

	newPos.x=targetx;
	newPos.y=targety;
	newPos.z = obj.transform.localPosition.z;

	if(!visible)
	{
		KidECook_Helper.SetVisible(obj, false);
	}

	vit=Constants.VITESSE;

	while (obj.transform.localPosition.x != newPos.x || obj.transform.localPosition.y != newPos.y)
	{
		obj.transform.localPosition = Vector3.SmoothDamp( obj.transform.localPosition, newPos, ref velocity, 0.01f,vit);
		yield return new WaitForSeconds( 0.03f );
	}
	KidECook_Helper.SetVisible(obj, true);

	if(destroy)
	{
		UnityEngine.Object.Destroy(obj);
	}
}

public static void init_strs()
{

	//mise a zero du tableau
	int i;
		
	// Resets the whole slot table. Slot i gets avant i-1, apres i+1 and id -1, forming one free
	// chain 0, 1, …, NB_STRS-1 whose last link points to NB_STRS. premiere, derniere and libre
	// start at 0 and the pending-delete queue is emptied. The method ends by resetting the game
	// globals through Init_Variables, so calling it in the middle of a level also resets the lock
	// flags and counters.
	for(i = 0; i < Constants.NB_STRS;i++)
	{
		KidECook_globales.str[i].avant = i-1;
		KidECook_globales.str[i].apres = i+1;
		KidECook_globales.str[i].id= -1;
	}

	KidECook_globales.premiere = 0;
	KidECook_globales.derniere = 0;
	KidECook_globales.libre = 0;
	KidECook_globales.nb_delete = -1;

	KidECook_tools.Init_Variables();
}

	//retourne l index d'une structure libre
	//retourne -1 si plus de place dans le tableau
public static int get_str()
{
	int i;
	// libre equals NB_STRS only after the last free slot was handed out, because the free chain
	// ends with that value. The caller then gets -1 and must not use it as an index.
	if ( KidECook_globales.libre == Constants.NB_STRS) return(-1);

	// Takes the head of the free chain and appends it after derniere. On a fresh table the first
	// call returns 0 with avant 0 and apres -1, and slot 0 is also premiere, the list head. The
	// second call returns 1, sets str[0].apres to 1 and str[1].avant to 0.
	i = KidECook_globales.libre;
	int ad = KidECook_globales.str[i].apres;
	KidECook_globales.libre = ad;
	ad = KidECook_globales.derniere;
	KidECook_globales.str[i].avant = ad;
	KidECook_globales.derniere = i;
	ad = KidECook_globales.str[i].avant;
	int in1 = ad;
	ad = i;
	KidECook_globales.str[in1].apres = ad;
	KidECook_globales.str[i].apres = -1;

	// Per-object fields are reset so a reused slot starts from defaults. obj, Name, id, org,
	// nparticule and fl_scale are not touched here, and callers set the ones they need.
	KidECook_globales.str[ i ].del = 0;
	KidECook_globales.str[ i ].cpt1 = 0f;
	KidECook_globales.str[ i ].cpt2 = 0f;
	KidECook_globales.str[ i ].cpt3 = 0f;
	KidECook_globales.str[ i ].cpt4 = 0f;
	KidECook_globales.str[ i ].sens = 0;
	KidECook_globales.str[ i ].test= 0;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].bascule= 0;
	KidECook_globales.str[ i ].y_depart= 0f;
	KidECook_globales.str[ i ].commande= 0;
	KidECook_globales.str[ i ].vitesse= 0f;
	KidECook_globales.str[ i ].smooth= 0f;
	KidECook_globales.str[ i ].offsetx= 0f;
	KidECook_globales.str[ i ].flag_pick=0;
	KidECook_globales.str[ i ].target=new Vector3(0f,0f,0f);

	return(i);
}

	// detruit la structure num
public static void delete_str( int x )
{
	int i;

	// Slot 0 is the list head from the first get_str onward and is handled apart: deleting it only
	// moves premiere to its successor, and the slot is not pushed back onto the free chain.
	if (x != 0 )
	{
		int ad = KidECook_globales.str[x].apres;
		int suivant = ad;
		// When x is the tail, derniere steps back to the previous slot so that get_str appends
		// after it.
		if ( ad < 0 )
		{
			ad = KidECook_globales.str[x].avant;
			KidECook_globales.derniere = ad;
		}
		ad = KidECook_globales.str[x].avant;
		int precedent = ad;
		// Pushes x onto the front of the free chain: the old head gets x as its avant and x points
		// to that old head, so the next get_str hands out x again.
		i=KidECook_globales.libre;
		ad=x;
		KidECook_globales.libre=ad;
		KidECook_globales.str[i].avant=ad;
		ad=i;
		KidECook_globales.str[x].apres=ad;
		x=suivant;
		// Joins the neighbours of x to unlink it from the live list. When x was last (suivant is
		// -1), the predecessor's apres becomes -1 and no avant is updated.
		i=precedent;
		ad=x;
		KidECook_globales.str[i].apres=ad;
		if (ad >= 0  ) {
			ad = i;
			KidECook_globales.str[x].avant=ad;
		}
	}
	else
	{
		int ad = KidECook_globales.str[x].apres;
		KidECook_globales.premiere = ad;
	}
}

public static void delete_structures()
{
	// Flushes the slots queued by del_str. nb_delete is the index of the last queued entry and -1
	// when the queue is empty, hence the +1 in the bound: after two del_str calls nb_delete is 1
	// and the loop runs twice.
	if (KidECook_globales.nb_delete < 0 ) return;

	for( int i=0;i<KidECook_globales.nb_delete+1;i++)
	{
		delete_str(KidECook_globales.buffer_delete[i]);
	}
	KidECook_globales.nb_delete=-1;
}

public static void del_str( int i ) 
{
	// Deferred delete: the slot keeps its links until delete_structures runs, so a walk through
	// apres, like Kill_particules, can queue the current slot and still step to the next. The del
	// flag turns a second call on the same slot into a no-op, so a slot is never queued twice. id
	// -1 marks the slot dead for loops that test id.
	if(KidECook_globales.str[ i ].del==1) return;

	KidECook_globales.nb_delete++;
	KidECook_globales.buffer_delete[KidECook_globales.nb_delete]=i;

	KidECook_globales.str[ i ].del=1;
	KidECook_globales.str[ i ].id=-1;
}

/// <summary>
/// Returns the tk2d sprite id of the object's current sprite, the same id space as
/// GetSpriteIdByName in Change_Sprites.
/// </summary>
public static int GetId(GameObject obj)
{
	tk2dSprite sprit=obj.GetComponent<tk2dSprite>();
	return(sprit.spriteId);
}

/// <summary>
/// Fills buffer_random[0..nb-1] with distinct integers from 0 to 13 (the integer Random.Range
/// excludes 14) by rejection: a draw already in the buffer is discarded and drawn again. The buffer
/// is first filled with -1, which no draw can match. nb must not exceed 14, the number of distinct
/// values; close to that limit the last entries take many redraws.
/// </summary>
public static void Random_range(int nb)
{
	long i;
	long j;
	int rand;
	bool flag;
		
	for(i=0;i<nb;i++)
	{
		KidECook_globales.buffer_random[i]=-1;
	}

	i=0;
	while(i<nb)
	{
		rand=UnityEngine.Random.Range(0, 14);

		flag=false;
		for(j=0;j<nb;j++)
		{
			if(KidECook_globales.buffer_random[j]==rand) flag=true;
		}
		if(flag) continue;

		KidECook_globales.buffer_random[i]=rand;
		i++;
	}
}

/// <summary>
/// Waits the given time, then dispatches on funct. Case 0 does no work, so the call from
/// Start_routines only keeps a coroutine busy for about three seconds.
/// </summary>
IEnumerator wait_update(float time,int funct)
{
	yield return new WaitForSeconds(time);

	switch(funct)
	{
	case 0:
		break;
	}

	yield return new WaitForSeconds( 0.03f );
}

void Start_routines()
{
	// One-shot dispatcher: other code stores a request in KidECook_globales.flag_routines, and
	// this method starts the matching coroutine and sets the flag back to -1 so it runs only once.
	// Values other than 0 and 1 are left in place and checked again on every frame.
	if(KidECook_globales.flag_routines<0) return;

	switch (KidECook_globales.flag_routines)
	{
	case 0:
		StartCoroutine(wait_update(3f,0));
		KidECook_globales.flag_routines=-1;
		break;
	case 1:
		// Slides "placard" to (-1.17, 1.54), the same spot Re_init_emplacements restores, and
		// resets state_placard to 0. Pose_sur_desserte requests this by setting flag_routines to
		// 1.
		StartCoroutine(MoveSpriteXY("placard", -1.17f,1.54f,3.0f,true));
		KidECook_globales.state_placard=0;
		KidECook_globales.flag_routines=-1;
		break;
	default:
		break;
	}
}

/// <summary>
/// Moves the named object in local space to x,y and keeps its z.
/// </summary>
public static void Place_objet(String name, float x,float y)
{
	Vector3 vec;
	GameObject obj = GameObject.Find(name);
	vec=obj.transform.localPosition;
	vec.x=x;
	vec.y=y;
	obj.transform.localPosition=vec;
}

/// <summary>
/// Thin wrapper over KidECook_Helper.SetVisible for an object known by name; eteind is its
/// counterpart.
/// </summary>
public static void allume(String name)
{
	GameObject obj = GameObject.Find(name);
	KidECook_Helper.SetVisible(obj, true);
}

/// <summary>
/// Hides the named object; Clear_all_objs uses it for the hob and oven lights and the two smoke
/// objects.
/// </summary>
public static void eteind(String name)
{
	GameObject obj = GameObject.Find(name);
	KidECook_Helper.SetVisible(obj, false);
}

public static void Play_sfx(String s)
{
	int i = 0;
	// Finds the clip in KidECook_globales.sfxs by exact name with a linear scan and returns
	// without sound when no name matches. PlayOneShot layers the clip over whatever the source is
	// already playing. The clip is also stored in KidECook_globales.sfx, which isPlaying reads.
	while(KidECook_globales.sfxs[i].name!=s)
	{
		i++;
		if(i>=KidECook_globales.sfxs.Length)
			return;
	}

	KidECook_globales.sfx=(AudioClip)KidECook_globales.sfxs[i];
	KidECook_globales.audio_Sfx.rolloffMode = AudioRolloffMode.Linear;
	KidECook_globales.audio_Sfx.PlayOneShot(KidECook_globales.sfx,1.0f);
}

public static void Play_sfx2(String s)
{
	int i = 0;
	while(KidECook_globales.sfxs[i].name!=s)
	{
		i++;
		if(i>=KidECook_globales.sfxs.Length)
			return;
	}
		
	KidECook_globales.sfx=(AudioClip)KidECook_globales.sfxs[i];
	// Unlike Play_sfx, the clip is put on the source and started with Play, which replaces the
	// clip currently on audio_Sfx instead of layering over it.
	KidECook_globales.audio_Sfx.clip = KidECook_globales.sfx;
	KidECook_globales.audio_Sfx.rolloffMode = AudioRolloffMode.Linear;
	KidECook_globales.audio_Sfx.Play();
}

//audio_name en no reentrence
public static void Play_sfxNR(String s)
{
	int i = 0;
	// Non-reentrant play: if the same name was the last one started and isPlaying says its clip
	// has not yet run its full length, the call is dropped. A 2 s clip started at Time.time 10 is
	// skipped when asked for again at 11.5 and plays again at 12. A different name is never
	// blocked by this check.
	if(KidECook_globales.fl_audio>0)
	{
		if(isPlaying())
		{
			if(KidECook_globales.audio_name==s)
				return;
		}
	}

	// fl_audio is set before the lookup, so it becomes 1 even when the name is not found. On the
	// first call after Init_Variables fl_audio is still 0, so isPlaying is not consulted before
	// any clip has been stored in sfx.
	KidECook_globales.fl_audio=1;
	while(KidECook_globales.sfxs[i].name!=s)
	{
		i++;
		if(i>=KidECook_globales.sfxs.Length)
			return;
	}

	KidECook_globales.sfx=(AudioClip)KidECook_globales.sfxs[i];
	KidECook_globales.audio_Sfx.rolloffMode = AudioRolloffMode.Linear;
	KidECook_globales.audio_Sfx.PlayOneShot(KidECook_globales.sfx,1.0f);
	// startTime and audio_name are stored only once a clip has really started; the next call
	// compares against this pair.
	KidECook_globales.startTime = Time.time;
	KidECook_globales.audio_name=s;
}

/// <summary>
/// Same logic as Play_sfxNR, with the check going through isPlaying2, which performs the same
/// computation.
/// </summary>
public static void Play_sfxNR2(String s)
{
	int i = 0;
	if(KidECook_globales.fl_audio>0)
	{
		if(isPlaying2())
		{
			if(KidECook_globales.audio_name==s)
				return;
		}
	}

	KidECook_globales.fl_audio=1;
	while(KidECook_globales.sfxs[i].name!=s)
	{
		i++;
		if(i>=KidECook_globales.sfxs.Length)
			return;
	}

	KidECook_globales.sfx=(AudioClip)KidECook_globales.sfxs[i];
	KidECook_globales.audio_Sfx.rolloffMode = AudioRolloffMode.Linear;
	KidECook_globales.audio_Sfx.PlayOneShot(KidECook_globales.sfx,1.0f);
	KidECook_globales.startTime = Time.time;
	KidECook_globales.audio_name=s;
}

public static bool isPlaying()
{
	// Estimates playback from elapsed time instead of asking the AudioSource: it is true while
	// Time.time - startTime is below the length of the clip now held in sfx. Play_sfx and
	// Play_sfx2 also overwrite sfx without touching startTime, so after them the old start time is
	// compared with the new clip's length.
	float timepassed = Time.time - KidECook_globales.startTime;
	if(timepassed >= KidECook_globales.sfx.length)
		return(false);
	else
		return(true);
}

public static bool isPlaying2()
{
	// Same elapsed-time test as isPlaying, against the same startTime and sfx.
	float timepassed = Time.time - KidECook_globales.startTime;
	if(timepassed >= KidECook_globales.sfx.length)
		return(false);
	else
		return(true);
}

public static void Play_musique(int m)
{
	// Puts musiques[m] on the music source, loops it at full volume and restarts playback from the
	// beginning; m must be a valid index.
	KidECook_globales.musique=(AudioClip)KidECook_globales.musiques[m];
	KidECook_globales.audio_Musique.clip=KidECook_globales.musique;
	KidECook_globales.audio_Musique.loop=true;
	KidECook_globales.audio_Musique.volume = 1.0f;
	KidECook_globales.audio_Musique.rolloffMode = AudioRolloffMode.Linear;
	KidECook_globales.audio_Musique.Play();
}

public static void Pose_sur_desserte(Vector3 vec)
{
	long i;

	// Handles dropping the held ingredient named by KidECook_globales.name, after locking the four
	// furniture handles through Bloque_tout. Fruits clear ingredient0 to ingredient14 and lay out
	// their pieces; the egg places its two halves; powders and liquids reset the ingredient slot
	// and request the cupboard slide; vanilla does nothing. Every name, unknown ones included,
	// then goes through the shared text and phase advance at the end.
	KidECook_tools.Bloque_tout();

	switch(KidECook_globales.name)
	{
	case "fraise":
		GameObject obj;
		// Clears up to 15 leftover "ingredient" objects so the new pieces can reuse the names
		// ingredient0 and up. Destroy takes effect at the end of the frame, so old and new objects
		// share a name until then.
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		// Five strawberry pieces, sprites "fraise_00" to "fraise_04", all at vec's x,y and each
		// 0.01 lower in z than the one before, so they are stacked at distinct depths.
		for(i=0;i<5;i++)
		{
			KidECook_tools.Cree_obj("sprite_collection_ingredients","ingredient"+i,"fraise_0"+i,vec);
			vec.z-=0.01f;
		}
		break;
	case "kiwi":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		for(i=0;i<4;i++)
		{
			KidECook_tools.Cree_obj("sprite_collection_ingredients","ingredient"+i,"kiwi_0"+i,vec);
			vec.z-=0.01f;
		}
		break;
	case "oeuf":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		// The two halves go to (0.4, -0.1) and (-0.4, -0.1) at z -10. blanc_oeuf, jaune_oeuf and
		// commande_script are reset for the step that follows.
		obj=GameObject.Find("demi_blanc");
		Vector3 pos=obj.transform.localPosition;
		pos.y=-0.1f;
		pos.x=0.4f;
		pos.z=-10;
		obj.transform.localPosition=pos;

		obj=GameObject.Find("demi_jaune");
		pos=obj.transform.localPosition;
		pos.y=-0.1f;
		pos.x=-0.4f;
		pos.z=-10;
		obj.transform.localPosition=pos;

		KidECook_globales.blanc_oeuf=0;
		KidECook_globales.jaune_oeuf=0;
		KidECook_globales.commande_script=-1;
		KidECook_tools.Play_sfx("sfx_egg_open");
		break;
	case "orange":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		for(i=0;i<4;i++)
		{
			KidECook_tools.Cree_obj("sprite_collection_ingredients","ingredient"+i,"orange_0"+i,vec);
			vec.z-=0.01f;
		}
		break;
	case "pomme":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		for(i=0;i<4;i++)
		{
			KidECook_tools.Cree_obj("sprite_collection_ingredients","ingredient"+i,"pomme_0"+i,vec);
			vec.z-=0.01f;
		}
		break;
	case "ananas":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		for(i=0;i<6;i++)
		{
			KidECook_tools.Cree_obj("sprite_collection_ingredients","ingredient"+i,"ananas_0"+i,vec);
			vec.z-=0.01f;
		}
		break;
	case "banane":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		// Ten pieces here; the names "banane_00" to "banane_09" keep two digits only because i
		// stays below 10.
		for(i=0;i<10;i++)
		{
			KidECook_tools.Cree_obj("sprite_collection_ingredients","ingredient"+i,"banane_0"+i,vec);
			vec.z-=0.01f;
		}
		break;
	case "beurre":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}

		for(i=0;i<4;i++)
		{
			KidECook_tools.Cree_obj("sprite_collection_ingredients","ingredient"+i,"beurre_0"+i,vec);
			vec.z-=0.01f;
		}
		break;
	case "sel":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		// No pieces are created. The ingredient slot is levelled (rotate.z 0) and given commande
		// 10, and flag_routines 1 makes Start_routines slide the cupboard on the next frame. The
		// other powder and liquid cases below repeat this.
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "eau":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "semoule":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "sucre":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "lait":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "chocolat":
		// Only the cupboard slide is requested: existing ingredient objects stay and the
		// ingredient slot is left unchanged.
		KidECook_globales.flag_routines=1;
		break;
	case "farine":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "huile":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "vanille":
		// Neither clears objects nor requests the slide; only the shared text and phase advance
		// below apply.
		break;
	case "riz":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;
	case "jus_orange":
		for(i=0;i<15;i++)
		{
			obj=GameObject.Find("ingredient"+i);
			if(obj != null)
			{
				UnityEngine.Object.Destroy(obj);
			}
		}
		KidECook_globales.str[ KidECook_globales.str_ingredient].rotate.z=0.0f;
		KidECook_globales.str[ KidECook_globales.str_ingredient].commande=10;
		KidECook_globales.flag_routines=1;
		break;

	default: 
		break;
	}
		
	// Common tail for all names: the text window moves down one line and phase grows by one, so
	// every drop counts as one step of the recipe script.
	KidECook_globales.index_textes_script++;
	Update_textes_script();
	KidECook_globales.phase++;
}

public static String Change_valeurs_string(String s,long val1,long val2)
{
	String str;
	// Puts val1 before the first '%', then val2 before the last '%' of the result, and removes
	// every "%s". "Take %s g and %s ml" with 5 and 20 becomes "Take 5 g and 20 ml". A string
	// without '%' comes back unchanged.
	int i=s.IndexOf('%');

	if(i<0)
		return(s);

	str=s.Insert(i,val1.ToString());
	// With a single '%', both values land before it: "%s g" with 1 and 2 gives "12 g".
	int j=str.LastIndexOf('%');

	str=str.Insert(j,val2.ToString());
	str=str.Replace("%s",string.Empty);
	return(str);
}

public static String Change_valeurs_string(String s,long val)
{
	// val 0 is shown as 1 and val 1000 as 100 before insertion. "Add %s g" with 250 becomes "Add
	// 250 g". Only the first '%' receives the number, though every "%s" is removed.
	if(val==0)
		val=1;

	if(val==1000)
		val=100;

	String str;

	int i=s.IndexOf('%');

	if(i<0)
		return(s);

	str=s.Insert(i,val.ToString());

	str=str.Replace("%s",string.Empty);
	return(str);
}

	//retourne la valeur en texte traduit en unites selon la langue
public static String Change_valeurs_string_special(String s, long val,long type=0)
{
	String str=string.Empty;


	if(val==0)
		val=1;

	if(val==1000)
		val=100;

	int i=s.IndexOf('%');

	if(i<0)
		return(s);

	// Only when myLanguage_kook is exactly "English" does type choose a multiplier: 0 none, 1
	// ×0.33, 2 ×2.11, 3 ×0.03, printed with up to seven significant digits. val 10 with type 1
	// gives "3.3". Every other language gets the plain number.
	if(KidECook_languagetreatment_kook.myLanguage_kook!="English")
	{
		str=s.Insert(i,val.ToString());
		str=str.Replace("%s",string.Empty);
	}
	else
	{
		// Under English, a type outside 0 to 3 matches no case, and the method returns the empty
		// string it started with.
		switch(type)
		{
		case 0:
			str=s.Insert(i,val.ToString());
			str=str.Replace("%s",string.Empty);
			break;
		case 1:
			float conv1=(float)val*0.33f;

			str=s.Insert(i,conv1.ToString("G7"));
			str=str.Replace("%s",string.Empty);
			break;
		case 2:
			float conv2=(float)val*2.11f;

			str=s.Insert(i,conv2.ToString("G7"));
			str=str.Replace("%s",string.Empty);
			break;
		case 3:
			float conv3=(float)val*0.03f;

			str=s.Insert(i,conv3.ToString("G7"));
			str=str.Replace("%s",string.Empty);
			break;
		}
	}

	return(str);
}

public static void Update_textes_script()
{
	// Shows string_script entries k to k+4 in the five script labels, where k is
	// index_textes_script. string_script needs at least k+5 entries, and k must not be negative.
	Change_Texte_Texte("Textscript1",KidECook_globales.string_script[KidECook_globales.index_textes_script+0]);
	Change_Texte_Texte("Textscript2",KidECook_globales.string_script[KidECook_globales.index_textes_script+1]);
	Change_Texte_Texte("Textscript3",KidECook_globales.string_script[KidECook_globales.index_textes_script+2]);
	Change_Texte_Texte("Textscript4",KidECook_globales.string_script[KidECook_globales.index_textes_script+3]);
	Change_Texte_Texte("Textscript5",KidECook_globales.string_script[KidECook_globales.index_textes_script+4]);
}

public static int getID(String name)
{
	// Maps the names fraise to riz to 0 to 18 and the names couteau to moule to 19 to 27. Any
	// other name, saladier names included, gives -1.
	int id=-1;

	switch (name)
	{
	case "fraise":
		id = 0;
		break;
	case "kiwi":
		id = 1;
		break;
	case "oeuf":
		id = 2;
		break;
	case "orange":
		id = 3;
		break;
	case "pomme":
		id = 4;
		break;
	case "eau":
		id = 5;
		break;
	case "jus_orange":
		id = 6;
		break;
	case "lait":
		id = 7;
		break;
	case "ananas":
		id = 8;
		break;
	case "banane":
		id = 9;
		break;
	case "beurre":
		id = 10;
		break;
	case "sel":
		id = 11;
		break;
	case "semoule":
		id = 12;
		break;
	case "sucre":
		id = 13;
		break;
	case "chocolat":
		id = 14;
		break;
	case "farine":
		id = 15;
		break;
	case "vanille":
		id = 16;
		break;
	case "huile":
		id = 17;
		break;
	case "riz":
		id = 18;
		break;
	case "couteau":
		id = 19;
		break;
	case "casserole":
		id = 20;
		break;
	case "spatule_plaque":
		id = 21;
		break;
	case "batteur":
		id = 22;
		break;
	case "spatule":
		id = 23;
		break;
	case "rouleau":
		id = 24;
		break;
	case "plattarte":
		id = 25;
		break;
	case "poele":
		id = 26;
		break;
	case "moule":
		id = 27;
		break;
	}
	return(id);
}

public static void next_script()
{
	// Prepares the next recipe script: destroys ingredient0 to 39 and rondelle0 to 39, parks
	// "plate" at (4, 4) and resets furniture states and cutting counters. It then sets
	// index_script to -1 and force_script to 1. Unlike Clear_all_objs, it keeps the slot table and
	// the other globals.
	int i;

	//supprime la totalite des fraises
	for(i=0;i<40;i++)
	{
		GameObject obj;
		obj=GameObject.Find("ingredient"+i);
		if(obj != null)
		{
			UnityEngine.Object.Destroy(obj);
		}
		obj=GameObject.Find("rondelle"+i);
		if(obj != null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}

	GameObject plate = GameObject.Find("plate");
	Vector3 pos = plate.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	plate.transform.localPosition = pos;

	//repose objets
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
	KidECook_globales.force_script=1;
}

public static void Init_graduations()
{
	long i;
	// Fills posgraduations with y values starting at -0.305 and rising 0.000641 per entry, built
	// by repeated addition, so entry 1000 is about -0.305 + 0.641 = 0.336. Met_a_niveau reads
	// entries up to 1000, so the array needs at least 1001 of them.
	float pos=-0.3050f;
		
	for(i=0;i<KidECook_globales.posgraduations.Length;i++)
	{
		KidECook_globales.posgraduations[i]=pos;
		pos+=0.000641f;
	}
}

public static void Pose_sur_plaque()
{
	// Dispatches on KidECook_globales.name. The seven names from saladier_sucre to saladier_farine
	// set commande 17 on their slot and add one to index_casserole, so their levels stack. The
	// later names set 17 and reset the count to 0. saladier_tarte, saladier_moule and
	// saladier_moule_marron instead place and scale their object directly, set commande 0 and
	// advance the script through Update_script. An unknown name does nothing.
	switch(KidECook_globales.name)
	{
	case "saladier_sucre":
		KidECook_globales.str[KidECook_globales.str_sugar].commande=17;
		KidECook_globales.index_casserole++;
		break;
	case "saladier_eau":
		KidECook_globales.str[KidECook_globales.str_water].commande=17;
		KidECook_globales.index_casserole++;
		break;
	case "saladier_fraises":
		KidECook_globales.str[KidECook_globales.str_fraises].commande=17;
		KidECook_globales.index_casserole++;
		break;
	case "saladier_lait":
		KidECook_globales.str[KidECook_globales.str_milk].commande=17;
		KidECook_globales.index_casserole++;
		break;
	case "saladier_jaunes":
		KidECook_globales.str[KidECook_globales.str_jaunes].commande=17;
		KidECook_globales.index_casserole++;
		break;
	case "saladier_beurre":
		KidECook_globales.str[KidECook_globales.str_beurre].commande=17;
		KidECook_globales.index_casserole++;
		break;
	case "saladier_farine":
		KidECook_globales.str[KidECook_globales.str_flour].commande=17;
		KidECook_globales.index_casserole++;
		break;
	case "saladier_pate":
		KidECook_globales.str[KidECook_globales.str_pate].commande=17;
		KidECook_globales.index_casserole=0;
		break;

	case "saladier_tarte":
		KidECook_globales.str[KidECook_globales.str_tarte].flag_pick=0;
		KidECook_globales.str[KidECook_globales.str_tarte].commande=0;
		KidECook_globales.index_casserole=0;
		Vector3 pos=KidECook_globales.str[KidECook_globales.str_tarte].obj.transform.localPosition;
		pos.x=0.0f;

		// postarte 0 puts the tart at y -0.75; any other value puts it at -0.391.
		if(KidECook_globales.postarte==0)
			pos.y=-0.75f;
		else
			pos.y=-0.391f;

		pos.z=-1.2f;
		KidECook_globales.str[KidECook_globales.str_tarte].obj.transform.localPosition=pos;
		
		pos=KidECook_globales.str[KidECook_globales.str_tarte].obj.transform.localScale;
		pos.x=3.0f;
		pos.y=3.0f;
		KidECook_globales.str[KidECook_globales.str_tarte].obj.transform.localScale=pos;
		
		Update_script();
		break;
	case "saladier_riz":
		KidECook_globales.str[KidECook_globales.str_riz].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_jus":
		KidECook_globales.str[KidECook_globales.str_jus].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_patecrepe":
		KidECook_globales.str[KidECook_globales.str_patecrepe].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_creme":
		KidECook_globales.str[KidECook_globales.str_creme].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_chocolat":
		KidECook_globales.str[KidECook_globales.str_chocolat].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_caramel":
		KidECook_globales.str[KidECook_globales.str_caramel].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_moule":
		KidECook_globales.str[KidECook_globales.str_moule].commande=0;
		KidECook_globales.index_casserole=0;
		Vector3 pos2=KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localPosition;
		pos2.x=0.0f;
		pos2.y=-0.75f;
		pos2.z=-1.2f;
		KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localPosition=pos2;
		
		pos2=KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localScale;
		pos2.x=2.1f;
		pos2.y=2.1f;
		KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localScale=pos2;
		
		Update_script();
		break;
	case "saladier_blancs":
		KidECook_globales.str[KidECook_globales.str_blancs].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_semoule":
		KidECook_globales.str[KidECook_globales.str_semoule].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_ile":
		KidECook_globales.str[KidECook_globales.str_ile].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_pommes":
		KidECook_globales.str[KidECook_globales.str_pommes].commande=17;
		KidECook_globales.index_casserole=0;
		break;
	case "saladier_moule_marron":
		KidECook_globales.str[KidECook_globales.str_moule].commande=0;
		KidECook_globales.index_casserole=0;
		Vector3 pos21=KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localPosition;
		pos21.x=0.0f;
		pos21.y=-0.75f;
		pos21.z=-1.2f;
		KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localPosition=pos21;
		
		pos21=KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localScale;
		pos21.x=2.1f;
		pos21.y=2.1f;
		KidECook_globales.str[KidECook_globales.str_moule].obj.transform.localScale=pos21;
		
		Update_script();
		break;
	default:
		break;
	}
}


public static void Update_niveau_casserole()
{
	// Raises casserole_contenu_top by 0.04 per count in index_casserole, starting from where it
	// already is. With index 3 it moves up 0.12, and a second call adds another 0.12.
	// Re_init_emplacements puts it back at y -0.07.
	UnityEngine.GameObject dest = GameObject.Find("casserole_contenu_top");
	Vector3 pos=dest.transform.localPosition;
	pos.y+=0.04f*KidECook_globales.index_casserole;
	dest.transform.localPosition=pos;
}

public static void Update_script()
{
	// Advances the text window by one line and resets phase and commande_script to -1.
	// Next_script_index does the same and also clears temp.
	KidECook_globales.phase=-1;
    KidECook_globales.commande_script=-1;
   	KidECook_globales.index_textes_script++;
	Update_textes_script();
}

public static void Update_script_plus()
{
	// Advances the text window one line and leaves phase and commande_script unchanged.
	KidECook_globales.index_textes_script++;
	Update_textes_script();
}

public static void Update_script_moins()
{
	// Steps the text window back one line; index_textes_script must be above 0 before the call.
	KidECook_globales.index_textes_script--;
	Update_textes_script();
}

public static void Bloque_tout()
{
	// Sets the four lock flags to 1 and clears commande on the frigo, placard, oven and hob handle
	// slots. Those slot indices come from Init_les_structures, which must therefore have run
	// first.
	KidECook_globales.lock_four=1;
	KidECook_globales.lock_plaques=1;
	KidECook_globales.lock_frigo=1;
	KidECook_globales.lock_placard=1;

	KidECook_globales.str[KidECook_globales.str_frigo].commande=0;
	KidECook_globales.str[KidECook_globales.str_placard].commande=0;
	KidECook_globales.str[KidECook_globales.str_four].commande=0;
	KidECook_globales.str[KidECook_globales.str_plaques].commande=0;
}

public static void Kill_rondelles()
{
	GameObject obj;
	int i;
	// Destroys slices by name for each prefix with suffixes 0 to 39. The number inside the prefix
	// joins the suffix, so i=0 looks for "rondelle_fraise10" and i=5 for "rondelle_fraise15".
	// Crepe objects 0 to 9 are not destroyed, only parked at (4, 4).
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle_fraise1"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle_fraise2"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle_fraise3"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle_pomme"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle_ananas"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle_banane"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}
	for(i=0;i<40;i++)
	{
		obj=GameObject.Find("rondelle_kiwi"+i);
		if(obj!=null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}

	//kill crepes
	for(i=0;i<10;i++)
	{
		obj=GameObject.Find("crepe"+i);
		if(obj!=null)
		{
			Vector3 vec=obj.transform.localPosition;
			vec.x=4;
			vec.y=4;
			obj.transform.localPosition=vec;
		}
	}
}

public static void Restore_ratelier()
{
	Vector3 vec;
	GameObject crochets=GameObject.Find("crochets");
	vec=crochets.transform.localPosition;
	// The "Kidecook_show" PlayerPrefs key acts as a one-time signal: when present, "crochets" goes
	// to (-0.6, 0.93) and the key is deleted, so the next call places it at (2.64, 1.48).
	if(PlayerPrefs.HasKey("Kidecook_show"))
	{
	vec.x = -0.6f;
	vec.y = 0.93f;
	PlayerPrefs.DeleteKey("Kidecook_show");
	}
	else
	{
	vec.x = 2.64f;
	vec.y = 1.48f;
	}
	crochets.transform.localPosition = vec;
}

public static void Init_les_structures()
{
	Vector3 pos;
	GameObject obj;

	// Rebuilds the slot table and claims one slot per tracked object in fixed order. On the fresh
	// table get_str hands out 0, 1, 2, …, so the fridge handle takes slot 0, which is premiere,
	// and the last claim, "ile_flottante", takes slot 35, 36 claims in all. Each index is stored
	// in a str_* global through which other code reaches the slot. init_strs also runs
	// Init_Variables, so every global reset there is reset here too.
	KidECook_tools.init_strs();

	int i = KidECook_tools.get_str();
	obj =GameObject.Find("tirette_frigo");
	pos=obj.transform.localPosition;
	// The four handle slots hold their object and copy its current local position into target, so
	// they start from where the object already is.
	KidECook_globales.str[ i ].obj=obj;

	KidECook_globales.str[ i ].Name="tirette_frigo";
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 1;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	KidECook_globales.str_frigo=i;

	//*******
	obj =GameObject.Find("tirette_four");
	pos=obj.transform.localPosition;
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].obj=obj;
	KidECook_globales.str[ i ].Name="tirette_four";
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	KidECook_globales.str_four=i;

	//*******
	obj =GameObject.Find("tirette_placard");
	pos=obj.transform.localPosition;
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].obj=obj;
	KidECook_globales.str[ i ].Name="tirette_placard";
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 3;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	KidECook_globales.str_placard=i;
	//*******
	obj =GameObject.Find("tirette_plaques");
	pos=obj.transform.localPosition;
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].obj=obj;
	KidECook_globales.str[ i ].Name="tirette_plaques";
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 4;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	KidECook_globales.str_plaques=i;

	//*******
	obj =GameObject.Find("bandeauorange");
	pos=obj.transform.localPosition;
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].obj=obj;
	KidECook_globales.str[ i ].Name="bandeauorange";
	KidECook_globales.str[ i ].commande = 3;
	KidECook_globales.str[ i ].id = 5;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	KidECook_globales.str_bandeauorange=i;

	//*******
	i = KidECook_tools.get_str();

	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 6;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	// This slot has no object and no Name. Its target copies pos, which still holds the position
	// read from "bandeauorange", and the next two slots do the same.
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	// str_ingredient is the slot that Pose_sur_desserte and Make_particules read. Make_particules
	// copies its Name into each particle, so that Name must be set before particles are made.
	KidECook_globales.str_ingredient=i;

	//*******
	i = KidECook_tools.get_str();

	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 7;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	KidECook_globales.str_ustensile=i;

	//*******
	i = KidECook_tools.get_str();

	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 10;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].target.x = pos.x;
	KidECook_globales.str[ i ].target.y = pos.y;
	KidECook_globales.str[ i ].target.z = pos.z;

	KidECook_globales.str_free=i;

	//*******
	i = KidECook_tools.get_str();

	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 20;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	// From here on the slots get a Name and an id but no obj or target here.
	KidECook_globales.str_sugar=i;
	KidECook_globales.str[ i ].Name="sucre";

	//*******
	i = KidECook_tools.get_str();

	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 21;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_water=i;
	KidECook_globales.str[ i ].Name="eau";

	//*******
	i = KidECook_tools.get_str();

	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2222;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_jus=i;
	KidECook_globales.str[ i ].Name="jus";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 23;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;
	
	KidECook_globales.str_milk=i;
	KidECook_globales.str[ i ].Name="lait";
	
	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 25;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;
	
	KidECook_globales.str_flour=i;
	KidECook_globales.str[ i ].Name="farine";
	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 26;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;
	
	KidECook_globales.str_oil=i;
	KidECook_globales.str[ i ].Name="huile";
	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 300;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;
	
	KidECook_globales.str_riz=i;
	KidECook_globales.str[ i ].Name="riz";
	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 28;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;
	
	KidECook_globales.str_salt=i;
	KidECook_globales.str[ i ].Name="sel";
	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 30;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;
	
	KidECook_globales.str_vanilla=i;
	KidECook_globales.str[ i ].Name="vanille";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 5000;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_fraises=i;
	KidECook_globales.str[ i ].Name="fraises";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 40;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_jaune=i;
	KidECook_globales.str[ i ].Name="jaune_oeuf";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 41;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_blanc=i;
	KidECook_globales.str[ i ].Name="blanc_oeuf";

	//*******
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 51;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_beurre=i;
	KidECook_globales.str[ i ].Name="beurre";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 155;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_pate=i;
	KidECook_globales.str[ i ].Name="pate";

	//*******
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 255;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_tarte=i;
	KidECook_globales.str[ i ].Name="tarte";

	//*******
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2223;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_patecrepe=i;
	KidECook_globales.str[ i ].Name="patecrepe";

	//*******  
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2224;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_creme=i;
	KidECook_globales.str[ i ].Name="creme";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2225;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_chocolat=i;
	KidECook_globales.str[ i ].Name="seldenix";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2226;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_caramel=i;
	KidECook_globales.str[ i ].Name="caramel";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2227;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_moule=i;
	KidECook_globales.str[ i ].Name="moule";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2228;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_blancs=i;
	KidECook_globales.str[ i ].Name="blancs_oeuf";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2229;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_semoule=i;
	KidECook_globales.str[ i ].Name="semoule";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2230;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_jaunes=i;
	KidECook_globales.str[ i ].Name="jaunes_oeuf";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2230;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_ile=i;
	KidECook_globales.str[ i ].Name="ile";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 2231;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_pommes=i;
	KidECook_globales.str[ i ].Name="pomme";

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 3000;
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	// The tombe_blanc and tombe_jaune slots get their objects by name but no Name. Their scale and
	// rotate keep the defaults from get_str.
	KidECook_globales.str_tombe_blanc=i;
	KidECook_globales.str[ i ].obj=GameObject.Find("tombe_blanc");

	//******* 
	i = KidECook_tools.get_str();
	KidECook_globales.str[ i ].commande = 0;
	KidECook_globales.str[ i ].id = 4000;
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;

	KidECook_globales.str_tombe_jaune=i;
	KidECook_globales.str[ i ].obj=GameObject.Find("tombe_jaune");

	//******* 
	i = KidECook_tools.get_str();
	GameObject ile=GameObject.Find("ile_flottante");
	Vector3 vec=ile.transform.localPosition;
	KidECook_globales.str[ i ].obj=ile;
	// The only slot here that starts with commande 1; its target is set to the object's current
	// local position.
	KidECook_globales.str[ i ].commande = 1;
	KidECook_globales.str[ i ].id = 8000;
	KidECook_globales.str[ i ].vitesse = 1 * 0.2f;
	KidECook_globales.str[ i ].smooth = 1 * 0.01f;
	KidECook_globales.str[ i ].fl_scale = 0;
	KidECook_globales.str[ i ].flag_pick=0;
	KidECook_globales.str[ i ].target.x=vec.x;
	KidECook_globales.str[ i ].target.y=vec.y;
	KidECook_globales.str[ i ].target.z=vec.z;
}

public static bool isvisible(string name)
{
	GameObject objectToCheck = GameObject.Find(name);
	// Returns Renderer.isVisible, which reports whether some camera is currently rendering the
	// object rather than a visibility setting; the object must carry a Renderer.
	return objectToCheck.GetComponent<Renderer>().isVisible;
}

//init des variables pour un level
public static void Clear_all_objs()
{
	// Order matters in this reset. Kill_particules and the id walk below use the slot list as it
	// stands, and only later does Init_les_structures discard and rebuild it. Run after the
	// rebuild, they would find none of the old particles.
	KidECook_tools.clear_sucre();
	KidECook_tools.clear_oeufs();

	KidECook_globales.fl_bulles=0;
	KidECook_globales.contenant=0;
	KidECook_globales.index_jaune_oeuf=0;
	KidECook_globales.index_blanc_oeuf=0;

	KidECook_globales.obj_saisi=null;
	KidECook_globales.objet_saisi=0;
	KidECook_collision_ingredients.mypick=-1;
	KidECook_globales.stop_pick=0;
	KidECook_globales.relache=0;

	// Particle slots are queued for deletion here, but init_strs empties the queue later; the
	// rebuilt table is what drops them from the list.
	Kill_particules();

	GameObject pick = GameObject.Find("pick");
	Vector3 pos = pick.transform.localPosition;
	pos.x = -2.0f;
	pos.y = -2.0f;
	pick.transform.localPosition = pos;

	KidECook_globales.saladier=0;
	KidECook_globales.doseur=0;
	KidECook_globales.assiete=0;
	Clear_Pos_Saladiers();

	int i;
	for(i=0;i<40;i++)
	{
		GameObject obj;
		obj=GameObject.Find("ingredient"+i);
		if(obj != null)
		{
			UnityEngine.Object.Destroy(obj);
		}
		obj=GameObject.Find("rondelle"+i);
		if(obj != null)
		{
			UnityEngine.Object.Destroy(obj);
		}
	}

	pick = GameObject.Find("plate");
	pos = pick.transform.localPosition;
	pos.x = 2.0f;
	pos.y = 2.0f;
	pick.transform.localPosition = pos;

	//tous les saladiers dans la struct
	long index=KidECook_globales.premiere;
	while(true)
	{
		// ids 1000 to 1999 cover both particle kinds, 1000 from Make_particules and 1001 from
		// Make_particules_bulles. The ids set in Init_les_structures all lie outside this range,
		// so their objects survive.
		if(KidECook_globales.str[index].id>=1000 &&  KidECook_globales.str[index].id<2000)
		{
			UnityEngine.Object.Destroy(KidECook_globales.str[index].obj);
		}

		index=KidECook_globales.str[index].apres;
		if(index<0)
			break;
	}

	GameObject saladier;

	//recettes CHANTILLY
	saladier = GameObject.Find("ile_flottante");
	KidECook_Helper.SetVisible(saladier, false);

	//recettes caramel
	saladier = GameObject.Find("verre_doseur");
	KidECook_Helper.SetVisible(saladier, false);

	//recettes caramel + marmelade
	saladier = GameObject.Find("saladier_sucre");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_fraises");
	KidECook_Helper.SetVisible(saladier, false);

	//recettes fool
	saladier = GameObject.Find("saladier_eau");
	KidECook_Helper.SetVisible(saladier, false);

	//recette fool
	saladier = GameObject.Find("saladier_lait");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_jaunes");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_beurre");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("contenu_moule_marron");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("contenu_moule_blanc");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("contenu_moule_semoule");
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("crepe_poele");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("casserole_contenu_top");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier");
	KidECook_Helper.SetVisible(saladier, false);
	// saladier_botl and saladier_topl are children of "saladier" and are parked at (4, 4) here;
	// liquide_saladier_on moves them back into place.
	GameObject obj1=seldenixUtils.FindInChildren(saladier,"saladier_botl",false);
	pos=obj1.transform.localPosition;
	pos.x=4;
	pos.y=4;
	obj1.transform.localPosition=pos;
	obj1=seldenixUtils.FindInChildren(saladier,"saladier_topl",false);
	pos=obj1.transform.localPosition;
	pos.x=4;
	pos.y=4;
	obj1.transform.localPosition=pos;

	saladier = GameObject.Find("confiture");
	KidECook_Helper.SetVisible(saladier, false);

	KidECook_tools.eteind("plaqueallume");
	KidECook_globales.state_bouton_plaques=0;

	KidECook_tools.eteind("fourallume");
	KidECook_globales.state_bouton_four=0;

	KidECook_tools.eteind("particles_fumee");
	KidECook_tools.eteind("particles_fumee_poele");

	KidECook_globales.nb_particules=0;
	KidECook_globales.state_four=0;
	KidECook_globales.state_tabledetravail=0;
	KidECook_globales.state_plaques=0;
	KidECook_globales.state_bouton_four=0;
	KidECook_globales.state_frigo=0;
	KidECook_globales.state_placard=0;

	KidECook_globales.stop_pick=0;
	KidECook_globales.range_couteau=0;
	KidECook_globales.test_rondelles=0;
	KidECook_globales.rondelle=0;
	KidECook_globales.nb_rondelles_in_plate=0;
	KidECook_globales.index_casserole=0;
	KidECook_globales.flag_bouton_plaque=0;
	KidECook_globales.melange=0;

	// A copy of "pick" made with Instantiate carries the "(Clone)" suffix; only one such copy is
	// found and destroyed per call.
	GameObject pick_clone=GameObject.Find("pick(Clone)");
	if(pick_clone !=null)
	{
		UnityEngine.Object.Destroy(pick_clone);
	}

	// The position built for saladier_eau, (0, -0.5, 0.15), is reused unchanged for every saladier
	// object and for pate0 to pate4 below, so all of them share one local position while hidden.
	saladier = GameObject.Find("saladier_eau");
	pos=saladier.transform.localPosition;
	pos.x=0;
	pos.y=-0.5f;
	pos.z=0.15f;
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_sucre");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_fraises");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_lait");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_jaunes");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_beurre");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("saladier_pate");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_tarte");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_riz");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_jus");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_patecrepe");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);	
	
	saladier = GameObject.Find("saladier_creme");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_chocolat");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_caramel");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_moule");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_blancs");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_semoule");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_ile");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_pommes");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	
	saladier = GameObject.Find("saladier_moule_marron");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);


	saladier = GameObject.Find("pate0");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	saladier = GameObject.Find("pate1");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	saladier = GameObject.Find("pate2");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	saladier = GameObject.Find("pate3");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);
	saladier = GameObject.Find("pate4");
	saladier.transform.localPosition=pos;
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("fraise_casserole1");
	KidECook_Helper.SetVisible(saladier, false);

	saladier = GameObject.Find("chocolat_casserole1");
	KidECook_Helper.SetVisible(saladier, false);

	// moule and plattarte are made visible again and set to fixed starting spots, (0.137, -1.373)
	// and (0.781, 0.03), keeping their z.
	saladier = GameObject.Find("moule");
	KidECook_Helper.SetVisible(saladier, true);
	pos=saladier.transform.localPosition;
	pos.x=0.137f;
	pos.y=-1.373f;
	saladier.transform.localPosition=pos;

	saladier = GameObject.Find("plattarte");
	KidECook_Helper.SetVisible(saladier, true);
	pos=saladier.transform.localPosition;
	pos.x=0.781f;
	pos.y=0.03f;
	saladier.transform.localPosition=pos;

	KidECook_tools.eteind("fourallume");
	KidECook_globales.state_bouton_four=0;

	GameObject boutonfour=GameObject.Find("marchearretfour");
	tk2dSprite sprite2=boutonfour.GetComponent<tk2dSprite>();
	sprite2.SetSprite("05_bouton_marche_off");

	// pate0 gets its starting sprite back.
	pick=GameObject.Find("pate0");
	sprite2=pick.GetComponent<tk2dSprite>();
	sprite2.SetSprite("contenu_pate_tarte_boule_02 1");

	pick=GameObject.Find("saladier");
	KidECook_Helper.SetVisible(pick, false);

	pick=GameObject.Find("casserole_contenu_top");
	KidECook_Helper.SetVisible(pick, false);

	pick = GameObject.Find("demi_blanc");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;

	pick = GameObject.Find("demi_jaune");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;

	//particuliers sur les objets (exepte main)
	pick = GameObject.Find("casserole_doigt");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;

	pick = GameObject.Find("poele_doigt");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;
	
	pick = GameObject.Find("spatule_plaque_doigt");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;

	pick = GameObject.Find("spatule_doigt");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;
	
	pick = GameObject.Find("assiette_ile1");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;

	pick = GameObject.Find("assiette_ile2");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;

	pick = GameObject.Find("assiette_ile3");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;

	pick = GameObject.Find("moule_doigt");
	pos = pick.transform.localPosition;
	pos.x = 4.0f;
	pos.y = 4.0f;
	pick.transform.localPosition = pos;
	// moule_doigt is parked like the objects above but left visible.
	KidECook_Helper.SetVisible(pick, true);

	// The furniture returns to fixed spots before Init_les_structures rebuilds the slot table and
	// resets the globals.
	Re_init_emplacements();

	Init_les_structures();

	//delete les objets in game
	if(KidECook_globales.index_objets!=0)
	{
		for(i=0;i<KidECook_globales.index_objets;i++)
		{
			KidECook_Helper.SetVisible(KidECook_globales.objs_in_game[i],false);
		}
		KidECook_globales.index_objets=0;
	}

	// The two casserole content objects and the cut-fruit count are reset next, and any remaining
	// ingredient and slice objects are removed last.
	KidECook_tools.Init_Contenu_fraises_et_autres();
	KidECook_globales.nb_fraises_coupe=0;

	KidECook_tools.clear_ingredients();
	KidECook_tools.Kill_rondelles();
}

public static void Re_init_emplacements()
{
	Vector3 vec;
	GameObject obj;
	// Restores fixed local x,y for frigo, four, placard and tabledetravail and only y for the two
	// casserole content layers, each keeping its z; the hook rack follows through
	// Restore_ratelier.
	obj=GameObject.Find("frigo");
	
	vec = obj.transform.localPosition;
	vec.x = -2.57f;
	vec.y = 0.5f;
	obj.transform.localPosition = vec;
	
	obj=GameObject.Find("four");
	vec = obj.transform.localPosition;
	vec.x = 0.43f;
	vec.y = -1.6f;
	obj.transform.localPosition = vec;
	
	obj=GameObject.Find("placard");
	vec = obj.transform.localPosition;
	vec.x = -1.17f;
	vec.y = 1.54f;
	obj.transform.localPosition = vec;
	
	obj=GameObject.Find("tabledetravail");
	vec = obj.transform.localPosition;
	vec.x = 0.647f;
	vec.y = -0.567f;
	obj.transform.localPosition = vec;
	
	obj=GameObject.Find("casserole_contenu_top");
	vec = obj.transform.localPosition;
	vec.y = -0.07f;
	obj.transform.localPosition = vec;

	obj=GameObject.Find("casserole_contenu_bot");
	vec = obj.transform.localPosition;
	vec.y = 0.098f;
	obj.transform.localPosition = vec;

	Restore_ratelier();
}


//selon la recette, charge le sprite du plat fini
public static void Aff_Plat()
{
	//supprime les rondelles restantes
	Kill_rondelles();

	tk2dSprite sprite2;
	GameObject plat_fini_obj;
	// nr_script selects the sprite. The names match liste_plats index for index, from 0
	// "carpaccio_fraise" to 15 "gateau_pomme", and each case shows "plat_fini" at (0, -0.5, -1).
	long i=KidECook_globales.nr_script;

	Vector3 vecstart;

	switch(i)
	{
		case 0:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("carpaccio_fraise");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 1:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("caramel");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 2:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("marmelade");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 3:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("creme_anglaise");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 4:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("pate_tarte");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 5:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("riz_lait");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 6:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("salade_fruit");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 7:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("flan");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 8:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("crepe");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 9:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("mousse_seldenix");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 10:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("gateau_semoule");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 11:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("ile_flottante");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 12:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("tarte_fraise");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 13:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("gateau_4-4");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 14:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("gateau_seldenix");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;

		case 15:
			plat_fini_obj=GameObject.Find("plat_fini");
			sprite2=plat_fini_obj.GetComponent<tk2dSprite>();
			sprite2.SetSprite("gateau_pomme");
			vecstart=plat_fini_obj.transform.localPosition;
			vecstart.x=0.0f;
			vecstart.y=-0.5f;
			vecstart.z=-1.0f;
			plat_fini_obj.transform.localPosition=vecstart;
		break;
	}
	
	// Marks the recipe done in column 1 of KidECook_tools.flags_recettes, the table declared in
	// this class, and saves. nr_script must be 0 to 15, since the table has 16 rows.
	KidECook_tools.flags_recettes[KidECook_globales.nr_script,1]=1;
	KidECook_savefile_kook.Save();
}

//reserve une place libre pour un saladier
public static int cherche_place_saladier()
{
	// Claims the lowest free entry of placesaladiers by setting it to 1 and returns its index.
	// When all six are taken the loop ends with i = 6, which is returned with no entry claimed, so
	// callers must check the result before using it as an index. The sound plays in both cases.
	int i=0;
	for(;i<KidECook_tools.placesaladiers.Length;i++)
	{
		if(KidECook_tools.placesaladiers[i]<0)
		{
			KidECook_tools.placesaladiers[i]=1;
			break;
		}
	}
	KidECook_tools.Play_sfx("sfx_reserve");
	return(i);
}

public static void free_place_saladier(int i)
{
	// Marks place i free again; it does not check that i was taken or that it is in range.
	KidECook_tools.placesaladiers[i]=-1;
}

//allume le bas et le haut en liquide
public static void liquide_saladier_on()
{
		GameObject saladier;
		// contenant selects the container. 0 moves the two liquid layers of "saladier" into place
		// at (-0.002, -0.157) and (0, 0.156). 1 shows the casserole content and raises it by
		// index_casserole steps through Update_niveau_casserole, so each repeated call raises it
		// further. Other values do nothing.
		if(KidECook_globales.contenant==0)
		{
			saladier = GameObject.Find("saladier");
			GameObject obj1=seldenixUtils.FindInChildren(saladier,"saladier_botl",false);
			Vector3 pos=obj1.transform.localPosition;
			pos.x=-0.002f;
			pos.y=-0.157f;
			obj1.transform.localPosition=pos;
			obj1=seldenixUtils.FindInChildren(saladier,"saladier_topl",false);
			pos=obj1.transform.localPosition;
			pos.x=0.0f;
			pos.y=0.156f;
			obj1.transform.localPosition=pos;
		}
		
		if(KidECook_globales.contenant==1)
		{
			saladier=GameObject.Find("casserole_contenu_top");
			KidECook_Helper.SetVisible(saladier,true);
			KidECook_tools.Update_niveau_casserole();
		}
}

//cache le bas et le haut
public static void liquide_saladier_off()
{
		GameObject saladier;
			// Parks both layers at (2, 2) whatever contenant is; the casserole content shown for
			// contenant 1 stays visible.
			saladier = GameObject.Find("saladier");
			GameObject obj1=seldenixUtils.FindInChildren(saladier,"saladier_botl",false);
			Vector3 pos=obj1.transform.localPosition;
			pos.x=2.0f;
			pos.y=2.0f;
			obj1.transform.localPosition=pos;
			obj1=seldenixUtils.FindInChildren(saladier,"saladier_topl",false);
			pos=obj1.transform.localPosition;
			pos.x=2.0f;
			pos.y=2.0f;
			obj1.transform.localPosition=pos;

}

public static void Clear_Pos_Saladiers()
{
	// Frees all entries of placesaladiers.
	for(int i=0;i<KidECook_tools.placesaladiers.Length;i++)
	{
		KidECook_tools.placesaladiers[i]=-1;
	}
}

//make particules buble
public static void Make_bulles()
{
	// Four bubbles per call, one at each of p1 to p4 under casserole_doigt, each subject to the
	// 20-particle cap.
	Make_particules_bulles("casserole_doigt","p1_casserole","s_bulle");
	Make_particules_bulles("casserole_doigt","p2_casserole","s_bulle");
	Make_particules_bulles("casserole_doigt","p3_casserole","s_bulle");
	Make_particules_bulles("casserole_doigt","p4_casserole","s_bulle");
}

//creer particule avec le point de depart et l objet a dupliquer
public static void Make_particules_bulles(String master,String point,String particule)
{
	// nb_particules is shared with Make_particules, so poured particles count toward the bubbles'
	// limit of 20; Kill_particules sets it back to 0.
	if(KidECook_globales.nb_particules>=20) return;
	KidECook_globales.nb_particules++;

	// The boiling sound is requested on odd counts only (1, 3, 5, …), and Play_sfxNR drops the
	// request while the previous one is still playing.
	if((KidECook_globales.nb_particules & 1)==1)
		KidECook_tools.Play_sfxNR("sfx_boil_pan");

	GameObject obj_master = GameObject.Find(master);
	UnityEngine.GameObject obj_point = seldenixUtils.FindInChildren(obj_master, point, false);

	Vector3 vec = obj_point.transform.position;
	
	GameObject modele = GameObject.Find(particule);

	int i=KidECook_tools.get_str();

	KidECook_globales.str[ i ].obj=KidECook_tools.Clone_obj(modele);
		
	KidECook_globales.str[ i ].commande = 31;
	KidECook_globales.str[ i ].id = 1001;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	// vitesse is 2, 3 or 4 divided by 500 (0.004 to 0.008), offsetx is -10 to 9 hundredths and
	// cpt1 is 12 to 23. bascule gets Random.Range(0,1), which for integers returns 0.
	KidECook_globales.str[ i ].vitesse = UnityEngine.Random.Range(2,5) / 500.0f;
	
	float offsx=UnityEngine.Random.Range(-10,10)/100.0f;
	KidECook_globales.str[ i ].offsetx = offsx;
	KidECook_globales.str[ i ].bascule= UnityEngine.Random.Range(0,1);
	KidECook_globales.str[ i ].org.x = vec.x + offsx;
	KidECook_globales.str[ i ].org.y = vec.y;
	// The copy is placed in world space at the point's x plus the offset and at the point's y,
	// with a fixed z of -24.5.
	KidECook_globales.str[ i ].org.z = -24.5f;
	KidECook_globales.str[ i ].cpt1=UnityEngine.Random.Range(12,24);
	KidECook_globales.str[ i ].obj.transform.position = KidECook_globales.str[ i ].org;
}

//replace et rend opaque les contenus de la casserole
public static void Init_Contenu_fraises_et_autres()
{
	Vector3 vec;
	GameObject obj;

	// Both objects are parked at (-2, -2), hidden, and given alpha 1 on their own sprite and on
	// each direct child's sprite; every child must carry a tk2dSprite.
	obj=GameObject.Find("fraise_casserole1");
	vec=obj.transform.localPosition;
	vec.x=-2;
	vec.y=-2;
	obj.transform.localPosition=vec;
	KidECook_Helper.SetVisible(obj,false);

	tk2dSprite pp=obj.GetComponent<tk2dSprite>();
	Color col=pp.color;
	col.a=1.0f;
	pp.color=col;
	
	foreach (Transform child in obj.transform) 
	{
		pp=child.gameObject.GetComponent<tk2dSprite>();
		col=pp.color;
		col.a=1.0f;
		pp.color=col;
	}

	obj=GameObject.Find("chocolat_casserole1");
	vec=obj.transform.localPosition;
	vec.x=-2;
	vec.y=-2;
	obj.transform.localPosition=vec;
	KidECook_Helper.SetVisible(obj,false);
	pp=obj.GetComponent<tk2dSprite>();
	col=pp.color;
	col.a=1.0f;
	pp.color=col;
	
	foreach (Transform child in obj.transform) 
	{
		pp=child.gameObject.GetComponent<tk2dSprite>();
		col=pp.color;
		col.a=1.0f;
		pp.color=col;
	}

}

public static void Make_particules(String point,String particule)
{

	// Creates one poured particle under a point of "pick". The sound is chosen from the ingredient
	// slot's Name and requested before the 120 cap is checked, so it still plays at the cap. The
	// copy gets id 1000 and commande 30, the ingredient's Name, its start height in y_depart, and
	// the tint last set by Force_color_liquide.
	switch (KidECook_globales.str[KidECook_globales.str_ingredient].Name)
	{
	case "lait":
	case "eau":
		KidECook_tools.Play_sfxNR("sfx_liquid");
		break;
	case "sucre":
		KidECook_tools.Play_sfxNR("sfx_sugar");
		break;
	case "farine":
		KidECook_tools.Play_sfxNR("sfx_flour");
		break;
	case "semoule":
		KidECook_tools.Play_sfxNR("sfx_semolina");
		break;
	case "riz":
		KidECook_tools.Play_sfxNR("sfx_rice");
		break;
	case "sel":
		KidECook_tools.Play_sfxNR("sfx_salt");
		break;
	}

	if(KidECook_globales.nb_particules>=120) return;
	KidECook_globales.nb_particules++;

	GameObject pick = GameObject.Find("pick");

	UnityEngine.GameObject obj_point = seldenixUtils.FindInChildren(pick, point, false);

	Vector3 vec = obj_point.transform.position;
	
	GameObject modele = GameObject.Find(particule);

	int i=KidECook_tools.get_str();

	KidECook_globales.str[ i ].Name=KidECook_globales.str[ KidECook_globales.str_ingredient].Name;
	
	KidECook_globales.str[ i ].obj=KidECook_tools.Clone_obj(modele);

		
	KidECook_globales.str[ i ].commande = 30;
	KidECook_globales.str[ i ].id = 1000;
	KidECook_globales.str[ i ].scale=new Vector3(1f,1f,1f);
	KidECook_globales.str[ i ].rotate=new Vector3(0f,0f,0f);
	KidECook_globales.str[ i ].nparticule=particule;
	KidECook_globales.str[ i ].y_depart=vec.y;
	KidECook_globales.str[ i ].vitesse = 0.02f;
	
	// The integer Random.Range(-2,2) gives -2 to 1, so the offset is -0.02 to 0.01.
	float offsx=UnityEngine.Random.Range(-2,2)/100.0f;
	KidECook_globales.str[ i ].org.x = vec.x + offsx;
	KidECook_globales.str[ i ].org.y = vec.y;
	KidECook_globales.str[ i ].org.z = -24.5f;

	KidECook_globales.str[ i ].obj.transform.position = KidECook_globales.str[ i ].org;

	tk2dSprite sprite3=KidECook_globales.str[ i ].obj.GetComponent<tk2dSprite>();

	Color col=sprite3.color;
	// Only r, g and b come from color_liquide; alpha stays as the template's.
	col.r=KidECook_globales.color_liquide[0];
	col.g=KidECook_globales.color_liquide[1];
	col.b=KidECook_globales.color_liquide[2];
	sprite3.color=col;
}

//force la couleur d un liquide a mesurer
public static void Force_color_liquide(int icolor)
{
	GameObject obj=GameObject.Find("doseur_top");
	tk2dSprite sprite3=obj.GetComponent<tk2dSprite>();
	Color col=sprite3.color;

	// Row icolor of colorliquide is applied to doseur_top, doseur_bot and doseur_milieu, all three
	// taking doseur_top's alpha. It is also stored in color_liquide, so particles made afterwards
	// share the colour.
	float r=KidECook_tools.colorliquide[icolor,0];
	float g=KidECook_tools.colorliquide[icolor,1];
	float b=KidECook_tools.colorliquide[icolor,2];

	col.r=r;
	col.g=g;
	col.b=b;

	sprite3.color=col;

	obj=GameObject.Find("doseur_bot");
	sprite3=obj.GetComponent<tk2dSprite>();
	sprite3.color=col;

	obj=GameObject.Find("doseur_milieu");
	sprite3=obj.GetComponent<tk2dSprite>();
	sprite3.color=col;

	KidECook_globales.color_liquide[0]=r;
	KidECook_globales.color_liquide[1]=g;
	KidECook_globales.color_liquide[2]=b;
}

public static void Kill_particules()
{
	// Destroys every particle with id 1000 and queues its slot; bubbles with id 1001 are left
	// alone. The walk stays valid because del_str does not unlink. When the head slot's id is
	// negative the method returns early, and nb_particules keeps its value.
	long index=KidECook_globales.premiere;

	if(KidECook_globales.str[index].id<0) return;
	while(true)
	{
		if(KidECook_globales.str[index].id==1000)
		{
			UnityEngine.Object.Destroy(KidECook_globales.str[index].obj);
			KidECook_tools.del_str((int)index);
		}

		index=KidECook_globales.str[index].apres;
		if(index<0)
			break;
	}
	KidECook_globales.nb_particules=0;
}

public static void Met_a_niveau()
{
	Vector3 vec;
	GameObject obj;
	long quantite;
	
	obj=GameObject.Find("graduations");
	// Clamps quantite to 0..1000 and moves "graduations" to that entry of posgraduations, with
	// grady set 0.065 above it. quantite 500 gives y ≈ -0.305 + 500 × 0.000641 = 0.0155 and grady
	// ≈ 0.0805.
	quantite=KidECook_globales.quantite;
	if(quantite<0) quantite=0;
	if(quantite>1000) quantite=1000;
	
	vec=obj.transform.localPosition;
	vec.y=KidECook_globales.posgraduations[quantite];
	obj.transform.localPosition=vec;
	KidECook_globales.grady=KidECook_globales.posgraduations[quantite] + 0.065f;
}

public static void Next_script_index()
{
	// Same as Update_script, plus temp reset to 0.
	KidECook_globales.commande_script=-1;
	KidECook_globales.index_textes_script++;
	KidECook_tools.Update_textes_script();
	KidECook_globales.phase=-1;
	KidECook_globales.temp=0;
}

public static void clear_ingredients()
{
	int i;
	GameObject ingredient;
	// Removes ingredient0 to ingredient15 where present; next_script and Clear_all_objs go up to
	// 39.
	for(i=0;i<16;i++)
	{
		ingredient=GameObject.Find("ingredient"+i);
		if(ingredient!=null)
		{
			UnityEngine.Object.Destroy(ingredient);
		}
	}
}

public static void clear_sucre()
{
	GameObject objr;
	
	//vire les specks
	int i=0;
	// Destroys grains_sucre0, grains_sucre1, … and stops at the first missing number, so a gap in
	// the numbering leaves later grains in place.
	while(true)
	{
		objr=GameObject.Find("grains_sucre"+i);
		if(objr==null)
		{
			break;
		}
		else
		{
			UnityEngine.Object.Destroy(objr);
		}
		i++;
	}

}

public static void color_grise(String name)
{
	// Sets r, g and b to 0.5 and keeps alpha; the overload below does the same on an object
	// already held.
	GameObject obj=GameObject.Find(name);
	tk2dSprite sprit=obj.GetComponent<tk2dSprite>();
	Color col=sprit.color;
	float r=0.5f;
	float g=0.5f;
	float b=0.5f;

	col.r=r;
	col.g=g;
	col.b=b;

	sprit.color=col;
}

public static void color_grise(GameObject obj)
{
	tk2dSprite sprite3=obj.GetComponent<tk2dSprite>();
	
	Color col=sprite3.color;
	float r=0.5f;
	float g=0.5f;
	float b=0.5f;
	
	col.r=r;
	col.g=g;
	col.b=b;
	
	sprite3.color=col;
}

public static void color_max(String name)
{
	// Sets r, g and b back to 1, undoing color_grise; alpha is kept.
	GameObject obj=GameObject.Find(name);
	tk2dSprite sprite3=obj.GetComponent<tk2dSprite>();
		
	Color col=sprite3.color;
	float r=1f;
	float g=1f;
	float b=1f;
		
	col.r=r;
	col.g=g;
	col.b=b;
		
	sprite3.color=col;
}

public static void color_max(GameObject obj)
{
	tk2dSprite sprite3=obj.GetComponent<tk2dSprite>();
		
	Color col=sprite3.color;
	float r=1f;
	float g=1f;
	float b=1f;
		
	col.r=r;
	col.g=g;
	col.b=b;
		
	sprite3.color=col;
}

public static void Decoche_all()
{
	// Tabs onglet1 to onglet16, as many as liste_plats has entries; each tab must have a "coche"
	// child.
	for(int i=1;i<17;i++)
	{
		GameObject obj=GameObject.Find("onglet"+i);
		obj=seldenixUtils.FindInChildren(obj,"coche",false);
		KidECook_Helper.SetVisible(obj,false);
	}
}

public static void Grise(GameObject obj,String children)
{
	// Greys the object and one named child; the one-argument overload greys only the object.
	KidECook_tools.color_grise(obj);
	obj=seldenixUtils.FindInChildren(obj,children,false);
	KidECook_tools.color_grise(obj);
}

public static void Grise(GameObject obj)
{
	KidECook_tools.color_grise(obj);
}

public static void deGrise(GameObject obj,String children)
{
	KidECook_tools.color_max(obj);
	obj=seldenixUtils.FindInChildren(obj,children,false);
	KidECook_tools.color_max(obj);
}

public static void deGrise(GameObject obj)
{
	// Also restores the "iconeplat" child, unlike Grise(obj), which greys only the object. It
	// reverses what Grise_all does to a tab.
	KidECook_tools.color_max(obj);
	obj=seldenixUtils.FindInChildren(obj,"iconeplat",false);
	KidECook_tools.color_max(obj);
}

public static void Grise_all()
{
	// Greys each tab and its "iconeplat" child, for the same 16 tabs as Decoche_all.
	for(int i=1;i<17;i++)
	{
		GameObject obj=GameObject.Find("onglet"+i);

		//grise recettes, grise icones plats
		KidECook_tools.color_grise("onglet"+i);
		obj=seldenixUtils.FindInChildren(obj,"iconeplat",false);
		KidECook_tools.color_grise(obj);
	}
}

public static void Stop_all_sfx()
{
	// Stops only the audio_Sfx source; music on audio_Musique keeps playing.
	KidECook_globales.audio_Sfx.Stop();
}

public static void Make_jaune_oeuf()
{
	// Moves yolk number index_jaune_oeuf to its pair in posjaunes and counts up. posjaunes has six
	// pairs, so at most six calls are allowed between clear_oeufs resets.
	GameObject objr=GameObject.Find("jaune_oeuf"+KidECook_globales.index_jaune_oeuf);
	
	Vector3 vec=objr.transform.localPosition;
	vec.x=KidECook_tools.posjaunes[KidECook_globales.index_jaune_oeuf*2];
	vec.y=KidECook_tools.posjaunes[KidECook_globales.index_jaune_oeuf*2+1];
	KidECook_globales.index_jaune_oeuf++;
	objr.transform.localPosition=vec;
}

public static void Make_blanc_oeuf()
{
	// Shows fond_blanc_oeuf with the current index and counts up; clear_oeufs hides numbers 0 to
	// 5.
	GameObject objr=GameObject.Find("fond_blanc_oeuf"+KidECook_globales.index_blanc_oeuf);
	
	KidECook_Helper.SetVisible(objr,true);
	KidECook_globales.index_blanc_oeuf++;
	
}

public static void clear_oeufs()
{
	// Needs all six jaune_oeuf and fond_blanc_oeuf objects in the scene. Yolks are parked at (4,
	// 4), whites are hidden, and both indices go back to 0.
	for(long i=0;i<6;i++)
	{
		GameObject objr=GameObject.Find("jaune_oeuf"+i);
		Vector3 vec=objr.transform.localPosition;
		vec.x=4;
		vec.y=4;
		objr.transform.localPosition=vec;
		
		objr=GameObject.Find("fond_blanc_oeuf"+i);		
		KidECook_Helper.SetVisible(objr,false);
	}

	KidECook_globales.index_jaune_oeuf=0;
	KidECook_globales.index_blanc_oeuf=0;
}

public static void Init_Variables()
{
	// Called from init_strs, so every slot-table reset also resets these values. The furniture
	// locks start at 1, and flag_routines starts at -1, which means no routine is pending.
	KidECook_globales.Flags=0;
	KidECook_globales.fl_test=0;
	KidECook_globales.gagne=0;
	KidECook_globales.flag_routines=-1;

	//INDEX//valeur de la position des portes
	KidECook_globales.state_frigo=0;
	KidECook_globales.state_placard=0;
	KidECook_globales.state_four=0;

	//INDEX//etats de la table en longueur de 0 a 3
	KidECook_globales.state_tabledetravail=0;

	//INDEX//etats des plaques en longueur de 0 a 3
	KidECook_globales.state_plaques=0;

	//INDEX//etat des boutons du layer aux pieds
	KidECook_globales.state_bouton_plaques=0;
	KidECook_globales.state_bouton_four=0;

	//VALEURS//recoit la position de difference entre les input directions horizontale et verticale
	KidECook_globales.cut=-1;

	//NUM//recoit le numero sprite release
	KidECook_globales.id_objet=-5;
	KidECook_globales.id_voulu=-10;

	//INDEX//nombre de fraises dans le couteau
	KidECook_globales.nb_rondelles=0;

	//FLAGS//cache le pick quand je saisi quelque chose
	KidECook_globales.stop_pick=0;

	//FLAGS//tranche fraises pour relancer couteau
	KidECook_globales.range_couteau=0;

	//FLAGS//test deplacement fraises
	KidECook_globales.test_rondelles=0;

 	//INDEX//nombre de rondelles deja mise dans l assiette
	KidECook_globales.rondelle=0;

	//INDEX//desactive la fraise a deplacer
	KidECook_globales.nb_rondelles_in_plate=0;

	//INDEX//cumul de mesure
	KidECook_globales.quantite=0;

	//INDEX//temps ecoule pour la mesure
	KidECook_globales.temp=0;
	KidECook_globales.old_temp=0;

	//FLAGS//pause dans les mouvements
	KidECook_globales.move=0;

	//INDEX//nombre d objets in game
	KidECook_globales.index_objets=0;

	//INDEX//nombre d objets a peser
	KidECook_globales.index_casserole=0;

	//FLAGS//premier clic seul pour les boutons
	KidECook_globales.flag_bouton_plaque=0;
	KidECook_globales.flag_bouton_four=0;

	//FLAGS//flag pendant que glissade vers le four, lock four
	KidECook_globales.lock_frigo=1;
	KidECook_globales.lock_four=1;
	KidECook_globales.lock_placard=1;
	KidECook_globales.lock_plaques=1;
	KidECook_globales.blanc_oeuf=0;
	KidECook_globales.jaune_oeuf=0;

	//INDEXE//index des rondelles de fraises en cours
	KidECook_globales.index_rondelles=0;

	//FLAGS//pour donner les vignettes a gagner pour les articles trouves
	//ou ecart de recette
	KidECook_globales.nb_non_trouves=0;

	//FLAGS//pour monter graduations
	KidECook_globales.flag_niveau=0;

	//INDEX//defini si on mesure au pifometre ou a l outil
	KidECook_globales.type_objet=0;

	//FLAGS//nombre de particules en cours
	KidECook_globales.nb_particules=0;

	//FLAGS//fait des bulles dans le liquide
	KidECook_globales.fl_bulles=0;

	KidECook_globales.melange=0;

	KidECook_globales.force_color_casserole=0;

	//INDEX//cumul espece number
	KidECook_globales.nb_move=0;

	//NUM//numero de l objet ingredient en cours
	KidECook_globales.ingredient=-1;

	//INDEX//nombre d objets dans le world
	KidECook_globales.nb_objets=-1;
	KidECook_globales.spatule_desserte=0;
	KidECook_globales.spatule_plaques=0;
	KidECook_globales.batteur=0;
	KidECook_globales.nb_tartes=0;
	KidECook_globales.postarte=0;

	//INDEX//position de placement du pick fruit
	KidECook_globales.placefruits=0;

	//NUM//position du pick e beurre, sucre farine lait
	KidECook_globales.contenant=0;

	//FLAGS//pour ne deplacer la fraise que une fois
	KidECook_globales.fraises=0;

	//FLAGS//bloque le saisi des objets bleus avant d ouvrir la porte
	KidECook_globales.tablette=0;

	//FLAGS//pour empecher de recharger la couleur a chaque doigt
	KidECook_globales.fl_color=0;

	//INDEX//numero de l objet saisi en levitation
	KidECook_globales.objet_saisi=0;

	//FLAGS//pour lacher objet un par un
	KidECook_globales.relache=0;

	//INDEX//pour la shmitt du sucre
	KidECook_globales.index_sucre=0;

	//INDEX//position du y dans la graduation
	KidECook_globales.grady=0;

	//NUM//type de la fraise coupee
	KidECook_globales.tranche_coupe=0;

	//INDEX//position dans les store des p doseurs
	KidECook_globales.doseur=0;
	KidECook_globales.assiete=0;
	KidECook_globales.saladier=0;
	
	//INDEX//valeur de limite mesure
	KidECook_globales.limite=0;
	KidECook_globales.limitex=0;
	KidECook_globales.pourcent=0;
	KidECook_globales.nextlevel=0;

	//INDEX//enregistre le nb de fruits deja coupes
	KidECook_globales.nb_fraises_coupe=0;

	//FLAGS//sfx
	KidECook_globales.fl_audio=0;
	// With fl_audio 0 and an empty audio_name, the next Play_sfxNR call plays without consulting
	// isPlaying.
	KidECook_globales.audio_name=string.Empty;

	//INDEX//index inc
	KidECook_globales.index_jaune_oeuf=0;

	//INDEX//index inc
	KidECook_globales.index_blanc_oeuf=0;
}


public static void update_textes_langues()
{
	// Reloads the translation table first, so the seven labels texte_langue0 to texte_langue6 are
	// filled from the current language's texts.
	KidECook_languagetreatment_kook.ReloadTexts();

	Change_Texte_Texte("texte_langue0",KidECook_languagetreatment_kook.GetTextWithKey("OPTIONS_LANGAGE_EN"));
	Change_Texte_Texte("texte_langue1",KidECook_languagetreatment_kook.GetTextWithKey("OPTIONS_LANGAGE_FR"));
	Change_Texte_Texte("texte_langue2",KidECook_languagetreatment_kook.GetTextWithKey("OPTIONS_LANGAGE_DE"));
	Change_Texte_Texte("texte_langue3",KidECook_languagetreatment_kook.GetTextWithKey("OPTIONS_LANGAGE_ES"));
	Change_Texte_Texte("texte_langue4",KidECook_languagetreatment_kook.GetTextWithKey("OPTIONS_LANGAGE_PT"));
	Change_Texte_Texte("texte_langue5",KidECook_languagetreatment_kook.GetTextWithKey("OPTIONS_LANGAGE_IT"));
	Change_Texte_Texte("texte_langue6",KidECook_languagetreatment_kook.GetTextWithKey("OPTIONS_LANGAGE_NL"));
}

}
