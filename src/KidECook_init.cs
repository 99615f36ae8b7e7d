/*
 * Walks a recipe stored as a flat array of code/value pairs, one pair per step, with index_script
 * counting pairs. On a step's first frame, Update resets the shared commande_script and phase,
 * points the text at the step's first line, and calls Entre, which unlocks only what that step
 * needs. Fini is polled every frame; once it is true, Sort puts things away and blocks everything
 * before the index moves on. Debut_recette writes every step's text lines up front, and ligne must
 * advance by the same Nb_lignes count to stay on them. Kept bowls are tracked in gardes so a later
 * step can pour them.
 */
using UnityEngine;
using MyProject.Common;

/// <summary>
/// Start of the "cuisine" scene: camera, recipe chooser, structures, saved ticks, texts and sounds,
/// all in Awake so they exist before any Start of the kitchen scripts. Update runs the recipe that
/// KidECook_ok or KidECook_nextrecette asks for (force_script, nr_script), step by step: each step
/// opens the gate its handler waits on, shows its text and moves on when the handler reports it done.
/// </summary>
public class KidECook_init : MonoBehaviour
{
	// true once a dish is finished: quitting then shows the GAME_OVER interstitial, else BACK.
	public static bool s_bNextOn;

	// the clips KidECook_brasd loads in Title, in its order
	static string[] noms_sfx=new string[]{
		"click1","click2","click3","sfx_action_ok","sfx_boil_pan","sfx_butter","sfx_chocolate","sfx_cook_oven",
		"sfx_cook_pan","sfx_cupboard","sfx_egg_open","sfx_egg","sfx_flour","sfx_get","sfx_heat","sfx_knife",
		"sfx_let_cool","sfx_liquid","sfx_locked","sfx_mix_liquid","sfx_mix_solid","sfx_mold_oven","sfx_mold_worktop","sfx_nav",
		"sfx_oil","sfx_oven","sfx_pan","sfx_play","sfx_pop_up","sfx_pour_liquid","sfx_pour_solid","sfx_refrigerator",
		"sfx_reserve","sfx_retour","sfx_rice","sfx_salt","sfx_semolina","sfx_spread","sfx_sugar","sfx_valid",
		"sfx_vanilla","sfx_whip","sfx_win","sfx_worktops",
	};

	// steps {code of Constants, value}: quantity on the jug (0..1000), strokes or seconds
	static long[] flan=new long[]{
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETSUGAR,400,
		Constants.PLATEPUTKEPTSUGAR,0,
		Constants.GETWATER,100,
		Constants.PLATEPUTKEPTWATER,0,
		Constants.GETVANILLIA,0,
		Constants.WAITCUISSON,3,
		Constants.SWITCHPLATEOFF,0,
		Constants.KEEPCARAMELS,0,
		Constants.GETMOULE,0,
		Constants.PDTPUTKEPTCARAMEL,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETMILK,1000,
		Constants.PDTPUTKEPTMILK,0,
		Constants.APPLYMIXER,50,
		Constants.KEEPFLANMOULE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTFLAN,0,
		Constants.WAITBAKING,3,
	};

	/// <summary>
	/// PLACEFRUITS waits for exactly 37 slices, which is 4+10+4+5+5+5+4 from the cuts above,
	/// because Fini compares nb_rondelles_in_plate with the value for equality.
	/// </summary>
	static long[] salade=new long[]{
		Constants.SHOWGLASSBOWL,0,
		Constants.CUTANANAS,4,
		Constants.CUTBANANE,10,
		Constants.CUTPOMME,4,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTKIWI,4,
		Constants.PLACEFRUITS,37,
		Constants.GETJUICE,50,
		Constants.PDTPUTKEPTJUICE,0,
		Constants.GETSUGAR,50,
		Constants.PDTPUTKEPTSUGAR,0,
	};

	/// <summary>
	/// A GET value is the jug quantity, and a pour ends once verse*10 reaches it, so 300 of sugar
	/// takes 30 particles. WAITCUISSON 3 waits three seconds of game time.
	/// </summary>
	static long[] caramel=new long[]{
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETSUGAR,300,
		Constants.PLATEPUTKEPTSUGAR,0,
		Constants.GETWATER,100,
		Constants.PLATEPUTKEPTWATER,0,
		Constants.WAITCUISSON,3,
		Constants.SWITCHPLATEOFF,0,
	};

	/// <summary>
	/// PLATEAPPLYSPATULE 20 ends on the 21st counted stir, since Fini needs nb_move to be greater
	/// than the value. GETMILK 1000 needs 100 particles in the jug.
	/// </summary>
	static long[] riz_lait=new long[]{
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETMILK,1000,
		Constants.PLATEPUTKEPTMILK,0,
		Constants.GETVANILLIA,0,
		Constants.GETRICE,100,
		Constants.PLATEPUTKEPTRICE,0,
		Constants.GETSUGAR,100,
		Constants.PLATEPUTKEPTSUGAR,0,
		Constants.PLATEAPPLYSPATULE,20,
		Constants.WAITCUISSON,3,
		Constants.SWITCHPLATEOFF,0,
	};

	/// <summary>
	/// Five strawberries of five strokes each, then PLACEFRUITS asks for 20 slices on the plate.
	/// Marmelade's six strawberries likewise ask for 24.
	/// </summary>
	static long[] carpaccio=new long[]{
		Constants.SHOWPLATE,0,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.PLACEFRUITS,20,
		Constants.GETSUGAR,50,
		Constants.PDTPUTKEPTSUGAR,0,
	};

	// PLATEAPPLYSPATULE 0: stirred until the strawberries have melted
	static long[] marmelade=new long[]{
		Constants.SHOWGLASSBOWL,0,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.PLACEFRUITS,24,
		Constants.KEEPORANGES,0,
		Constants.GETSUGAR,400,
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.PLATEPUTKEPTORANGES,0,
		Constants.PLATEPUTKEPTSUGAR,0,
		Constants.PLATEAPPLYSPATULE,0,
		Constants.WAITCUISSON,3,
		Constants.SWITCHPLATEOFF,0,
	};

	/// <summary>
	/// SELECTY eggs keep the yolk only (jaune_oeuf 1, blanc_oeuf 0 in Entre). The yolks are whisked
	/// with sugar and kept in saladier_jaunes before the milk is heated, then poured into the pan.
	/// </summary>
	static long[] creme_anglaise=new long[]{
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.GETSUGAR,100,
		Constants.PDTPUTKEPTSUGAR,0,
		Constants.APPLYMIXER,50,
		Constants.KEEPYELLOWEGGS,0,
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETMILK,1000,
		Constants.PLATEPUTKEPTMILK,0,
		Constants.GETVANILLIA,0,
		Constants.PLATEPUTKEPTYELLOW,0,
		Constants.PLATEAPPLYSPATULE,20,
		Constants.WAITCUISSON,3,
		Constants.SWITCHPLATEOFF,0,
	};

	/// <summary>
	/// KEEPCREPES 5 brings five pancakes, one at a time, from the pan to the plate. The hob is
	/// switched off only after the last one.
	/// </summary>
	static long[] crepes=new long[]{
		Constants.SHOWBOWL,0,
		Constants.GETFLOUR,250,
		Constants.PDTPUTKEPTFLOUR,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETMILK,500,
		Constants.PDTPUTKEPTMILK,0,
		Constants.GETSALT,20,
		Constants.GETOIL,0,
		Constants.APPLYMIXER,50,
		Constants.KEEPPATEACREPE,0,
		Constants.GETPOELE,0,
		Constants.SWITCHPLATEON,0,
		Constants.PLATEPUTKEPTPATECREPE,0,
		Constants.WAITCUISSON,3,
		Constants.SHOWPLATE,0,
		Constants.KEEPCREPES,5,
		Constants.SWITCHPLATEOFF,0,
	};

	/// <summary>
	/// The semolina is cooked and the hob switched off before the eggs. The kept yolks are then
	/// poured into the same pan, and the mixture goes to the mould and the oven.
	/// </summary>
	static long[] gateau_semoule=new long[]{
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETMILK,1000,
		Constants.PLATEPUTKEPTMILK,0,
		Constants.GETVANILLIA,0,
		Constants.GETSEMOULE,150,
		Constants.PLATEPUTKEPTSEMOULE,0,
		Constants.GETSUGAR,125,
		Constants.PLATEPUTKEPTSUGAR,0,
		Constants.PLATEAPPLYSPATULE,20,
		Constants.SWITCHPLATEOFF,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETSALT,20,
		Constants.KEEPYELLOWEGGS,0,
		Constants.PLATEPUTKEPTYELLOW,0,
		Constants.GETMOULE,0,
		Constants.KEEPSEMOULECAKE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTFLAN,0,
		Constants.WAITBAKING,3,
	};

	// PLATEAPPLYSPATULE -1: stirred until the chocolate has melted
	static long[] mousse=new long[]{
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETCHOCOLAT,0,
		Constants.PLATEAPPLYSPATULE,-1,
		Constants.SWITCHPLATEOFF,0,
		Constants.KEEPCHOCOLAT,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETSALT,20,
		Constants.APPLYMIXER,50,
		Constants.PDTPUTKEPTCHOCOLAT,0,
		Constants.APPLYSPATULE,20,
	};

	/// <summary>
	/// The butter is cut into four pieces, placed as four slices in the glass bowl and kept in its
	/// own bowl. It is poured onto the worktop only after the eggs and sugar are whisked.
	/// </summary>
	static long[] quatre_quarts=new long[]{
		Constants.CUTBEURRE,4,
		Constants.SHOWGLASSBOWL,0,
		Constants.PLACEFRUITS,4,
		Constants.KEEPBUTTER,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETSUGAR,150,
		Constants.PDTPUTKEPTSUGAR,0,
		Constants.APPLYMIXER,50,
		Constants.PDTPUTKEPTBUTTER,0,
		Constants.GETFLOUR,150,
		Constants.PDTPUTKEPTFLOUR,0,
		Constants.GETSALT,20,
		Constants.APPLYSPATULE,20,
		Constants.GETMOULE,0,
		Constants.KEEPFLANMOULE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTFLAN,0,
		Constants.WAITBAKING,3,
	};

	/// <summary>
	/// The chocolate melts in the pan first (value -1: until tablette clears) and is kept in its
	/// bowl. It joins the batter after the flour, and KEEPCHOCOMOULE pours into the brown mould.
	/// </summary>
	static long[] gateau_chocolat=new long[]{
		Constants.CUTBEURRE,4,
		Constants.SHOWGLASSBOWL,0,
		Constants.PLACEFRUITS,4,
		Constants.KEEPBUTTER,0,
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETCHOCOLAT,0,
		Constants.PLATEAPPLYSPATULE,-1,
		Constants.SWITCHPLATEOFF,0,
		Constants.KEEPCHOCOLAT,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETSUGAR,250,
		Constants.PDTPUTKEPTSUGAR,0,
		Constants.APPLYMIXER,50,
		Constants.PDTPUTKEPTBUTTER,0,
		Constants.GETFLOUR,100,
		Constants.PDTPUTKEPTFLOUR,0,
		Constants.PDTPUTKEPTCHOCOLAT,0,
		Constants.APPLYSPATULE,20,
		Constants.GETMOULE,0,
		Constants.KEEPCHOCOMOULE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTFLAN,0,
		Constants.WAITBAKING,3,
	};

	/// <summary>
	/// The four apples are counted by nb_pommes, so their slices land in slots 0 to 15 of
	/// posrondelles_pommes, four per apple. PLACEFRUITS 16 waits for all of them.
	/// </summary>
	static long[] gateau_pomme=new long[]{
		Constants.CUTBEURRE,4,
		Constants.SHOWGLASSBOWL,0,
		Constants.PLACEFRUITS,4,
		Constants.KEEPBUTTER,0,
		Constants.CUTPOMME,4,
		Constants.CUTPOMME,4,
		Constants.CUTPOMME,4,
		Constants.CUTPOMME,4,
		Constants.SHOWGLASSBOWL,0,
		Constants.PLACEFRUITS,16,
		Constants.KEEPPOMMES,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGG,0,
		Constants.GETSUGAR,125,
		Constants.PDTPUTKEPTSUGAR,0,
		Constants.APPLYMIXER,50,
		Constants.PDTPUTKEPTBUTTER,0,
		Constants.GETFLOUR,125,
		Constants.PDTPUTKEPTFLOUR,0,
		Constants.GETSALT,20,
		Constants.APPLYSPATULE,20,
		Constants.PDTPUTKEPTPOMMES,0,
		Constants.GETMOULE,0,
		Constants.KEEPFLANMOULE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTFLAN,0,
		Constants.WAITBAKING,3,
	};

	/// <summary>
	/// PUTBOULE turns the butter slices and flour into the ball of dough that APPLYROULEAU rolls.
	/// The tart uses its own dish, OVENPUTTARTE and WAITBAKINGTARTE, rather than the mould steps.
	/// </summary>
	static long[] pate_tarte=new long[]{
		Constants.SHOWGLASSBOWL,0,
		Constants.GETFLOUR,300,
		Constants.PDTPUTKEPTFLOUR,0,
		Constants.CUTBEURRE,4,
		Constants.PLACEFRUITS,4,
		Constants.GETSALT,20,
		Constants.GETSUGAR,10,
		Constants.PDTPUTKEPTSUGAR,0,
		Constants.GETWATER,100,
		Constants.PDTPUTKEPTWATER,0,
		Constants.PUTBOULE,0,
		Constants.APPLYROULEAU,0,
		Constants.GETMOULETARTE,0,
		Constants.KEEPTARTEPATE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTTARTE,0,
		Constants.WAITBAKINGTARTE,3,
	};

	// the whites whisked into islands, floated on a custard
	static long[] ile_flottante=new long[]{
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTW,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTW,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTW,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTW,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTW,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTW,0,
		Constants.GETSALT,20,
		Constants.APPLYMIXER,50,
		Constants.KEEPISLAND,0,
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETMILK,1000,
		Constants.PLATEPUTKEPTMILK,0,
		Constants.GETWATER,110,
		Constants.PLATEPUTKEPTWATER,0,
		Constants.GETVANILLIA,0,
		Constants.GETSUGAR,470,
		Constants.PLATEPUTKEPTSUGAR,0,
		Constants.PLATEAPPLYSPATULE,20,
		Constants.SWITCHPLATEOFF,0,
		Constants.KEEPCREME,0,
		Constants.PUTILE1,0,
		Constants.PDTPUTKEPTCREME,0,
		Constants.PDTPUTKEPTISLAND,0,
	};

	// the baked pastry, a pastry cream, the strawberries on top
	static long[] tarte_fraise=new long[]{
		Constants.SHOWGLASSBOWL,0,
		Constants.GETFLOUR,300,
		Constants.PDTPUTKEPTFLOUR,0,
		Constants.CUTBEURRE,4,
		Constants.PLACEFRUITS,4,
		Constants.GETSALT,20,
		Constants.GETSUGAR,10,
		Constants.PDTPUTKEPTSUGAR,0,
		Constants.GETWATER,100,
		Constants.PDTPUTKEPTWATER,0,
		Constants.PUTBOULE,0,
		Constants.APPLYROULEAU,0,
		Constants.GETMOULETARTE,0,
		Constants.KEEPTARTEPATE,0,
		Constants.SWITCHOVENON,0,
		Constants.OVENPUTTARTE,0,
		Constants.WAITBAKINGTARTE,3,
		Constants.PDTGETTARTE,0,
		Constants.SHOWBOWL,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.TAKEEGG,0, Constants.SETGESTUREEGGSELECTY,0,
		Constants.GETSUGAR,110,
		Constants.PDTPUTKEPTSUGAR,0,
		Constants.APPLYMIXER,50,
		Constants.KEEPYELLOWEGGS,0,
		Constants.GETCASEROLE,0,
		Constants.SWITCHPLATEON,0,
		Constants.GETMILK,1000,
		Constants.PLATEPUTKEPTMILK,0,
		Constants.GETVANILLIA,0,
		Constants.PLATEPUTKEPTYELLOW,0,
		Constants.PLATEAPPLYSPATULE,20,
		Constants.SWITCHPLATEOFF,0,
		Constants.KEEPCREME,0,
		Constants.PDTPUTKEPTCREME,0,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.CUTFRAISE,5,
		Constants.PLACEFRUITS,24,
	};

	/// <summary>
	/// Indexed by nr_script, so the order matters: index 6 must stay salade, which Tranche lays out
	/// with the fruit-salad tables, and index 12 tarte_fraise, whose last PLACEFRUITS goes onto the
	/// tart.
	/// </summary>
	static long[][] recettes=new long[][]{
		carpaccio,caramel,marmelade,creme_anglaise,pate_tarte,riz_lait,salade,flan,crepes,mousse,gateau_semoule,ile_flottante,tarte_fraise,quatre_quarts,gateau_chocolat,gateau_pomme,
	};

	long[] etapes;			// the recipe being cooked
	bool entree;			// the current step is entered
	int ligne;				// its first text line
	int verse;				// particles arrived in the jug
	int coupe;				// cut: 0 while the fruit is brought, 1 with the knife
	int nb_coupes;			// slices cut
	float compteur;			// frames left in a knife stroke
	float y_couteau;		// knife height on the last frame
	int crepe;				// the pancake in the pan
	int nb_pommes;			// apples cut
	string[] gardes=new string[6];	// the bowl kept on each shelf slot
	/// <summary>
	/// The jug's middle as found in Awake; Sort puts this position and the scale below back after
	/// each pour.
	/// </summary>
	Vector3 doseur_pos;
	Vector3 doseur_scale;

	void Awake()
	{
		KidECook_globales.m_ViewCamera=GameObject.Find("Camera").GetComponent<Camera>();
		// the chooser root, found while it is still active
		KidECook_globales.obj_master_recettes=GameObject.Find("master_recettes");
		// page1 1 and fl_script 0 keep Update idle until the chooser asks for a recipe by setting
		// force_script.
		KidECook_globales.page1=1;
		KidECook_globales.fl_script=0;
		KidECook_globales.force_script=0;
		s_bNextOn=false;

		KidECook_tools.Init_les_structures();
		KidECook_tools.Init_graduations();
		KidECook_savefile_kook.Load();
		KidECook_languagetreatment_kook.search_langue();
		Init_sons();
		// Captured before any pour touches the jug, so Sort can always restore its authored
		// position and size.
		Transform doseur=GameObject.Find("doseur_milieu").transform;
		doseur_pos=doseur.localPosition;
		doseur_scale=doseur.localScale;
	}

	void Update()
	{
		// A request is taken once: the flag is cleared, the recipe is set up, and Update returns,
		// so the first step is entered on the next frame.
		if(KidECook_globales.force_script==1)
		{
			KidECook_globales.force_script=0;
			Debut_recette();
			return;
		}
		// idle, chooser shown, recipe quit, or quit bubble open
		if(KidECook_globales.fl_script==0 || KidECook_globales.page1==1 || KidECook_globales.Flags==1) return;

		// Particles move before the step logic, so verse already counts this frame's arrivals when
		// Fini reads it.
		Execute_strs();
		KidECook_tools.delete_structures();

		// Step k sits at 2k (code) and 2k+1 (value). In caramel, index_script 4 reads GETWATER and
		// 100.
		long code=etapes[KidECook_globales.index_script*2];
		long val=etapes[KidECook_globales.index_script*2+1];
		// Runs once per step. commande_script and phase are reset before Entre because several
		// Fini checks wait for handlers to change them, for example to commande_script -1 or phase
		// 1.
		if(!entree)
		{
			entree=true;
			KidECook_globales.commande_script=code;
			KidECook_globales.phase=0;
			KidECook_globales.index_textes_script=ligne;
			KidECook_tools.Update_textes_script();
			Entre(code,val);
		}
		// Sort runs on the frame Fini turns true. Steps with nothing to wait for, such as SHOWBOWL
		// or the KEEP steps, enter, finish and sort within one Update.
		if(!Fini(code,val)) return;
		Sort(code);
		entree=false;
		// Advances by the same count Debut_recette used when writing the texts, which keeps the
		// text pointer on the next step's first line.
		ligne+=Nb_lignes(code);
		KidECook_globales.index_script++;
		// After the last pair, Fin_recette sets fl_script 0, so Update idles until a new request
		// arrives.
		if(KidECook_globales.index_script*2==etapes.Length)
			Fin_recette();
	}

	void Debut_recette()
	{
		// The kitchen is cleared, the fade started and s_bNextOn reset before any step is set up.
		etapes=recettes[KidECook_globales.nr_script];
		KidECook_tools.Clear_all_objs();
		StartCoroutine(KidECook_fade.Fade(0f));
		s_bNextOn=false;
		if(etapes==null) return;

		// Texts for the whole recipe are written up front, in step order. Caramel writes 10 lines:
		// two each for its two pours and one each for the six other steps. A cut's second line is
		// STEP_SETGESTURE1, a pour's STEP_NEEDEDQUANTITY.
		int n=0;
		for(int i=0;i<etapes.Length;i+=2)
		{
			if(Nb_lignes(etapes[i])>0)
				KidECook_globales.string_script[n++]=KidECook_languagetreatment_kook.GetTextWithKey("STEP_"+Nom_etape(etapes[i]));
			if(Nb_lignes(etapes[i])>1)
				KidECook_globales.string_script[n++]=KidECook_languagetreatment_kook.GetTextWithKey((Fruit(etapes[i])!=null) ? "STEP_SETGESTURE1" : "STEP_NEEDEDQUANTITY");
		}
		// Five blank lines follow, overwriting whatever the previous recipe left just past this
		// one's end in the shared string_script.
		for(int k=0;k<5;k++)
			KidECook_globales.string_script[n++]=string.Empty;

		ligne=0;
		nb_pommes=0;
		entree=false;
		KidECook_globales.index_script=0;
		// Set last, once ligne and index_script are 0, so the first step is entered on the next
		// Update.
		KidECook_globales.fl_script=1;
	}

	void Fin_recette()
	{
		// The finished dish and the next button appear, everything is blocked with nothing wanted,
		// and fl_script 0 stops the stepping.
		KidECook_tools.Aff_Plat();
		KidECook_tools.Place_objet("next",1.0f,-0.8f);
		s_bNextOn=true;
		KidECook_tools.Bloque_tout();
		KidECook_globales.type_objet=0;
		KidECook_globales.fl_script=0;
		KidECook_tools.Play_sfx("sfx_win");
	}

	// text key of a step: "STEP_" and the name of its code in Constants
	static string Nom_etape(long code)
	{
		// Searches the public fields of Constants of type long for one equal to the code and
		// returns the first match's name. With no match, the text key is just STEP_.
		foreach(System.Reflection.FieldInfo f in typeof(Constants).GetFields())
		{
			if(f.FieldType==typeof(long) && (long)f.GetValue(null)==code)
				return f.Name;
		}
		return string.Empty;
	}

	// a pour has a second line once the ingredient is grabbed, a cut once the fruit is on the
	// worktop; the runner's own steps have none
	static int Nb_lignes(long code)
	{
		string saladier;
		int couleur;
		// Cuts and pours have two lines, the listed steps none, and all others one. For example,
		// GETSUGAR gives 2, KEEPCARAMELS 0 and SWITCHPLATEON 1.
		if(Fruit(code)!=null || Versement(code,out saladier,out couleur)!=null)
			return 2;
		switch(code)
		{
		case Constants.KEEPCARAMELS:
		case Constants.KEEPFLANMOULE:
		case Constants.SHOWBOWL:
		case Constants.SHOWGLASSBOWL:
		case Constants.SHOWPLATE:
		case Constants.KEEPORANGES:
		case Constants.KEEPYELLOWEGGS:
		case Constants.KEEPSEMOULECAKE:
		case Constants.KEEPPATEACREPE:
		case Constants.KEEPCHOCOLAT:
		case Constants.KEEPBUTTER:
		case Constants.KEEPPOMMES:
		case Constants.KEEPCHOCOMOULE:
		case Constants.PUTBOULE:
		case Constants.KEEPTARTEPATE:
		case Constants.KEEPISLAND:
		case Constants.KEEPCREME:
		case Constants.PUTILE1:
			return 0;
		}
		return 1;
	}

	// the fruit a cut step brings
	static string Fruit(long code)
	{
		// Also serves as the test for a cut step; butter is cut the same way as the fruits.
		switch(code)
		{
		case Constants.CUTANANAS: return "ananas";
		case Constants.CUTBANANE: return "banane";
		case Constants.CUTPOMME: return "pomme";
		case Constants.CUTFRAISE: return "fraise";
		case Constants.CUTKIWI: return "kiwi";
		case Constants.CUTBEURRE: return "beurre";
		}
		return null;
	}

	// ingredient a pour step measures, the bowl it is kept in, its colour row in colorliquide
	static string Versement(long code,out string saladier,out int couleur)
	{
		// Solids keep colour row 3; water is 0, juice 1 and milk 2. Salt has no bowl, so Sort
		// keeps nothing after it.
		couleur=3;
		switch(code)
		{
		case Constants.GETWATER: saladier="saladier_eau"; couleur=0; return "eau";
		case Constants.GETMILK: saladier="saladier_lait"; couleur=2; return "lait";
		case Constants.GETJUICE: saladier="saladier_jus"; couleur=1; return "jus_orange";
		case Constants.GETSUGAR: saladier="saladier_sucre"; return "sucre";
		case Constants.GETRICE: saladier="saladier_riz"; return "riz";
		case Constants.GETSEMOULE: saladier="saladier_semoule"; return "semoule";
		case Constants.GETFLOUR: saladier="saladier_farine"; return "farine";
		case Constants.GETSALT: saladier=null; return "sel";
		}
		saladier=null;
		return null;
	}

	// the kept bowl a PLATEPUTKEPT (into the pan) or PDTPUTKEPT (onto the worktop) step moves
	static string Saladier_etape(long code,out bool casserole)
	{
		// casserole is true for the PLATEPUTKEPT group and false for the PDTPUTKEPT group. It is
		// also false when neither matches and null is returned.
		casserole=true;
		switch(code)
		{
		case Constants.PLATEPUTKEPTSUGAR: return "saladier_sucre";
		case Constants.PLATEPUTKEPTWATER: return "saladier_eau";
		case Constants.PLATEPUTKEPTMILK: return "saladier_lait";
		case Constants.PLATEPUTKEPTRICE: return "saladier_riz";
		case Constants.PLATEPUTKEPTORANGES: return "saladier_fraises";
		case Constants.PLATEPUTKEPTYELLOW: return "saladier_jaunes";
		case Constants.PLATEPUTKEPTSEMOULE: return "saladier_semoule";
		case Constants.PLATEPUTKEPTPATECREPE: return "saladier_patecrepe";
		}
		casserole=false;
		switch(code)
		{
		case Constants.PDTPUTKEPTCARAMEL: return "saladier_caramel";
		case Constants.PDTPUTKEPTMILK: return "saladier_lait";
		case Constants.PDTPUTKEPTJUICE: return "saladier_jus";
		case Constants.PDTPUTKEPTSUGAR: return "saladier_sucre";
		case Constants.PDTPUTKEPTFLOUR: return "saladier_farine";
		case Constants.PDTPUTKEPTCHOCOLAT: return "saladier_chocolat";
		case Constants.PDTPUTKEPTBUTTER: return "saladier_beurre";
		case Constants.PDTPUTKEPTPOMMES: return "saladier_pommes";
		case Constants.PDTPUTKEPTWATER: return "saladier_eau";
		case Constants.PDTPUTKEPTCREME: return "saladier_creme";
		case Constants.PDTPUTKEPTISLAND: return "saladier_ile";
		}
		return null;
	}

	// the utensil a GET step wants: pan, frying pan, mould, tart dish
	static int Id_ustensile(long code)
	{
		switch(code)
		{
		case Constants.GETCASEROLE: return 20;
		case Constants.GETPOELE: return 26;
		case Constants.GETMOULE: return 27;
		}
		// GETMOULETARTE, PDTGETTARTE and any other code get 25.
		return 25;
	}

	static int Str_saladier(string nom)
	{
		// The bowl's index in str, read from its KidECook_saladiers component. Every bowl name
		// passed here must exist in the scene.
		return GameObject.Find(nom).GetComponent<KidECook_saladiers>().s;
	}

	void Entre(long code,long val)
	{
		string saladier;
		int couleur;
		bool casserole;

		// Pours are tried first, then kept bowls, then cuts, then the single codes. Each family
		// returns before reaching the switch.
		string ingredient=Versement(code,out saladier,out couleur);
		if(ingredient!=null)
		{
			// A pour wants the ingredient, unlocks fridge and cupboard, sets the jug's target
			// quantity and colour, and shows the jug. verse restarts at 0 for Fini.
			KidECook_globales.type_objet=Constants.INGREDIENT;
			KidECook_globales.id_voulu=KidECook_tools.getID(ingredient);
			KidECook_globales.lock_frigo=0;
			KidECook_globales.lock_placard=0;
			KidECook_globales.quantite=val;
			KidECook_tools.Met_a_niveau();
			KidECook_tools.Force_color_liquide(couleur);
			KidECook_tools.allume("verre_doseur");
			verse=0;
			return;
		}
		saladier=Saladier_etape(code,out casserole);
		if(saladier!=null)
		{
			// Only arms the kept bowl; Fini then waits for its structure's commande to reach 17.
			KidECook_globales.str[Str_saladier(saladier)].flag_pick=1;
			return;
		}
		if(Fruit(code)!=null)
		{
			KidECook_globales.type_objet=Constants.INGREDIENT;
			KidECook_globales.id_voulu=KidECook_tools.getID(Fruit(code));
			KidECook_globales.lock_frigo=0;
			// coupe 0 makes Coupe wait for the fruit to arrive before asking for the knife.
			coupe=0;
			nb_coupes=0;
			return;
		}
		switch(code)
		{
		case Constants.GETCASEROLE:
		case Constants.GETPOELE:
		case Constants.GETMOULE:
		case Constants.GETMOULETARTE:
		case Constants.PDTGETTARTE:
			KidECook_globales.type_objet=Constants.USTENSILE;
			KidECook_globales.id_voulu=Id_ustensile(code);
			KidECook_globales.lock_plaques=0;
			// Cleared so Fini's test for commande 4 reacts only to this step's drop on the hob.
			KidECook_globales.str[KidECook_globales.str_plaques].commande=0;
			// the tart dish, hidden since it was first put down, is back on its hook
			if(code==Constants.PDTGETTARTE)
				KidECook_tools.allume("plattarte");
			break;
		case Constants.SWITCHPLATEON:
		case Constants.SWITCHPLATEOFF:
			// The flag is cleared again in Sort. Fini reads state_bouton_plaques, 1 for on and 0
			// for off.
			KidECook_globales.flag_bouton_plaque=1;
			break;
		case Constants.SWITCHOVENON:
			KidECook_globales.flag_bouton_four=1;
			break;
		case Constants.GETVANILLIA:
		case Constants.GETCHOCOLAT:
		case Constants.GETOIL:
			KidECook_globales.type_objet=Constants.INGREDIENT;
			KidECook_globales.id_voulu=KidECook_tools.getID((code==Constants.GETOIL) ? "huile" : (code==Constants.GETCHOCOLAT) ? "chocolat" : "vanille");
			KidECook_globales.lock_placard=0;
			break;
		case Constants.PLACEFRUITS:
			// the tart's strawberries go onto the tart, not into the glass bowl
			KidECook_globales.placefruits=(KidECook_globales.nr_script==12 && KidECook_globales.nb_fraises_coupe>0) ? 1 : 0;
			// The counters restart before test_rondelles enables counting. Fini needs
			// nb_rondelles_in_plate to equal the value exactly.
			KidECook_globales.nb_rondelles_in_plate=0;
			KidECook_globales.index_rondelles=0;
			KidECook_globales.rondelle=0;
			KidECook_globales.test_rondelles=1;
			break;
		case Constants.SHOWGLASSBOWL:
			KidECook_tools.allume("confiture");
			break;
		case Constants.SHOWPLATE:
			KidECook_tools.Place_objet("plate",1.0f,-0.45f);
			break;
		case Constants.OVENPUTFLAN:
		case Constants.OVENPUTTARTE:
			// the mould goes in once the oven is open
			KidECook_globales.lock_four=0;
			break;
		case Constants.PUTBOULE:
			// the butter and the flour make a ball of dough on the worktop
			KidECook_tools.Kill_rondelles();
			KidECook_tools.eteind("confiture");
			KidECook_tools.allume("pate0");
			break;
		case Constants.APPLYROULEAU:
			KidECook_globales.type_objet=Constants.USTENSILE;
			KidECook_globales.id_voulu=24;
			KidECook_globales.lock_plaques=0;
			KidECook_globales.nb_move=0;
			break;
		case Constants.PUTILE1:
			KidECook_tools.Place_objet("assiette_ile1",-0.3f,-0.45f);
			KidECook_tools.Place_objet("assiette_ile2",0.05f,-0.45f);
			KidECook_tools.Place_objet("assiette_ile3",0.4f,-0.45f);
			break;
		case Constants.TAKEEGG:
			KidECook_globales.type_objet=Constants.INGREDIENT;
			KidECook_globales.id_voulu=KidECook_tools.getID("oeuf");
			KidECook_globales.lock_frigo=0;
			break;
		case Constants.SETGESTUREEGG:
		case Constants.SETGESTUREEGGSELECTY:
		case Constants.SETGESTUREEGGSELECTW:
			KidECook_globales.str[KidECook_globales.str_jaune].commande=0;
			KidECook_globales.str[KidECook_globales.str_blanc].commande=0;
			// SELECTW keeps only the white (jaune 0, blanc 1), SELECTY only the yolk (1, 0), and
			// the plain gesture both (1, 1).
			KidECook_globales.jaune_oeuf=(code==Constants.SETGESTUREEGGSELECTW) ? 0 : 1;
			KidECook_globales.blanc_oeuf=(code==Constants.SETGESTUREEGGSELECTY) ? 0 : 1;
			break;
		case Constants.KEEPCREPES:
			// the pancakes, one after the other from the pan to the plate
			KidECook_globales.speciales=(int)val;
			KidECook_globales.id=KidECook_globales.str_free;
			KidECook_globales.str[KidECook_globales.id].commande=1;
			crepe=-1;
			break;
		case Constants.APPLYMIXER:
			// only the whisk works: the spatulas return while batteur is 1
			KidECook_globales.batteur=1;
			KidECook_globales.spatule_desserte=0;
			KidECook_globales.spatule_plaques=0;
			KidECook_globales.contenant=0;
			KidECook_globales.nb_move=0;
			KidECook_tools.Place_objet("batteur_doigt",0.1f,-0.12f);
			KidECook_globales.melange=1;
			break;
		case Constants.APPLYSPATULE:
			// only the worktop spatula works: the whisk and the hob spatula return while
			// spatule_plaques is 1
			KidECook_globales.spatule_plaques=1;
			KidECook_globales.spatule_desserte=0;
			KidECook_globales.batteur=0;
			KidECook_globales.nb_move=0;
			KidECook_tools.Place_objet("spatule_doigt",0f,-0.33f);
			KidECook_globales.melange=1;
			break;
		case Constants.PLATEAPPLYSPATULE:
			// only the hob spatula works: the whisk and the worktop spatula return while
			// spatule_desserte is 1
			KidECook_globales.spatule_desserte=1;
			KidECook_globales.spatule_plaques=0;
			KidECook_globales.batteur=0;
			KidECook_globales.nb_move=0;
			// A value of 0 waits for fraises to clear and a negative value for tablette; a
			// positive value leaves both at 0 and counts stirs.
			KidECook_globales.fraises=(val==0) ? 1 : 0;
			KidECook_globales.tablette=(val<0) ? 1 : 0;
			KidECook_tools.Place_objet("spatule_plaque_doigt",0f,-0.3f);
			KidECook_globales.melange=1;
			break;
		case Constants.WAITCUISSON:
			// temp restarts at 0, and Fini adds each frame's deltaTime to it.
			KidECook_globales.temp=0;
			KidECook_tools.allume("particles_fumee_poele");
			KidECook_tools.Play_sfx("sfx_cook_pan");
			break;
		case Constants.WAITBAKING:
		case Constants.WAITBAKINGTARTE:
			KidECook_globales.temp=0;
			KidECook_tools.allume("particles_fumee");
			KidECook_tools.Play_sfx("sfx_cook_oven");
			break;
		case Constants.SHOWBOWL:
			KidECook_tools.allume("saladier");
			break;
		}
	}

	bool Fini(long code,long val)
	{
		string saladier;
		int couleur;
		bool casserole;

		if(Versement(code,out saladier,out couleur)!=null)
			return verse*10>=val;
		saladier=Saladier_etape(code,out casserole);
		// Waits for the bowl structure's commande to reach 17; Sort sets it back to 0.
		if(saladier!=null)
			return KidECook_globales.str[Str_saladier(saladier)].commande==17;
		if(Fruit(code)!=null)
			return Coupe(code,val);
		switch(code)
		{
		case Constants.GETCASEROLE:
		case Constants.GETPOELE:
			// a drop beside the hob ends the drag with id_voulu -10: the step waits again
			if(KidECook_globales.id_voulu==-10 && KidECook_globales.str[KidECook_globales.str_plaques].commande!=4)
				KidECook_globales.id_voulu=Id_ustensile(code);
			return KidECook_globales.str[KidECook_globales.str_plaques].commande==4;
		case Constants.GETMOULE:
			// The mould step ends when its handler sets commande_script to -1. A missed drop
			// leaves id_voulu at -10, and utensil 27 is asked for again.
			if(KidECook_globales.id_voulu==-10 && KidECook_globales.commande_script!=-1)
				KidECook_globales.id_voulu=27;
			return KidECook_globales.commande_script==-1;
		case Constants.GETMOULETARTE:
		case Constants.PDTGETTARTE:
			// The tart dish steps end at phase 1. A missed drop asks for 25 again.
			if(KidECook_globales.id_voulu==-10 && KidECook_globales.phase<1)
				KidECook_globales.id_voulu=25;
			return KidECook_globales.phase>=1;
		case Constants.APPLYROULEAU:
			// the rolling pin only follows the finger while move is 1; an early release ends the
			// drag with id_voulu -10 and the pin is taken again
			if(KidECook_globales.id_voulu==-10)
			{
				KidECook_globales.id_voulu=24;
				KidECook_globales.move=0;
			}
			// move 1 lets the pin follow the finger while it is held. The step ends only when
			// id_voulu reaches -16.
			if(GameObject.Find("rouleau").GetComponent<KidECook_collision_ustensiles>().mypick==1)
				KidECook_globales.move=1;
			return KidECook_globales.id_voulu==-16;
		case Constants.SWITCHPLATEON:
			return KidECook_globales.state_bouton_plaques==1;
		case Constants.SWITCHPLATEOFF:
			return KidECook_globales.state_bouton_plaques==0;
		case Constants.SWITCHOVENON:
			return KidECook_globales.state_bouton_four==1;
		case Constants.GETVANILLIA:
		case Constants.GETCHOCOLAT:
			// Vanilla and chocolate also need the hand to be empty; oil only needs phase 1.
			return KidECook_globales.phase==1 && KidECook_globales.objet_saisi==0;
		case Constants.GETOIL:
			return KidECook_globales.phase>=1;
		case Constants.SETGESTUREEGGSELECTY:
			return KidECook_globales.str[KidECook_globales.str_jaune].commande==18;
		case Constants.SETGESTUREEGGSELECTW:
			return KidECook_globales.str[KidECook_globales.str_blanc].commande==19;
		case Constants.KEEPCREPES:
			// the next pancake comes into the pan
			if(KidECook_globales.str[KidECook_globales.id].commande==1)
			{
				// Cleared at once, so each signal brings exactly one pancake: crepe0, then crepe1
				// and so on, each placed at the pan.
				KidECook_globales.str[KidECook_globales.id].commande=0;
				crepe++;
				KidECook_globales.str[KidECook_globales.id].obj=GameObject.Find("crepe"+crepe);
				KidECook_tools.Place_objet("crepe"+crepe,-0.27f,-0.65f);
			}
			return KidECook_globales.speciales==0;
		case Constants.PLACEFRUITS:
			return KidECook_globales.nb_rondelles_in_plate==val;
		case Constants.OVENPUTFLAN:
		case Constants.OVENPUTTARTE:
			// While the oven is open, the mould or tart structure is made pickable on every frame.
			if(KidECook_globales.state_four==1)
				KidECook_globales.str[(code==Constants.OVENPUTFLAN) ? KidECook_globales.str_moule : KidECook_globales.str_tarte].flag_pick=1;
			return KidECook_globales.commande_script==-1;
		case Constants.TAKEEGG:
			return KidECook_globales.commande_script==-1;
		case Constants.SETGESTUREEGG:
			// Both halves must be done: the yolk structure at 18 and the white at 19.
			return KidECook_globales.str[KidECook_globales.str_jaune].commande==18 && KidECook_globales.str[KidECook_globales.str_blanc].commande==19;
		case Constants.PLATEAPPLYSPATULE:
			if(val==0)
				return KidECook_globales.fraises==0;
			if(val<0)
				return KidECook_globales.tablette==0;
			// The comparison is strictly greater: a value of 20 needs 21 moves, and the mixer's 50
			// needs 51.
			return KidECook_globales.nb_move>val;
		case Constants.APPLYMIXER:
		case Constants.APPLYSPATULE:
			return KidECook_globales.nb_move>val;
		case Constants.WAITCUISSON:
		case Constants.WAITBAKING:
		case Constants.WAITBAKINGTARTE:
			KidECook_globales.temp+=Time.deltaTime;
			// Accumulates game time, so a value of 3 waits three seconds whatever the frame rate.
			return KidECook_globales.temp>=val;
		}
		// Codes with no wait, such as SHOWBOWL, SHOWPLATE, PUTBOULE or the KEEP steps, count as
		// done on the frame they enter.
		return true;
	}

	void Sort(long code)
	{
		GameObject obj;
		string saladier;
		int couleur;
		bool casserole;

		// Runs before any per-step cleanup. Nothing is wanted any more, id_voulu goes to -10, and
		// everything is blocked until the next Entre unlocks what its step needs.
		KidECook_globales.type_objet=0;
		KidECook_globales.id_voulu=-10;
		KidECook_tools.Bloque_tout();
		if(Versement(code,out saladier,out couleur)!=null)
		{
			// the held ingredient is put back, the jug emptied, the measure kept in its bowl
			obj=GameObject.Find("pick");
			obj.transform.localRotation=Quaternion.Euler(0f,0f,0f);
			KidECook_tools.Place_objet("pick",2.0f,2.0f);
			KidECook_collision_ingredients.mypick=-1;
			KidECook_globales.objet_saisi=0;
			KidECook_globales.obj_saisi=null;
			KidECook_globales.relache=0;
			KidECook_globales.rotate=Vector3.zero;
			KidECook_tools.Kill_particules();
			KidECook_tools.eteind("verre_doseur");
			obj=GameObject.Find("doseur_milieu");
			obj.transform.localPosition=doseur_pos;
			obj.transform.localScale=doseur_scale;
			// Salt has no bowl, so nothing is kept after it.
			if(saladier!=null)
				Garde(saladier);
			return;
		}
		saladier=Saladier_etape(code,out casserole);
		if(saladier!=null)
		{
			// the bowl is poured: into the pan, the mould, the worktop bowl or the glass bowl
			int s=Str_saladier(saladier);
			// Reset so a later step with the same bowl, such as tarte_fraise's second sugar pour,
			// waits for a fresh 17. Rend then hides the bowl and frees its shelf slot.
			KidECook_globales.str[s].commande=0;
			KidECook_globales.str[s].flag_pick=0;
			Rend(saladier);
			// Pancake batter shows in the frying pan. Any other pan pour shows the pan's contents
			// and updates their level.
			if(code==Constants.PLATEPUTKEPTPATECREPE)
				KidECook_tools.allume("crepe_poele");
			else if(casserole)
			{
				KidECook_tools.allume("casserole_contenu_top");
				KidECook_tools.Update_niveau_casserole();
			}
			if(code==Constants.PDTPUTKEPTCARAMEL)
			{
				KidECook_tools.allume("contenu_moule_marron");
				KidECook_tools.Place_objet("contenu_moule_marron",0f,-0.5f);
			}
			if(code==Constants.PDTPUTKEPTMILK)
				KidECook_tools.liquide_saladier_on();
			if(code==Constants.PLATEPUTKEPTORANGES)
			{
				KidECook_tools.Place_objet("fraise_casserole1",-0.165f,-0.485f);
				KidECook_tools.allume("fraise_casserole1");
			}
			return;
		}
		if(Fruit(code)!=null)
		{
			// what is left of the fruit (the pineapple's crown) goes
			KidECook_tools.clear_ingredients();
			// These counts place later slices: Tranche numbers strawberry slices by
			// nb_fraises_coupe and apple slices by nb_pommes, both raised only after a whole fruit
			// is cut.
			if(code==Constants.CUTFRAISE)
				KidECook_globales.nb_fraises_coupe++;
			if(code==Constants.CUTPOMME)
				nb_pommes++;
			return;
		}
		switch(code)
		{
		case Constants.GETCASEROLE:
		case Constants.GETPOELE:
			KidECook_globales.str[KidECook_globales.str_plaques].commande=0;
			break;
		case Constants.GETMOULETARTE:
			KidECook_globales.str[KidECook_globales.str_tarte].flag_pick=0;
			break;
		case Constants.SWITCHPLATEON:
		case Constants.SWITCHPLATEOFF:
			KidECook_globales.flag_bouton_plaque=0;
			break;
		case Constants.SWITCHOVENON:
			KidECook_globales.flag_bouton_four=0;
			break;
		case Constants.PLACEFRUITS:
			KidECook_globales.test_rondelles=0;
			break;
		case Constants.OVENPUTFLAN:
			KidECook_globales.str[KidECook_globales.str_moule].flag_pick=0;
			break;
		case Constants.OVENPUTTARTE:
			KidECook_globales.str[KidECook_globales.str_tarte].flag_pick=0;
			break;
		case Constants.APPLYROULEAU:
			KidECook_globales.move=0;
			break;
		case Constants.KEEPTARTEPATE:
			// the rolled dough in its tart dish waits on the shelf for the oven
			KidECook_tools.eteind("pate0");
			KidECook_tools.Place_objet("plattarte_doigt",4.0f,4.0f);
			Garde("saladier_tarte");
			// str_tarte now points at the kept tart bowl, which OVENPUTTARTE later makes pickable
			// once the oven is open.
			KidECook_globales.str[KidECook_globales.str_tarte].obj=GameObject.Find("saladier_tarte");
			break;
		case Constants.PDTGETTARTE:
			// the baked tart comes out of the oven onto its dish
			KidECook_tools.Place_objet("saladier_tarte",0f,-0.5f);
			break;
		case Constants.KEEPISLAND:
			// the whisked whites wait in their bowl
			KidECook_tools.liquide_saladier_off();
			KidECook_tools.eteind("saladier");
			KidECook_tools.clear_oeufs();
			Garde("saladier_ile");
			break;
		case Constants.KEEPCREME:
			// the cream leaves the pan for its bowl
			KidECook_tools.eteind("casserole_contenu_top");
			Garde("saladier_creme");
			break;
		case Constants.SETGESTUREEGGSELECTW:
			KidECook_tools.Make_blanc_oeuf();
			KidECook_tools.Place_objet("demi_jaune",4.0f,4.0f);
			KidECook_tools.Place_objet("demi_blanc",4.0f,4.0f);
			KidECook_globales.blanc_oeuf=0;
			break;
		case Constants.SETGESTUREEGGSELECTY:
			KidECook_tools.Make_jaune_oeuf();
			KidECook_tools.Place_objet("demi_jaune",4.0f,4.0f);
			KidECook_tools.Place_objet("demi_blanc",4.0f,4.0f);
			KidECook_globales.jaune_oeuf=0;
			break;
		case Constants.SETGESTUREEGG:
			KidECook_tools.Make_jaune_oeuf();
			KidECook_tools.Make_blanc_oeuf();
			KidECook_tools.Place_objet("demi_jaune",4.0f,4.0f);
			KidECook_tools.Place_objet("demi_blanc",4.0f,4.0f);
			KidECook_globales.jaune_oeuf=0;
			KidECook_globales.blanc_oeuf=0;
			break;
		case Constants.APPLYMIXER:
			KidECook_globales.melange=0;
			KidECook_globales.batteur=0;
			// The finger hint is parked at 4, 4, as the other hints are when their step ends.
			KidECook_tools.Place_objet("batteur_doigt",4.0f,4.0f);
			break;
		case Constants.PLATEAPPLYSPATULE:
			KidECook_globales.melange=0;
			KidECook_globales.spatule_desserte=0;
			KidECook_tools.Place_objet("spatule_plaque_doigt",4.0f,4.0f);
			break;
		case Constants.APPLYSPATULE:
			KidECook_globales.melange=0;
			KidECook_globales.spatule_plaques=0;
			KidECook_tools.Place_objet("spatule_doigt",4.0f,4.0f);
			break;
		case Constants.KEEPCHOCOLAT:
			// the melted chocolate leaves the pan for its bowl
			KidECook_tools.eteind("casserole_contenu_top");
			KidECook_tools.eteind("chocolat_casserole1");
			Garde("saladier_chocolat");
			break;
		case Constants.KEEPBUTTER:
		case Constants.KEEPPOMMES:
			// the slices leave the glass bowl for their bowl
			KidECook_tools.Kill_rondelles();
			KidECook_tools.eteind("confiture");
			Garde((code==Constants.KEEPBUTTER) ? "saladier_beurre" : "saladier_pommes");
			break;
		case Constants.WAITCUISSON:
			KidECook_tools.eteind("particles_fumee_poele");
			break;
		case Constants.WAITBAKING:
		case Constants.WAITBAKINGTARTE:
			KidECook_tools.eteind("particles_fumee");
			break;
		case Constants.KEEPORANGES:
			// the strawberries leave the glass bowl for their bowl
			KidECook_tools.Kill_rondelles();
			KidECook_tools.eteind("confiture");
			Garde("saladier_fraises");
			break;
		case Constants.KEEPCARAMELS:
			// the caramel leaves the pan for its bowl
			KidECook_tools.eteind("casserole_contenu_top");
			Garde("saladier_caramel");
			break;
		case Constants.KEEPYELLOWEGGS:
		case Constants.KEEPPATEACREPE:
			// what the worktop bowl holds goes into its own bowl
			KidECook_tools.liquide_saladier_off();
			KidECook_tools.eteind("saladier");
			KidECook_tools.clear_oeufs();
			Garde((code==Constants.KEEPYELLOWEGGS) ? "saladier_jaunes" : "saladier_patecrepe");
			break;
		case Constants.KEEPCREPES:
			KidECook_tools.eteind("crepe_poele");
			break;
		case Constants.KEEPFLANMOULE:
		case Constants.KEEPSEMOULECAKE:
		case Constants.KEEPCHOCOMOULE:
			// the cream is poured into the mould, which waits on the shelf for the oven
			saladier=(code==Constants.KEEPCHOCOMOULE) ? "saladier_moule_marron" : "saladier_moule";
			KidECook_tools.eteind("casserole_contenu_top");
			KidECook_tools.liquide_saladier_off();
			KidECook_tools.eteind("saladier");
			KidECook_tools.eteind("contenu_moule_marron");
			KidECook_tools.clear_oeufs();
			KidECook_tools.Place_objet("moule_doigt",4.0f,4.0f);
			Garde(saladier);
			// str_moule now points at the kept mould bowl, so OVENPUTFLAN acts on the right one,
			// the brown mould for the chocolate cake.
			KidECook_globales.str[KidECook_globales.str_moule].obj=GameObject.Find(saladier);
			break;
		}
	}

	// The fruit is brought to the worktop, then each knife stroke down across the dotted line
	// cuts a piece into a slice laid in the tray; after the last one the knife is put away.
	bool Coupe(long code,long val)
	{
		// Phase 1 means the fruit is on the worktop. Only then is the knife (19) asked for, with
		// y_couteau set to 10 as the previous height.
		if(coupe==0)
		{
			if(KidECook_globales.phase<1) return false;
			coupe=1;
			KidECook_globales.type_objet=Constants.USTENSILE;
			KidECook_globales.id_voulu=19;
			KidECook_globales.lock_plaques=0;
			y_couteau=10f;
			return false;
		}
		// the knife's handler moves the text on and back as it is taken and put down
		if(KidECook_globales.index_textes_script!=ligne+1)
		{
			KidECook_globales.index_textes_script=ligne+1;
			KidECook_tools.Update_textes_script();
		}
		// After the last cut, the step ends once range_couteau is back to 0.
		if(nb_coupes==val)
			return KidECook_globales.range_couteau==0;
		// A dropped knife is asked for again.
		if(KidECook_globales.id_voulu==-10)
			KidECook_globales.id_voulu=19;
		if(GameObject.Find("couteau").GetComponent<KidECook_collision_ustensiles>().mypick==-1) return false;

		Transform couteau=GameObject.Find("couteau_doigt").transform;
		Vector3 pos=couteau.localPosition;
		// During a stroke, the knife slides down by VITESSE_COUTEAU each frame for
		// COMPTEUR_COUTEAU frames, and then one slice is made. range_couteau is set after the last
		// one.
		if(KidECook_globales.tranche_coupe==1)
		{
			pos.y-=Constants.VITESSE_COUTEAU;
			couteau.localPosition=pos;
			compteur--;
			if(compteur>0) return false;
			KidECook_globales.tranche_coupe=0;
			Tranche(Fruit(code));
			nb_coupes++;
			if(nb_coupes==val)
				KidECook_globales.range_couteau=1;
			return false;
		}
		// A stroke starts only when the knife crosses the dotted line downwards between two
		// frames, for example from 0.1 to -0.05 with the line at 0. Holding it below the line
		// starts nothing more.
		float y_pointille=GameObject.Find("pointille").transform.localPosition.y;
		if(y_couteau>y_pointille && pos.y<=y_pointille)
		{
			KidECook_globales.tranche_coupe=1;
			compteur=Constants.COMPTEUR_COUTEAU;
			KidECook_tools.Play_sfx("sfx_knife");
		}
		y_couteau=pos.y;
		return false;
	}

	// the next piece becomes a slice in its slot of the tray: one table per fruit for the fruit
	// salad; otherwise four slots an apple, four for the butter, five a strawberry (the first one,
	// the stalk, off screen)
	void Tranche(string fruit)
	{
		float[] places=KidECook_tools.posrondelles;
		// The strawberry slot is strawberry*5 + cut. The third cut (nb_coupes 2) of the third
		// strawberry (nb_fraises_coupe 2) is rondelle12, at places[24] and places[25].
		int n=KidECook_globales.nb_fraises_coupe*5+nb_coupes;
		if(fruit=="pomme")
		{
			places=KidECook_tools.posrondelles_pommes;
			// Apples use four slots each, so the second apple's third cut gives 1*4+2 = 6.
			n=nb_pommes*4+nb_coupes;
		}
		if(fruit=="beurre")
		{
			places=KidECook_tools.posrondelles_beurre;
			n=nb_coupes;
		}
		string nom="rondelle"+n;
		// In the fruit salad, each fruit has its own table indexed by cut only, and the name
		// carries the fruit. The second strawberry's third cut is rondelle_fraise22.
		if(KidECook_globales.nr_script==6)
		{
			n=nb_coupes;
			switch(fruit)
			{
			case "ananas": places=KidECook_tools.posrondelles_salade_ananas; break;
			case "banane": places=KidECook_tools.posrondelles_salade_banane; break;
			case "pomme": places=KidECook_tools.posrondelles_salade_pomme; break;
			case "kiwi": places=KidECook_tools.posrondelles_salade_kiwi; break;
			default:
				fruit="fraise"+(KidECook_globales.nb_fraises_coupe+1);
				places=(KidECook_globales.nb_fraises_coupe==0) ? KidECook_tools.posrondelles_salade_fraise1 : (KidECook_globales.nb_fraises_coupe==1) ? KidECook_tools.posrondelles_salade_fraise2 : KidECook_tools.posrondelles_salade_fraise3;
				break;
			}
			nom="rondelle_"+fruit+n;
		}
		// The Nth cut moves piece ingredientN, renamed to its slice name. vec_depart records the
		// slot it was laid in.
		GameObject piece=GameObject.Find("ingredient"+nb_coupes);
		piece.name=nom;
		Vector3 pos=piece.transform.localPosition;
		pos.x=places[n*2];
		pos.y=places[n*2+1];
		piece.transform.localPosition=pos;
		piece.GetComponent<KidECook_test_rondelles>().vec_depart=pos;
	}

	// puts a bowl on a free shelf slot
	void Garde(string nom)
	{
		// The free slot comes from cherche_place_saladier, and possaladiers holds x, y pairs, so
		// slot 2 is at entries 4 and 5. The name is recorded for Rend.
		int place=KidECook_tools.cherche_place_saladier();
		gardes[place]=nom;
		KidECook_tools.Place_objet(nom,KidECook_tools.possaladiers[place*2],KidECook_tools.possaladiers[place*2+1]);
		KidECook_tools.allume(nom);
	}

	// hides a poured bowl and frees its slot
	void Rend(string nom)
	{
		GameObject obj=GameObject.Find(nom);
		KidECook_Helper.SetVisible(obj,false);
		obj.transform.localScale=new Vector3(1f,1f,1f);
		// Every slot recorded under this name is freed, not only the first one found.
		for(int i=0;i<gardes.Length;i++)
		{
			if(gardes[i]==nom)
			{
				gardes[i]=null;
				KidECook_tools.free_place_saladier(i);
			}
		}
	}

	// moves what the handlers left in str[]: pour particles fall into the jug
	void Execute_strs()
	{
		// Walks the linked list from premiere through apres, skipping entries marked deleted.
		int index=KidECook_globales.premiere;
		while(index>=0)
		{
			if(KidECook_globales.str[index].del==0 && KidECook_globales.str[index].commande==30)
			{
				GameObject obj=KidECook_globales.str[index].obj;
				Vector3 pos=obj.transform.position;
				pos.y-=KidECook_globales.str[index].vitesse;
				obj.transform.position=pos;
				// A falling particle lives until it is 0.3 below its start. Its arrival raises
				// flag_niveau and verse, which Fini counts.
				if(pos.y<KidECook_globales.str[index].y_depart-0.3f)
				{
					Destroy(obj);
					KidECook_tools.del_str(index);
					KidECook_globales.nb_particules--;
					KidECook_globales.flag_niveau=1;
					verse++;
				}
			}
			// a stirring bubble rises, then bursts
			if(KidECook_globales.str[index].del==0 && KidECook_globales.str[index].commande==31)
			{
				GameObject obj=KidECook_globales.str[index].obj;
				Vector3 pos=obj.transform.position;
				pos.y+=KidECook_globales.str[index].vitesse;
				obj.transform.position=pos;
				// cpt1 holds the bubble's remaining frames.
				KidECook_globales.str[index].cpt1--;
				if(KidECook_globales.str[index].cpt1<=0)
				{
					Destroy(obj);
					KidECook_tools.del_str(index);
					KidECook_globales.nb_particules--;
				}
			}
			index=KidECook_globales.str[index].apres;
		}
	}

	// The sources KidECook_brasd made in Title went with that scene.
	void Init_sons()
	{
		// Two sources are added on this object, music first, and stored in the globals.
		KidECook_globales.audio_Musique=gameObject.AddComponent<AudioSource>();
		KidECook_globales.audio_Sfx=gameObject.AddComponent<AudioSource>();

		KidECook_globales.musiques=new Object[1];
		KidECook_globales.musiques[0]=seldenixUtils.LoadResource<AudioClip>("MUSIC/cachecache_theme");
		// Loaded in noms_sfx order, so a clip's index in sfxs matches its place in that list.
		KidECook_globales.sfxs=new Object[noms_sfx.Length];
		for(int i=0;i<noms_sfx.Length;i++)
		{
			KidECook_globales.sfxs[i]=seldenixUtils.LoadResource<AudioClip>("SFX/"+noms_sfx[i]);
		}
		// 0 is music on (KidECook_icone_musique_kook)
		if(KidECook_globales.musique_on_off==0)
		{
			KidECook_tools.Play_musique(0);
		}
	}
}
