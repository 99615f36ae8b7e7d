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
	}
}
