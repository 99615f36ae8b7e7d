/*
 * Plays through the fruitsmarket scene in its three modes (weighing goods, filling the basket,
 * paying at the till and working the shopping list) and then checks the emitted lines and the
 * globals in KidECook_globales2. Market enters through the menu button so the mode is set there,
 * while free-shopping tests load the market scene directly. Weigh builds repeated drags onto
 * balance1, Run feeds a sequence to one Play and gathers every line so a check can match output
 * from any step, and AtTheTill chains both up to the open wallet.
 */
using System.Collections.Generic;
using System.Linq;
using MyProject.Common2;
using UnityEngine;
using Xunit;

namespace KidECook.Tests
{
	/// <summary>The market, "fruitsmarket": mode 0 free shopping, 1 a list paid by card, 2 a list with five looks.</summary>
	public class MarketTests
	{
		/// <summary>The market reached from the menu's button for the mode.</summary>
		static Play Market(int mode)
		{
			Play p = new Play("menu_littlemarket");
			p.Do("tap bouton_game" + (mode + 1));
			return p;
		}

		static List<string> Run(Play p, IEnumerable<string> commands)
		{
			List<string> lines = new List<string>();
			foreach (string c in commands) lines.AddRange(p.Do(c));
			return lines;
		}

		/// <summary>Weighs n pieces of the goods in crate elem on the scale.</summary>
		static IEnumerable<string> Weigh(int elem, int n) { return Enumerable.Repeat("drag elem" + elem + " balance1", n); }

		/// <summary>Free shopping up to the till: n watermelons (3.00 each) in the basket, then two taps on pay.</summary>
		static Play AtTheTill(int n)
		{
			Play p = new Play("fruitsmarket");
			// The first tap on payer only shows the price and the second brings out the wallet and
			// hand, so both are needed before coins can be dropped.
			Run(p, Weigh(9, n).Concat(new[] { "tap caba", "tap payer", "tap payer" }));
			return p;
		}

		[Fact]
		public void StartShowsTheAvatarAndOpensTheList()
		{
			Play p = Market(1);
			Play.Has(p.Game.Lines, "sound cachecache_theme");
			Play.Has(p.Game.Lines, "sprite avatar client2");
			Play.Has(p.Game.Lines, "text avatarname: Emma");
			Play.Has(p.Game.Lines, "text textcroix1: Apples  450 g  0.90 $");
			Assert.Equal(1, KidECook_globales2.liste);
			Assert.Equal("balance1", KidECook_globales2.sbalance);
		}

		[Fact]
		public void TabOpensTheStall()
		{
			Play p = new Play("fruitsmarket");
			// Before a tab is tapped, a tap on sol emits nothing.
			Assert.Empty(p.Do("tap sol"));
			var lines = p.Do("tap tab1");
			Play.Has(lines, "sound sfx_welcom");
			Play.Has(lines, "move box(Clone) 0.898 -0.728");
			Assert.Equal(1, KidECook_globales2.state_game);
			Assert.Equal(0, KidECook_globales2.Flags);
			// The panel was already in: it stays, and nothing is left sliding it.
			Play.Lacks(lines, "move tab1");
			Assert.Equal(0, Engine.RunningCoroutines);
		}

		[Fact]
		public void GoodsOnTheScaleAddTheirWeightAndLiftedOffTakeItBack()
		{
			Play p = new Play("fruitsmarket");
			var lines = p.Do("drag elem0 balance1");
			Play.Has(lines, "sound m_pomme");
			Play.Has(lines, "sound sfx_go_scale");
			Play.Has(lines, "text textpoids: 150 g");
			// Each piece from elem0 adds 150 g: one gives 150 g, two give 300 g, and dragging
			// fruits_1 off to sol takes one back, leaving 150 g.
			Play.Has(p.Do("drag elem0 balance1"), "text textpoids: 300 g");
			lines = p.Do("drag fruits_1 sol");
			Play.Has(lines, "text textpoids: 150 g");
			Play.Has(lines, "sound sfx_drop_object");
			lines = p.Do("drag elem4 balance1");
			Play.Has(lines, "sound m_carotte");
			// The carrot is weighed with its sound, but the test expects no new weight line here,
			// and none when elem0 is then dropped on sol.
			Play.Lacks(lines, "text textpoids");
			lines = p.Do("drag elem0 sol");
			Play.Has(lines, "sound sfx_drop_object");
			Play.Lacks(lines, "text textpoids");
		}

		[Fact]
		public void FullScaleOfTheThirdAndFourthStallsStillWeighsAPiece()
		{
			foreach (int stall in new[] { 3, 4 })
			{
				Play p = new Play("fruitsmarket");
				// state_game is set straight to the stall under test, and nine pieces are weighed
				// first so the tenth lands on a full scale.
				KidECook_globales2.state_game = stall;
				Run(p, Weigh(0, 9));
				Assert.Contains(p.Do("drag elem0 balance1"), l => l.StartsWith("text textpoids: "));
				Play.Lacks(p.Do("move 0.5 0.5"), "move pick");
			}
		}

		[Fact]
		public void BasketTakesTheScaleAndBillsIt()
		{
			Play p = new Play("fruitsmarket");
			var lines = Run(p, Weigh(0, 3).Append("tap caba"));
			Play.Has(lines, "sound sfx_go_basket");
			// Three apples at 150 g each make 450 g, billed at 0.90 $, the same figures as the
			// list's first line.
			Play.Has(lines, "text prixmarchandises: 0.90 $");
			Play.Has(lines, "move payer -1.435 -0.073");
			Assert.Equal(1, KidECook_globales2.panier);
			Assert.Equal(-1, KidECook_globales2.fruits);
		}

		[Fact]
		public void ListClosesOpensScrollsAndSaysALine()
		{
			Play p = Market(1);
			Play.Has(p.Do("tap retourliste"), "move listegauche -0.244 -0.013");
			var lines = p.Do("tap iconeliste");
			Play.Has(lines, "move listegauche -1.401 -0.013");
			Play.Has(lines, "fade spritefade 0.7");
			lines = p.Do("tap textcroix1");
			Play.Has(lines, "sound m_pomme");
			Play.Has(lines, "sound poids_450");
			p.Do("down zone_scroll");
			Play.Has(p.Do("move 0.726 0.3"), "move liste 0 0.501");
		}

		[Fact]
		public void EachLookCostsOneAndRetryGivesFiveAgain()
		{
			Play p = Market(2);
			p.Do("tap retourliste");
			// Mode 2 allows five looks: the first close does not use one, each reopening shows
			// what is left from 4 down to 0, and the sixth swaps to iconeliste2 with the lines
			// hidden.
			for (int n = 4; n >= 0; n--)
			{
				Play.Has(p.Do("tap iconeliste"), "text texteiconeliste: " + n + " x");
				p.Do("tap retourliste");
			}
			var lines = p.Do("tap iconeliste");
			Play.Has(lines, "show iconeliste2");
			Play.Has(lines, "hide textcroix1");
			lines = p.Do("tap iconeliste2");
			Play.Has(lines, "text texteiconeliste: 5 x");
			Play.Has(lines, "show textcroix1");
			Assert.Equal(5, KidECook_globales2.nbliste);
		}

		[Fact]
		public void PayShowsThePriceThenBringsTheWalletAndHandAndBackCloses()
		{
			Play p = new Play("fruitsmarket");
			Run(p, Weigh(0, 3).Append("tap caba"));
			Play.Has(p.Do("tap payer"), "move payer -1.535 -0.073");
			var lines = p.Do("tap payer");
			Play.Has(lines, "sound sfx_coin_purse");
			Play.Has(lines, "move mainouverte -0.962 -0.247");
			Play.Has(lines, "move portemonaie 0.82 -0.45");
			Play.Has(lines, "hide toto0");
			Assert.Equal(1, KidECook_globales2.caisse);
			// The till keeps beside the scale of the stall, also one away from its parent's origin.
			KidECook_globales2.state_game = 2;
			p.Do("frames 3");
			// The till is compared with balance3 after three frames with state_game at 2, to three
			// decimal places: x is 0.37 more and y is 0.17 less.
			Vector3 scale = GameObject.Find("balance3").transform.position, till = GameObject.Find("caisse").transform.position;
			Assert.Equal(scale.x + 0.37f, till.x, 3);
			Assert.Equal(scale.y - 0.17f, till.y, 3);
			KidECook_globales2.state_game = 1;
			lines = p.Do("tap icone_porte_monnaie");
			Play.Has(lines, "move mainouverte -2.742 -0.247");
			Play.Has(lines, "move portemonaie 1.9 -0.45");
			Play.Has(lines, "show toto0");
			Assert.Equal(0, KidECook_globales2.fl_payer);
		}

		[Fact]
		public void CoinsAddTheirValueAndOneDraggedOffTheHandComesBack()
		{
			Play p = AtTheTill(2);
			var lines = Run(p, new[] { "drag monnaie2 mainouverte", "drag monnaie1 mainouverte", "drag monnaie50 mainouverte" });
			Play.Has(lines, "sound sfx_payment_coin");
			// Coins count as 2, 1 and 0.50, giving 3.50; the 0.10 coin raises this to 3.60, and
			// prixmarchandises shows what is still owed, 6.00 - 3.60 = 2.40.
			Play.Has(lines, "text totaldollars: 3.50 $");
			lines = p.Do("drag monnaie10 mainouverte");
			Play.Has(lines, "text totaldollars: 3.60 $");
			Play.Has(lines, "text prixmarchandises: 2.40 $");
			// Dragging the paid 0.50 coin off the hand to sol takes 0.50 back (3.60 - 0.50 = 3.10)
			// and moves the coin to -4 -4.
			lines = p.Do("drag piecefree501 sol");
			Play.Has(lines, "text totaldollars: 3.10 $");
			Play.Has(lines, "move piecefree501 -4 -4");
		}

		[Fact]
		public void TooMuchMoneyIsRefused()
		{
			Play p = AtTheTill(1);
			// The bill is 3.00: the first 2 is accepted, but the second would make 4.00, so it is
			// refused and the total stays at 2.
			var lines = Run(p, new[] { "drag monnaie2 mainouverte", "drag monnaie2 mainouverte" });
			Play.Has(lines, "text textbulle: That's too much! Count again.");
			Play.Has(lines, "sound sfx_right_change");
			Assert.Equal(2f, KidECook_globales2.totaldollars);
		}

		[Fact]
		public void LeavingTheTillPutsTheCoinsInTheHandBack()
		{
			Play p = AtTheTill(1);
			// Closing the wallet after a 2 coin returns the coin and resets the total to 0; two
			// payer taps then show the full 3.00 again, and 2 + 1 pays it exactly.
			var lines = Run(p, new[] { "drag monnaie2 mainouverte", "tap icone_porte_monnaie", "tap payer", "tap payer" });
			Play.Has(lines, "text prixmarchandises: 3.00 $");
			Play.Has(lines, "move piecefree21 -4 -4");
			Assert.Equal(0f, KidECook_globales2.totaldollars);
			lines = Run(p, new[] { "drag monnaie2 mainouverte", "drag monnaie1 mainouverte" });
			Play.Has(lines, "text textbulle: Thank you, goodbye!");
		}

		[Fact]
		public void FreeShoppingRoundPaidWithANoteAndACoin()
		{
			Play p = AtTheTill(7);
			Play.Has(p.Game.Lines, "text prixmarchandises: 21.00 $");
			// The bill of 7 × 3.00 = 21.00 is paid with a 20 note and a 1 coin; the exact sum ends
			// the round, empties the basket and welcomes the next customer.
			Play.Has(p.Do("drag monnaie20 mainouverte"), "sound sfx_payment_bill");
			var lines = p.Do("drag monnaie1 mainouverte");
			Play.Has(lines, "text textbulle: Thank you, goodbye!");
			Play.Has(lines, "sound sfx_new");
			Play.Has(lines, "sound sfx_welcom");
			Play.Has(lines, "move mainouverte -2.742 -0.247");
			Assert.Equal(0, KidECook_globales2.fl_payer);
			Assert.Equal(0, KidECook_globales2.panier);
		}

		[Fact]
		public void EasyListRoundPaidByCardAndTheNextListIsSaved()
		{
			Play p = Market(1);
			p.Do("tap retourliste");
			var lines = Run(p, Weigh(0, 3).Concat(Weigh(2, 2)).Concat(Weigh(4, 5)));
			Play.Has(lines, "text textbulle: That's just the right amount!");
			Play.Has(lines, "sound poids_500");
			Play.Has(lines, "move cartebleue 0.439 -0.873");
			lines = p.Do("drag cartebleue mainouverte");
			Play.Has(lines, "sound sfx_cash_register");
			Play.Has(lines, "text textbulle: Thank you, goodbye!");
			Play.Has(lines, "text textcroix1: Tomatoes  300 g  0.90 $");
			// The next list is saved, so after a restart the second game button, mode 1, opens
			// with the tomatoes line first.
			p.Restart("menu_littlemarket");
			Play.Has(p.Do("tap bouton_game2"), "text textcroix1: Tomatoes  300 g  0.90 $");
		}

		[Fact]
		public void HardListRoundPaidWithCoins()
		{
			Play p = Market(2);
			p.Do("tap retourliste");
			var lines = Run(p, Weigh(0, 4).Concat(Weigh(4, 3)).Concat(Weigh(11, 5)).Concat(Weigh(6, 3)).Concat(Weigh(10, 4)));
			Play.Has(lines, "text prixmarchandises: 6.60 $");
			Play.Has(lines, "move mainouverte -0.962 -0.247");
			// The coins 2 + 2 + 2 + 0.50 + 0.10 = 6.60 match the bill; paying ends the round,
			// shows the next list and gives back five looks.
			lines = Run(p, new[] { "drag monnaie2 mainouverte", "drag monnaie2 mainouverte", "drag monnaie2 mainouverte",
				"drag monnaie50 mainouverte", "drag monnaie10 mainouverte" });
			Play.Has(lines, "text textbulle: Thank you, goodbye!");
			Play.Has(lines, "text textcroix1: Bananas  750 g  1.00 $");
			Assert.Equal(5, KidECook_globales2.nbliste);
		}
	}
}
