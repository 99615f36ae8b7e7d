/*
 * Checks the kitchen's title scene, which uses the globals of MyProject.Common rather than
 * Common2: its music, ad lines, options window, language choice, credits and the ways out to the
 * kitchen, the hub or quitting.
 */
using MyProject.Common;
using UnityEngine;
using Xunit;

namespace KidECook.Tests
{
	/// <summary>The kitchen's title screen, "Title".</summary>
	public class TitleTests
	{
		[Fact]
		public void StartPlaysTheMusicAndShowsTheLanguageFilesTexts()
		{
			Play p = new Play("Title");
			Play.Has(p.Game.Lines, "sound cachecache_theme");
			Assert.True(KidECook_globales.audio_Musique.isPlaying);
			Play.Has(p.Game.Lines, "text texte_langue2: Deutsch");
			// A load command moves straight to another scene, here the hub.
			Play.Has(p.Do("load oxybulmenu"), "scene oxybulmenu");
		}

		[Fact]
		public void PlayFadesOutAndLoadsTheKitchen()
		{
			Play p = new Play("Title");
			// The banner line is emitted on load, and the banner is hidden again as the kitchen
			// loads.
			Play.Has(p.Game.Lines, "ads banner BOTTOMCENTER");
			var lines = p.Do("tap bouton_game");
			Play.Has(lines, "sound click1");
			Play.Has(lines, "ads banner hide");
			Play.Has(lines, "scene cuisine");
		}

		[Fact]
		public void OptionsWindowOpensAndCloses()
		{
			Play p = new Play("Title");
			var lines = p.Do("tap icone_options");
			Play.Has(lines, "move fenetre1 -0.97 -0.89");
			Play.Has(lines, "ads button hide");
			Assert.Equal(1, KidECook_globales.options);
			// While options is 1, the game button loads no scene.
			Play.Lacks(p.Do("tap bouton_game"), "scene");
			lines = p.Do("tap retour_options");
			Play.Has(lines, "move fenetre1 3 -0.89");
			Play.Has(lines, "ads button show");
			Assert.Equal(0, KidECook_globales.options);
		}

		[Fact]
		public void MusicStopsAndStartsAgain()
		{
			Play p = new Play("Title");
			p.Do("tap icone_options");
			Play.Has(p.Do("tap icone_musique"), "stop cachecache_theme");
			Assert.False(KidECook_globales.audio_Musique.isPlaying);
			Play.Has(p.Do("tap icone_musique"), "sound cachecache_theme");
		}

		[Fact]
		public void ChosenLanguageIsSavedAndUsedAtTheNextStart()
		{
			Play p = new Play("Title");
			p.Do("tap icone_options");
			p.Do("tap icone_langues");
			Play.Has(p.Do("tap texte_langue1"), "move bande_curseur 0.97 1.27");
			// The choice is saved under mylanguage_kook, and text lookups switch at once, before
			// the window is closed.
			Assert.Equal("French", PlayerPrefs.GetString("mylanguage_kook"));
			Assert.Equal("Caramel", KidECook_languagetreatment_kook.GetTextWithKey("DISH_CARAMEL_TT"));
			Play.Has(p.Do("tap retour_langues"), "move fenetre2 3 -0.89");
			p.Restart("Title");
			// After Restart on the same data folder the saved choice is read back, and the kitchen
			// opens with a French title.
			Assert.Equal("French", KidECook_languagetreatment_kook.myLanguage_kook);
			Play.Has(p.Do("tap bouton_game"), "text textetitre: Carpaccio de fraises");
		}

		[Fact]
		public void CreditsShowTheCreditsText()
		{
			Play p = new Play("Title");
			// The credits text is already set when the scene loads, before the options are opened.
			Assert.StartsWith("KidECook", GameObject.Find("texte_credits").GetComponent<tk2dTextMesh>().shown);
			p.Do("tap icone_options");
			Play.Has(p.Do("tap icone_credits"), "move fenetre3 -0.97 -0.89");
			Play.Has(p.Do("tap retour_credits"), "move fenetre3 3 -0.89");
		}

		[Fact]
		public void BackGoesToTheHubAndTheAndroidBackKeyQuits()
		{
			Play p = new Play("Title");
			Play.Has(p.Do("key back"), "quit the application");
			// Restart gives a new run before the hub button is checked.
			p.Restart("Title");
			Play.Has(p.Do("tap retour_game"), "scene oxybulmenu");
		}
	}
}
