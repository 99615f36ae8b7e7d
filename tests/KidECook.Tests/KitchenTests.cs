/*
 * Plays the kitchen scene, cuisine, through the Play host's commands: tap, drag one object onto
 * another, down, move and up for a held finger, and frames. Each test then checks the printed
 * lines and the static state in KidECook_globales and KidECook_tools. The chooser tests cover the
 * saved language and ticks, the tabs, arrows, OK, the logo and quitting. The other tests cook
 * parts of recipes step by step, the flan from the shared flan_debut list, with helpers for an
 * egg, a knife cut, the whisk and the butter. Tab onglet N chooses recipe N - 1, so onglet8 gives
 * 7 and onglet16 gives 15. Trait moves the held finger for a single frame, which keeps long runs
 * of strokes quick.
 */
using System.Collections.Generic;
using MyProject.Common;
using UnityEngine;
using Xunit;

namespace KidECook.Tests
{
	/// <summary>The kitchen, "cuisine": its start, the recipe chooser, the home logo, quitting a recipe.</summary>
	public class KitchenTests
	{
		[Fact]
		public void StartShowsRecipeZeroInTheSavedLanguageWithTheSavedTicks()
		{
			Play p = new Play("cuisine");
			// Recipe 0's title and the theme music are printed on start, before any command.
			Play.Has(p.Game.Lines, "text textetitre: Strawberry carpaccio");
			Play.Has(p.Game.Lines, "sound cachecache_theme");
			Assert.Same(GameObject.Find("Camera").GetComponent<Camera>(), KidECook_globales.m_ViewCamera);
			// The language and ticks are saved before Restart, which reloads the scene so its
			// start reads them.
			PlayerPrefs.SetString("mylanguage_kook", "French");
			PlayerPrefs.SetInt("flags_recettes_00", 0);
			PlayerPrefs.SetInt("flags_recettes_17", 1);
			p.Restart("cuisine");
			Play.Has(p.Game.Lines, "text textetitre: Carpaccio de fraises");
			// The saved key flags_recettes_17 comes back as flags_recettes[7, 1] and ticks tab
			// onglet8, recipe 7; flags_recettes_00 is saved as 0.
			Assert.Equal(1, KidECook_tools.flags_recettes[7, 1]);
			Assert.True(seldenixUtils.FindInChildren(GameObject.Find("onglet8"), "coche", false).GetComponent<Renderer>().enabled);
		}

		[Fact]
		public void TabShowsItsRecipe()
		{
			Play p = new Play("cuisine");
			// onglet8 selects recipe 7, the flan, and sets the script number to 7 as well.
			var lines = p.Do("tap onglet8");
			Play.Has(lines, "sound sfx_nav");
			Play.Has(lines, "text textetitre: Flan");
			Play.Has(lines, "text texteingredient3: 6 eggs");
			Play.Has(lines, "sprite plat flan");
			Assert.Equal(7, KidECook_globales.selection);
			Assert.Equal(7, KidECook_globales.nr_script);
		}

		[Fact]
		public void ArrowsStayWithinTheSixteenRecipes()
		{
			Play p = new Play("cuisine");
			// At recipe 0 the left arrow does nothing, not even its sound; the right arrow does
			// the same at recipe 15.
			Play.Lacks(p.Do("tap fleche_gauche"), "sound");
			Assert.Equal(0, KidECook_globales.selection);
			p.Do("tap onglet16");
			Play.Lacks(p.Do("tap fleche_droite"), "sound");
			Assert.Equal(15, KidECook_globales.selection);
			var lines = p.Do("tap fleche_gauche");
			Play.Has(lines, "text textetitre: Chocolate cake");
			Assert.Equal(14, KidECook_globales.selection);
		}

		[Fact]
		public void OkHidesTheChooserAndStartsTheRecipe()
		{
			Play p = new Play("cuisine");
			p.Do("tap onglet8");
			var lines = p.Do("tap ok");
			Play.Has(lines, "sound sfx_play");
			Play.Has(lines, "hide master_recettes");
			Play.Has(lines, "text Textscript1: Put the saucepan on the hob.");
			// Starting the recipe sets page1 to 0 and fl_script to 1; quitting puts them back to 1
			// and 0.
			Assert.Equal(0, KidECook_globales.page1);
			Assert.Equal(7, KidECook_globales.nr_script);
			Assert.Equal(1, KidECook_globales.fl_script);
		}

		[Fact]
		public void LogoGoesBackToTitleOnlyFromTheChooser()
		{
			Play p = new Play("cuisine");
			p.Do("tap ok");
			// Once a recipe has started, the logo loads no scene; only from the chooser does it go
			// to Title.
			Play.Lacks(p.Do("tap logo"), "scene");
			p.Restart("cuisine");
			var lines = p.Do("tap logo");
			Play.Has(lines, "sound click1");
			Play.Has(lines, "scene Title");
		}

		[Fact]
		public void QuitAsksThenBringsTheChooserBack()
		{
			Play p = new Play("cuisine");
			p.Do("tap onglet8");
			p.Do("tap ok");
			// The quit bubble moves on screen to y 0.471, and non moves it off again to y 1.86
			// with the recipe still running.
			Play.Has(p.Do("tap quitter"), "move bullequitterbulle 0.539 0.471");
			Play.Has(p.Do("tap non"), "move bullequitterbulle 0.539 1.86");
			Assert.Equal(1, KidECook_globales.fl_script);
			p.Do("tap quitter");
			// oui returns to the chooser, shows a BACK interstitial and resets page1 and
			// fl_script.
			var lines = p.Do("tap oui");
			Play.Has(lines, "sound sfx_retour");
			Play.Has(lines, "ads interstitial BACK");
			Play.Has(lines, "show master_recettes");
			Assert.Equal(1, KidECook_globales.page1);
			Assert.Equal(0, KidECook_globales.fl_script);
		}
	
		// the flan, as typed on the host, up to the whisk
		static readonly string[] flan_debut = {
			"tap onglet8", "tap ok",
			"tap tirette_plaques", "drag casserole collision_plaque", "tap bouton_plaques",
			"tap tirette_placard", "drag sucre collision_desserte", "drag saladier_sucre collision_plaque",
			"tap tirette_frigo", "drag eau collision_desserte", "drag saladier_eau collision_plaque",
			"tap tirette_placard", "drag vanille collision_plaque", "frames 200",
			"tap bouton_plaques", "tap tirette_plaques", "drag moule collision_desserte",
			"drag saladier_caramel collision_desserte",
		};

		/// <summary>
		/// One egg: out of the fridge onto the worktop, then both halves tapped; steps that take
		/// only the yolk or only the white need just one of the taps.
		/// </summary>
		static void Oeuf(Play p)
		{
			p.Do("tap tirette_frigo");
			p.Do("drag oeuf collision_desserte");
			p.Do("tap demi_jaune");
			p.Do("tap demi_blanc");
		}

		[Fact]
		public void FlanIsCookedToTheDishAndItsTickIsSaved()
		{
			Play p = new Play("cuisine");
			List<string> debut = new List<string>();
			// The frames 200 in flan_debut leave the caramel time on the hob; the vanilla sound
			// shows the vanilla was taken.
			foreach (string c in flan_debut) debut.AddRange(p.Do(c));
			Play.Has(debut, "sound sfx_vanilla");
			// Six eggs, as the flan's ingredient list asks.
			for (int i = 0; i < 6; i++) Oeuf(p);
			p.Do("tap tirette_frigo");
			Play.Has(p.Do("drag lait collision_desserte"), "show saladier_lait");
			p.Do("drag saladier_lait collision_desserte");
			p.Do("down batteur_doigt");
			// 26 pairs of moves make the 52 whisk strokes.
			for (int i = 0; i < 26; i++) { p.Do("move -0.1 -0.12"); p.Do("move 0.35 -0.12"); }
			p.Do("up");
			// Before the oven is opened, the mould dropped on it is refused with no step text;
			// after tirette_four it goes in, and 200 frames bake it.
			Play.Has(p.Do("tap marchearretfour"), "text Textscript1: Open the oven and put the mould in.");
			Play.Lacks(p.Do("drag saladier_moule collision_plaque"), "text");
			p.Do("tap tirette_four");
			var lines = p.Do("drag saladier_moule collision_plaque");
			lines.AddRange(p.Do("frames 200"));
			Play.Has(lines, "sprite plat_fini flan");
			Play.Has(lines, "sound sfx_win");
			Assert.True(KidECook_init.s_bNextOn);
			// Finishing recipe 7 saves its tick under flags_recettes_17, the key read back on the
			// next start.
			Assert.Equal(1, PlayerPrefs.GetInt("flags_recettes_17"));
			lines = p.Do("tap next");
			// next shows a GAME_OVER interstitial and moves the script number on to 8, the
			// following recipe.
			Play.Has(lines, "ads interstitial GAME_OVER");
			Assert.Equal(8, KidECook_globales.nr_script);
			p.Restart("cuisine");
			Assert.True(seldenixUtils.FindInChildren(GameObject.Find("onglet8"), "coche", false).GetComponent<Renderer>().enabled);
		}

		[Fact]
		public void PourIsRefusedForAWrongIngredientAndEndsAtTheMark()
		{
			Play p = new Play("cuisine");
			// The first five flan commands end with the hob on and the saucepan waiting for sugar.
			for (int i = 0; i < 5; i++) p.Do(flan_debut[i]);
			p.Do("tap tirette_frigo");
			// Milk is the wrong ingredient here: it plays the locked sound and the step stays at
			// GETSUGAR.
			Play.Has(p.Do("drag lait collision_desserte"), "sound sfx_locked");
			Assert.Equal(Constants.GETSUGAR, KidECook_globales.commande_script);
			p.Do("tap tirette_placard");
			var lines = p.Do("drag sucre collision_desserte");
			Play.Has(lines, "text Textscript1: Put the sugar in the saucepan.");
			Play.Has(lines, "show saladier_sucre");
		}

		[Fact]
		public void UtensilDroppedBesideTheHobWaitsForAnotherTry()
		{
			Play p = new Play("cuisine");
			p.Do("tap onglet8");
			p.Do("tap ok");
			p.Do("tap tirette_plaques");
			// Dropped on the ok button instead of the hob, the saucepan gives no step text, and
			// the same drag can be tried again.
			Play.Lacks(p.Do("drag casserole ok"), "text Textscript1");
			Play.Has(p.Do("drag casserole collision_plaque"), "text Textscript1: Switch the hob on.");
		}

		[Fact]
		public void EggNeedsTheYolkAndTheWhite()
		{
			Play p = new Play("cuisine");
			foreach (string c in flan_debut) p.Do(c);
			p.Do("tap tirette_frigo");
			p.Do("drag oeuf collision_desserte");
			// The yolk alone moves nothing on; the white then completes the egg, shows its white
			// and counts one yolk.
			Play.Lacks(p.Do("tap demi_jaune"), "text");
			Play.Has(p.Do("tap demi_blanc"), "show fond_blanc_oeuf0");
			Assert.Equal(1, KidECook_globales.index_jaune_oeuf);
		}
	
		/// <summary>
		/// Takes the fruit from the fridge to the worktop, makes n knife strokes, each a move at x
		/// 0.1 from y -0.3 down to -0.7, then lifts the finger.
		/// </summary>
		static void Coupe(Play p, string fruit, int n)
		{
			p.Do("tap tirette_frigo");
			p.Do("drag " + fruit + " collision_desserte");
			p.Do("down couteau");
			for (int i = 0; i < n; i++) { p.Do("move 0.1 -0.3"); p.Do("move 0.1 -0.7"); }
			p.Do("up");
		}

		[Fact]
		public void KnifeStrokesCutTheFruitIntoTheTray()
		{
			Play p = new Play("cuisine");
			p.Do("tap onglet7");
			p.Do("tap ok");
			p.Do("tap tirette_frigo");
			Play.Has(p.Do("drag ananas collision_desserte"), "text Textscript1: Take the knife and cut along the dotted line.");
			p.Do("tap tirette_plaques");
			p.Do("down couteau");
			// One stroke down the dotted line cuts slice 0 and moves it to 0.64, -0.88; lifting
			// the finger parks the knife at 2, 2.
			p.Do("move 0.1 -0.3");
			var lines = p.Do("move 0.1 -0.7");
			Play.Has(lines, "sound sfx_knife");
			Play.Has(lines, "move rondelle_ananas0 0.64 -0.88");
			Play.Has(p.Do("up"), "move couteau_doigt 2 2");
			p.Do("down couteau");
			for (int i = 0; i < 3; i++) { p.Do("move 0.1 -0.3"); lines = p.Do("move 0.1 -0.7"); }
			// Three more strokes make slices 1 to 3, the last at 0.721, -0.778; with four slices
			// the step passes to the banana and ingredient4 is no longer found.
			Play.Has(lines, "move rondelle_ananas3 0.721 -0.778");
			Play.Has(lines, "text Textscript1: Put the banana on the worktop.");
			Assert.Null(GameObject.Find("ingredient4"));
		}

		[Fact]
		public void SliceMissingTheGlassBowlGoesBack()
		{
			Play p = new Play("cuisine");
			p.Do("tap onglet7");
			p.Do("tap ok");
			p.Do("tap tirette_frigo");
			p.Do("drag ananas collision_desserte");
			p.Do("tap tirette_plaques");
			p.Do("down couteau");
			// Four strokes cut the pineapple, then each fruit gets the stroke count given here,
			// and the strawberries come three times.
			for (int i = 0; i < 4; i++) { p.Do("move 0.1 -0.3"); p.Do("move 0.1 -0.7"); }
			p.Do("up");
			Coupe(p, "banane", 10);
			Coupe(p, "pomme", 4);
			for (int i = 0; i < 3; i++) Coupe(p, "fraise", 5);
			Coupe(p, "kiwi", 4);
			// A slice dropped outside the glass bowl is refused with the locked sound and goes
			// back to local x -0.332; dropped on confiture it counts as the first slice in the
			// plate.
			var lines = p.Do("drag rondelle_kiwi0 logo");
			Play.Has(lines, "sound sfx_locked");
			Assert.Equal(-0.332f, GameObject.Find("rondelle_kiwi0").transform.localPosition.x, 3);
			p.Do("drag rondelle_kiwi0 confiture");
			Assert.Equal(1, KidECook_globales.nb_rondelles_in_plate);
		}

		[Fact]
		public void ChocolateGoesOnlyOnTheHobAndMeltsAsItIsStirred()
		{
			Play p = new Play("cuisine");
			foreach (string c in new[] { "tap onglet10", "tap ok", "tap tirette_plaques", "drag casserole collision_plaque", "tap bouton_plaques", "tap tirette_placard" })
				p.Do(c);
			// Chocolate may go only onto the hob, so the worktop drop is refused.
			Play.Has(p.Do("drag chocolat collision_desserte"), "sound sfx_locked");
			var lines = p.Do("drag chocolat collision_plaque");
			Play.Has(lines, "show chocolat_casserole1");
			Play.Has(lines, "text Textscript1: Stir with the spatula.");
			p.Do("down spatule_plaque_doigt");
			// 90 stirring strokes melt the tablet down to 0 and move the step on to switching the
			// hob off.
			for (int i = 0; i < 45; i++) { p.Do("move -0.25 -0.3"); p.Do("move 0.2 -0.3"); }
			Assert.Equal(0, KidECook_globales.tablette);
			Assert.Equal(Constants.SWITCHPLATEOFF, KidECook_globales.commande_script);
		}

		// one frame with the held finger at x,y: the host's move without its wait for a still scene, for long runs of strokes
		static List<string> Trait(Play p, float x, float y)
		{
			// The world point is projected through the kitchen camera to set the mouse, so x and y
			// here are world coordinates.
			Input.mousePosition = KidECook_globales.m_ViewCamera.WorldToScreenPoint(new Vector3(x, y, 0));
			return p.Do("frames 1");
		}

		// 52 whisk strokes, past the 50 a whisking step needs
		static void Fouet(Play p)
		{
			p.Do("down batteur_doigt");
			for (int i = 0; i < 26; i++) { Trait(p, -0.1f, -0.12f); Trait(p, 0.35f, -0.12f); }
			p.Do("up");
		}

		// the butter cut in four, the slices into the glass bowl
		static void Beurre(Play p)
		{
			Coupe(p, "beurre", 4);
			// rondelle0 to rondelle3 are the four butter slices Coupe has just cut.
			for (int i = 0; i < 4; i++) p.Do("drag rondelle" + i + " confiture");
		}

		[Fact]
		public void RollingPinCountsOnlyStrokesOverTheDoughAndTheBakedTartComesOutOntoItsDish()
		{
			Play p = new Play("cuisine");
			foreach (string c in new[] { "tap onglet13", "tap ok", "tap tirette_placard", "drag farine collision_desserte", "drag saladier_farine collision_desserte" })
				p.Do(c);
			Beurre(p);
			foreach (string c in new[] { "tap tirette_placard", "drag sel collision_desserte", "drag sucre collision_desserte",
				"drag saladier_sucre collision_desserte", "tap tirette_frigo", "drag eau collision_desserte" })
				p.Do(c);
			Play.Has(p.Do("drag saladier_eau collision_desserte"), "text Textscript1: Roll out the dough with the rolling pin.");
			p.Do("down rouleau");
			// Strokes at x 1, beside the dough, are not counted.
			for (int i = 0; i < 10; i++) { Trait(p, 1f, -0.4f); Trait(p, 1f, -0.6f); }
			Assert.Equal(0, KidECook_globales.nb_move);
			// 100 strokes over the dough, a lift and a new press, then 60 more: the count reaches
			// 160 across the lift, and the step is still APPLYROULEAU.
			for (int i = 0; i < 50; i++) { Trait(p, 0f, -0.4f); Trait(p, 0f, -0.6f); }
			p.Do("up");
			p.Do("down rouleau");
			for (int i = 0; i < 30; i++) { Trait(p, 0f, -0.4f); Trait(p, 0f, -0.6f); }
			Assert.Equal(160, KidECook_globales.nb_move);
			Assert.Equal(Constants.APPLYROULEAU, KidECook_globales.commande_script);
			// One more stroke and the lift finish rolling: the dough shows its fourth sprite and
			// the tart dish step follows.
			var lines = Trait(p, 0f, -0.4f);
			lines.AddRange(p.Do("up"));
			Play.Has(lines, "sprite pate0 rouleau_pate_tarte_04");
			Play.Has(lines, "text Textscript1: Put the tart dish on the worktop.");
			foreach (string c in new[] { "tap tirette_plaques", "drag plattarte collision_desserte", "tap marchearretfour", "tap tirette_four" })
				p.Do(c);
			// Putting the tart in the oven asks for the dish again for the baked tart, shows
			// plattarte and shows no smoke.
			lines = p.Do("drag saladier_tarte collision_plaque");
			Play.Has(lines, "text Textscript1: Put the tart dish on the worktop for the baked tart.");
			Play.Has(lines, "show plattarte");
			Assert.False(KidECook_tools.isvisible("particles_fumee"));
		}

		[Fact]
		public void PancakesGoToThePlateOneByOne()
		{
			Play p = new Play("cuisine");
			foreach (string c in new[] { "tap onglet9", "tap ok", "tap tirette_placard", "drag farine collision_desserte", "drag saladier_farine collision_desserte" })
				p.Do(c);
			for (int i = 0; i < 3; i++) Oeuf(p);
			foreach (string c in new[] { "tap tirette_frigo", "drag lait collision_desserte", "drag saladier_lait collision_desserte",
				"tap tirette_placard", "drag sel collision_desserte", "drag huile collision_desserte" })
				p.Do(c);
			Fouet(p);
			foreach (string c in new[] { "tap tirette_plaques", "drag poele collision_plaque", "tap bouton_plaques" })
				p.Do(c);
			var lines = p.Do("drag saladier_patecrepe collision_plaque");
			lines.AddRange(p.Do("frames 200"));
			// After 200 frames on the hob, the first pancake lies in the pan at -0.27, -0.65.
			Play.Has(lines, "move crepe0 -0.27 -0.65");
			Play.Lacks(p.Do("drag crepe0 logo"), "move crepe");
			// A pancake dropped off the plate does not move. On the plate each one stacks 0.02
			// higher, so crepe0 is at y -0.473 and crepe4 at -0.473 + 4 × 0.02 = -0.393, and the
			// next appears in the pan.
			lines = p.Do("drag crepe0 plate");
			Play.Has(lines, "move crepe0 1.058 -0.473");
			Play.Has(lines, "move crepe1 -0.27 -0.65");
			for (int i = 1; i < 4; i++) p.Do("drag crepe" + i + " plate");
			// After four pancakes the step is still KEEPCREPES; the fifth empties the pan and
			// moves on, and no sixth appears.
			Assert.Equal(Constants.KEEPCREPES, KidECook_globales.commande_script);
			lines = p.Do("drag crepe4 plate");
			Play.Has(lines, "move crepe4 1.058 -0.393");
			Play.Has(lines, "hide crepe_poele");
			Play.Has(lines, "text Textscript1: Switch the hob off.");
			Play.Lacks(lines, "move crepe5");
		}

		[Fact]
		public void WorktopSpatulaCountsStrokesAlongTheBowl()
		{
			Play p = new Play("cuisine");
			p.Do("tap onglet14");
			p.Do("tap ok");
			Beurre(p);
			for (int i = 0; i < 3; i++) Oeuf(p);
			foreach (string c in new[] { "tap tirette_placard", "drag sucre collision_desserte", "drag saladier_sucre collision_desserte" })
				p.Do(c);
			Fouet(p);
			foreach (string c in new[] { "drag saladier_beurre collision_desserte", "tap tirette_placard", "drag farine collision_desserte",
				"drag saladier_farine collision_desserte", "tap tirette_placard" })
				p.Do(c);
			Play.Has(p.Do("drag sel collision_desserte"), "text Textscript1: Stir with the spatula in the bowl.");
			p.Do("down spatule_doigt");
			// Short strokes of ±0.08 leave the count at 0, while the wide ±0.5 strokes bring the
			// step to APPLYSPATULE's end.
			for (int i = 0; i < 10; i++) { Trait(p, 0.08f, 0f); Trait(p, -0.08f, 0f); }
			Assert.Equal(0, KidECook_globales.nb_move);
			for (int i = 0; i < 10; i++) { Trait(p, -0.5f, 0f); Trait(p, 0.5f, 0f); }
			// After the stroke to x 0.5, the spatula's local position is checked at 0.26, -0.33.
			Assert.Equal(-0.33f, GameObject.Find("spatule_doigt").transform.localPosition.y, 3);
			Assert.Equal(0.26f, GameObject.Find("spatule_doigt").transform.localPosition.x, 3);
			Assert.Equal(Constants.APPLYSPATULE, KidECook_globales.commande_script);
			var lines = Trait(p, -0.5f, 0f);
			lines.AddRange(p.Do("up"));
			Play.Has(lines, "text Textscript1: Put the mould on the worktop.");
		}

		[Fact]
		public void YolkOnlyAndWhiteOnlyEggStepsTakeTheirHalfAlone()
		{
			Play p = new Play("cuisine");
			foreach (string c in new[] { "tap onglet4", "tap ok", "tap tirette_frigo", "drag oeuf collision_desserte" })
				p.Do(c);
			// Recipe 3 takes only the yolk: the white tap is ignored, and the yolk alone ends the
			// egg with no white shown.
			Play.Lacks(p.Do("tap demi_blanc"), "text");
			var lines = p.Do("tap demi_jaune");
			Play.Has(lines, "text Textscript1: Take an egg from the fridge and break it on the worktop.");
			Play.Lacks(lines, "show fond_blanc_oeuf");
			Assert.Equal(1, KidECook_globales.index_jaune_oeuf);
			p.Restart("cuisine");
			// Recipe 11 takes only the white: the yolk tap is ignored and no yolk is counted.
			foreach (string c in new[] { "tap onglet12", "tap ok", "tap tirette_frigo", "drag oeuf collision_desserte" })
				p.Do(c);
			Play.Lacks(p.Do("tap demi_jaune"), "text");
			lines = p.Do("tap demi_blanc");
			Play.Has(lines, "show fond_blanc_oeuf0");
			Play.Has(lines, "text Textscript1: Take an egg from the fridge and break it on the worktop.");
			Assert.Equal(0, KidECook_globales.index_jaune_oeuf);
		}

		[Fact]
		public void KeptBowlMovesOnlyInItsStepAndOnlyOntoTheHobOrWorktop()
		{
			Play p = new Play("cuisine");
			// The first 16 flan commands stop just before the mould is put down, with the caramel
			// bowl kept aside, which placesaladiers[0] = 1 records.
			for (int i = 0; i < 16; i++) p.Do(flan_debut[i]);
			Vector3 etagere = GameObject.Find("saladier_caramel").transform.localPosition;
			Assert.Equal(1, KidECook_tools.placesaladiers[0]);
			// Until the mould is on the worktop, the kept bowl does not move.
			Play.Lacks(p.Do("drag saladier_caramel collision_desserte"), "move saladier_caramel");
			p.Do("drag moule collision_desserte");
			// Dropped anywhere but the hob or worktop, it returns to where it was kept with no
			// step text, and the step stays PDTPUTKEPTCARAMEL.
			var lines = p.Do("drag saladier_caramel logo");
			Play.Lacks(lines, "text");
			Assert.Equal(etagere, GameObject.Find("saladier_caramel").transform.localPosition);
			Assert.Equal(Constants.PDTPUTKEPTCARAMEL, KidECook_globales.commande_script);
			// On the worktop it is poured into the mould: the bowl hides, the mould shows brown
			// content, the egg step follows and its place is cleared to -1.
			lines = p.Do("drag saladier_caramel collision_desserte");
			Play.Has(lines, "hide saladier_caramel");
			Play.Has(lines, "show contenu_moule_marron");
			Play.Has(lines, "text Textscript1: Take an egg from the fridge and break it on the worktop.");
			Assert.Equal(-1, KidECook_tools.placesaladiers[0]);
		}
}
}
