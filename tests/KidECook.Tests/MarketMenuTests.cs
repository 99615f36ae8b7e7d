/*
 * Drives the little market's title and menu scenes through text commands, checking the lines each
 * command emits and the static values left in KidECook_globales2. Each test builds its own Play
 * with an empty data folder, and only Restart carries saved choices into a new run. Options tests
 * start from the Options helper, and each sub-page's back button returns to the same options
 * bubble position.
 */
using MyProject.Common2;
using Xunit;

namespace KidECook.Tests
{
	/// <summary>The market's title screen ("littlemarket") and its menu, "menu_littlemarket".</summary>
	public class MarketMenuTests
	{
		/// <summary>
		/// Gives each options test the same start: the menu is loaded and the options bubble is
		/// open, with the output of that tap discarded.
		/// </summary>
		static Play Options()
		{
			Play p = new Play("menu_littlemarket");
			p.Do("tap roue_options");
			return p;
		}

		[Fact]
		public void TitleSlidesTheBannerThenLoadsTheMenu()
		{
			Play p = new Play("littlemarket");
			var lines = p.Do("tap Title");
			Play.Has(lines, "sound clic_sfx");
			Play.Has(lines, "move Title -0.15 0.2");
			lines = p.Do("tap Title");
			Play.Has(lines, "sound clic_sfx");
			Play.Has(lines, "scene menu_littlemarket");
			// Reaching the menu this way leaves the first entry of valide_marchands at 1.
			Assert.Equal(1, KidECook_globales2.valide_marchands[0]);
		}

		[Fact]
		public void MenuStartPlaysTheMusicAndHidesTheHelpArrows()
		{
			Play p = new Play("menu_littlemarket");
			Play.Has(p.Game.Lines, "sound cachecache_theme");
			Play.Has(p.Game.Lines, "sprite titre_market titre_en");
			Play.Has(p.Game.Lines, "text texte_langue_francais: Français");
			Assert.False(KidECook_tools2.isVisible("aide_fleched"));
			Assert.False(KidECook_tools2.isVisible("aide_flecheg"));
		}

		[Fact]
		public void EachGameButtonSetsItsModeAndLoadsTheMarket()
		{
			// Mode 0 goes with bouton_game1, 1 with bouton_game2 and 2 with bouton_game3, each
			// from a fresh menu.
			for (int mode = 0; mode < 3; mode++)
			{
				Play p = new Play("menu_littlemarket");
				var lines = p.Do("tap bouton_game" + (mode + 1));
				Play.Has(lines, "scene fruitsmarket");
				Assert.Equal(mode, KidECook_globales2.Mode_Game);
			}
		}

		[Fact]
		public void OptionsOpenBlockTheGameButtonsAndClose()
		{
			Play p = new Play("menu_littlemarket");
			// A tap given as two numbers, with the options closed, must emit nothing at all.
			Assert.Empty(p.Do("tap 0 -0.8"));
			var lines = p.Do("tap roue_options");
			Play.Has(lines, "fade fade_sub_menu 0.5");
			Play.Has(lines, "move bulle_options_little_choix -1.099 -0.921");
			// While the options are open, a game button emits no line starting with scene, so no
			// scene is loaded.
			Play.Lacks(p.Do("tap bouton_game1"), "scene");
			lines = p.Do("tap retour_options");
			Play.Has(lines, "fade fade_sub_menu 0");
			Play.Has(lines, "move bulle_options_little_choix 4 -0.921");
			Assert.Equal(0, KidECook_globales2.options);
		}

		[Fact]
		public void MusicStopsAndStartsAgain()
		{
			Play p = Options();
			var lines = p.Do("tap icone_musique");
			Play.Has(lines, "stop cachecache_theme");
			Play.Has(lines, "move musique_non 1.085 0.328");
			lines = p.Do("tap icone_musique");
			Play.Has(lines, "sound cachecache_theme");
			Play.Has(lines, "move musique_non 3 3");
		}

		[Fact]
		public void ChosenLanguageIsSavedAndUsedAtTheNextStart()
		{
			Play p = Options();
			Play.Has(p.Do("tap icone_langues"), "move bulle_options_little_langue -1.099 -0.921");
			var lines = p.Do("tap collision_langue1");
			Play.Has(lines, "text texte_choix_langue: Langue");
			Play.Has(lines, "move bande_curseur 1 1.22");
			Play.Has(p.Do("tap retour_langues"), "move bulle_options_little_choix -1.099 -0.921");
			// Restart reuses the same data folder, so the French choice saved above gives titre_fr
			// where a fresh run shows titre_en.
			p.Restart("menu_littlemarket");
			Play.Has(p.Game.Lines, "sprite titre_market titre_fr");
			Assert.Equal(1, KidECook_globales2.language);
		}

		[Fact]
		public void HelpPagesThroughFourBubbles()
		{
			Play p = Options();
			var lines = p.Do("tap icone_aide");
			Play.Has(lines, "move bulle_options_little_aide1 -1.099 -0.921");
			Play.Has(lines, "show aide_fleched");
			Play.Has(p.Do("tap aide_fleched"), "show aide_flecheg");
			p.Do("tap aide_fleched");
			lines = p.Do("tap aide_fleched");
			Play.Has(lines, "move bulle_options_little_aide4 -1.099 -0.921");
			Play.Has(lines, "hide aide_fleched");
			// On the fourth bubble the right arrow is hidden, and a tap on it yields no lines.
			Assert.Empty(p.Do("tap aide_fleched"));
			lines = p.Do("tap aide_flecheg");
			Play.Has(lines, "move bulle_options_little_aide3 -1.099 -0.921");
			Play.Has(lines, "show aide_fleched");
			lines = p.Do("tap retour_aide3");
			Play.Has(lines, "move bulle_options_little_choix -1.099 -0.921");
			Play.Has(lines, "hide aide_flecheg");
		}

		[Fact]
		public void AvatarAndNameAreSavedAndComeBackAtTheNextStart()
		{
			Play p = Options();
			p.Do("tap icone_avatar");
			Play.Has(p.Do("tap client5"), "move selection_avatar 0.82 0.73");
			p.Do("tap texte_name_little");
			// Only the first ten characters of the typed name, "Alexandrin", are kept and shown.
			Play.Has(p.Do("type Alexandrine Dupont"), "text texte_name_little: Alexandrin");
			Play.Has(p.Do("tap retour_avatar"), "move bulle_options_little_avatar -4 -0.921");
			p.Restart("fruitsmarket");
			Play.Has(p.Game.Lines, "sprite avatar client5");
			Play.Has(p.Game.Lines, "text avatarname: Alexandrin");
		}

		[Fact]
		public void LanguagePageKeepsTheSavedProfile()
		{
			Play p = Options();
			p.Do("tap icone_avatar");
			p.Do("tap client5");
			p.Do("tap retour_avatar");
			p.Restart("littlemarket");
			// Going through the title, the options, and in and out of the language page must not
			// overwrite the avatar saved before the restart.
			foreach (string c in new[] { "tap Title", "tap Title", "tap roue_options", "tap icone_langues", "tap retour_langues" }) p.Do(c);
			p.Restart("fruitsmarket");
			Play.Has(p.Game.Lines, "sprite avatar client5");
		}

		[Fact]
		public void CreditsScrollAndCloseThemselves()
		{
			Play p = Options();
			// The escaped backslash makes the test expect a literal backslash followed by n in the
			// emitted text, not a line break.
			Assert.Contains(p.Game.Lines, l => l.StartsWith("text texte_credits: Little market\\n"));
			var lines = p.Do("tap icone_credits");
			Play.Has(lines, "move texte_credits 1 2.754");
			// By the time the tap's Do returns, the credits run has ended: credits_en_cours is
			// back to 0 and the text is hidden again.
			Assert.Equal(0, KidECook_globales2.credits_en_cours);
			Assert.False(KidECook_tools2.isVisible("texte_credits"));
		}

		[Fact]
		public void PullTabSlidesOutAndBack()
		{
			Play p = new Play("menu_littlemarket");
			Play.Has(p.Do("tap bouton_easyhard"), "move tirette_menu_market -0.215 1.074");
			Play.Has(p.Do("tap bouton_easyhard"), "move tirette_menu_market 0.421 1.074");
		}

		[Fact]
		public void BackButtonLoadsTheHub()
		{
			Play p = new Play("menu_littlemarket");
			var lines = p.Do("tap retour_game_little");
			Play.Has(lines, "sound clic_sfx");
			Play.Has(lines, "scene oxybulmenu");
			Assert.Equal(0, KidECook_globales2.Mode_Game);
		}
	}
}
