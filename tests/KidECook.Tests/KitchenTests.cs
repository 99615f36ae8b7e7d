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
			Play.Has(p.Game.Lines, "text textetitre: Strawberry carpaccio");
			Play.Has(p.Game.Lines, "sound cachecache_theme");
			Assert.Same(GameObject.Find("Camera").GetComponent<Camera>(), KidECook_globales.m_ViewCamera);
			PlayerPrefs.SetString("mylanguage_kook", "French");
			PlayerPrefs.SetInt("flags_recettes_00", 0);
			PlayerPrefs.SetInt("flags_recettes_17", 1);
			p.Restart("cuisine");
			Play.Has(p.Game.Lines, "text textetitre: Carpaccio de fraises");
			Assert.Equal(1, KidECook_tools.flags_recettes[7, 1]);
			Assert.True(seldenixUtils.FindInChildren(GameObject.Find("onglet8"), "coche", false).GetComponent<Renderer>().enabled);
		}

		[Fact]
		public void TabShowsItsRecipe()
		{
			Play p = new Play("cuisine");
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
			Assert.Equal(0, KidECook_globales.page1);
			Assert.Equal(7, KidECook_globales.nr_script);
			Assert.Equal(1, KidECook_globales.fl_script);
		}

		[Fact]
		public void LogoGoesBackToTitleOnlyFromTheChooser()
		{
			Play p = new Play("cuisine");
			p.Do("tap ok");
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
			Play.Has(p.Do("tap quitter"), "move bullequitterbulle 0.539 0.471");
			Play.Has(p.Do("tap non"), "move bullequitterbulle 0.539 1.86");
			Assert.Equal(1, KidECook_globales.fl_script);
			p.Do("tap quitter");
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
			"tap tirette_frigo", "drag eau collision_desserte", "drag saladier_eau collision_plaque", "frames 200",
			"tap bouton_plaques", "tap tirette_plaques", "drag moule collision_desserte",
			"drag saladier_caramel collision_desserte",
		};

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
			foreach (string c in flan_debut) p.Do(c);
			for (int i = 0; i < 6; i++) Oeuf(p);
			p.Do("tap tirette_frigo");
			Play.Has(p.Do("drag lait collision_desserte"), "show saladier_lait");
			p.Do("drag saladier_lait collision_desserte");
			p.Do("down batteur_doigt");
			for (int i = 0; i < 26; i++) { p.Do("move -0.1 -0.12"); p.Do("move 0.35 -0.12"); }
			p.Do("up");
			Play.Has(p.Do("tap marchearretfour"), "text Textscript1: Open the oven and put the mould in.");
			Play.Lacks(p.Do("drag saladier_moule collision_plaque"), "text");
			p.Do("tap tirette_four");
			var lines = p.Do("drag saladier_moule collision_plaque");
			lines.AddRange(p.Do("frames 200"));
			Play.Has(lines, "sprite plat_fini flan");
			Play.Has(lines, "sound sfx_win");
			Assert.True(KidECook_init.s_bNextOn);
			Assert.Equal(1, PlayerPrefs.GetInt("flags_recettes_17"));
			lines = p.Do("tap next");
			Play.Has(lines, "ads interstitial GAME_OVER");
			Assert.Equal(8, KidECook_globales.nr_script);
			p.Restart("cuisine");
			Assert.True(seldenixUtils.FindInChildren(GameObject.Find("onglet8"), "coche", false).GetComponent<Renderer>().enabled);
		}

		[Fact]
		public void PourIsRefusedForAWrongIngredientAndEndsAtTheMark()
		{
			Play p = new Play("cuisine");
			for (int i = 0; i < 5; i++) p.Do(flan_debut[i]);
			p.Do("tap tirette_frigo");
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
			Play.Lacks(p.Do("tap demi_jaune"), "text");
			Play.Has(p.Do("tap demi_blanc"), "show fond_blanc_oeuf0");
			Assert.Equal(1, KidECook_globales.index_jaune_oeuf);
		}
	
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
			p.Do("move 0.1 -0.3");
			var lines = p.Do("move 0.1 -0.7");
			Play.Has(lines, "sound sfx_knife");
			Play.Has(lines, "move rondelle_ananas0 0.64 -0.88");
			Play.Has(p.Do("up"), "move couteau_doigt 2 2");
			p.Do("down couteau");
			for (int i = 0; i < 3; i++) { p.Do("move 0.1 -0.3"); lines = p.Do("move 0.1 -0.7"); }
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
			for (int i = 0; i < 4; i++) { p.Do("move 0.1 -0.3"); p.Do("move 0.1 -0.7"); }
			p.Do("up");
			Coupe(p, "banane", 10);
			Coupe(p, "pomme", 4);
			for (int i = 0; i < 3; i++) Coupe(p, "fraise", 5);
			Coupe(p, "kiwi", 4);
			var lines = p.Do("drag rondelle_kiwi0 logo");
			Play.Has(lines, "sound sfx_locked");
			Assert.Equal(-0.332f, GameObject.Find("rondelle_kiwi0").transform.localPosition.x, 3);
			p.Do("drag rondelle_kiwi0 confiture");
			Assert.Equal(1, KidECook_globales.nb_rondelles_in_plate);
		}
}
}
