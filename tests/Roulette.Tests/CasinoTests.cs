/*
 * Checks the Casino.Roulette rules that the table relies on: how the dealer marks winning options,
 * how it settles bets, how statistics are updated and how percentages are rounded. xUnit builds a
 * new instance for each test, so each test gets its own wheel, layout and dealer. The assembly
 * attribute turns off parallel runs for every test class in the assembly, so the window tests
 * never run at the same time as other tests.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Roulette.Tests
{
	using System;
	using System.Linq;
	using System.Reflection;
	using Casino.Roulette;
	using Xunit;

	/// <summary>
	/// The rules of the library that the jobs rest on.
	/// </summary>
	public class CasinoTests
	{
		private RouletteWheel wheel = new RouletteWheel();
		private RouletteBettingLayout layout = new RouletteBettingLayout();
		private Dealer dealer;

		public CasinoTests()
		{
			dealer = new Dealer(wheel, layout);
		}

		private RouletteResult Pocket(string name)
		{
			// Reads the wheel's private result field for one pocket by name, so a test can use a
			// known pocket without spinning.
			return (RouletteResult)typeof(RouletteWheel).GetField("Result" + name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wheel);
		}

		private string[] Marked()
		{
			// Names come back in BetOptions order, which is the order the expected arrays use.
			return layout.BetOptions.Where(o => o.MatchesCurrentResult).Select(o => o.Name).ToArray();
		}

		[Fact]
		public void IndicateWinningBetsMarksEveryOptionOfARedNumber()
		{
			dealer.IndicateWinningBets(Pocket("14"));
			Assert.Equal(new[] { "14", "Red", "Even", "1 to 18", "2nd 12", "Column 2" }, Marked());
		}

		[Theory]
		[InlineData("0")]
		[InlineData("00")]
		public void IndicateWinningBetsMarksOnlyTheStraightUpOptionOfAGreenPocket(string name)
		{
			dealer.IndicateWinningBets(Pocket(name));
			Assert.Equal(new[] { name }, Marked());
		}

		[Fact]
		public void ProcessBetsPaysAWinningStakeAndTakesALosingOne()
		{
			Player player = new Player("Player", 100);
			layout.BetOptions[7].Bets.Add(new Bet(player, 10));
			layout.BetOptions[39].Bets.Add(new Bet(player, 5));
			// The bets are added to the layout directly rather than through PlaceBet. The player's
			// chip counts are therefore set by hand to match the two stakes of 10 and 5.
			player.ChipsAvailable = 85;
			player.ChipsBet = 15;
			layout.BetOptions[7].MatchesCurrentResult = true;

			dealer.ProcessBets();

			// Option 7 pays 35 to 1 and keeps its stake, and option 39 loses its 5: 100 + 350 - 5
			// = 445.
			Assert.Equal(100 + 10 * 35 - 5, player.TotalChips);
			Assert.Equal(player.TotalChips, player.ChipsAvailable);
			Assert.Equal(0, player.ChipsBet);
			Assert.All(layout.BetOptions, o => Assert.Empty(o.Bets));
		}

		[Fact]
		public void UpdateStatisticsCountsRunsAndPercentage()
		{
			BetOption option = layout.BetOptions[38];
			// Hit, hit, miss, miss, miss, hit: 3 of 6 is 50.00 percent, the longest hit run is 2
			// and the longest miss run is 3. The last spin leaves a current hit run of 1 and ends
			// the miss run.
			bool[] hits = { true, true, false, false, false, true };
			for (int spin = 1; spin <= hits.Length; spin++)
			{
				option.MatchesCurrentResult = hits[spin - 1];
				option.UpdateStatistics(spin);
			}

			Statistics stats = option.Statistics;
			Assert.Equal(3, stats.TotalOccurrences);
			Assert.Equal(50.00m, stats.Percentage);
			Assert.Equal(1, stats.CurrentConsecutiveOccurrences);
			Assert.Equal(2, stats.HighestConsecutiveOccurrences);
			Assert.Equal(0, stats.CurrentConsecutiveNonOccurrences);
			Assert.Equal(3, stats.HighestConsecutiveNonOccurrences);
			Assert.False(option.MatchesCurrentResult);
		}

		[Fact]
		public void CalculatePercentageRoundsToTwoPlacesHalfToEven()
		{
			// 7 / 38 * 100 = 18.421... rounds to 18.42. 1 / 32 * 100 = 3.125 rounds to the even
			// 3.12, not 3.13. With 0 of 0 spins the decimal division throws.
			Assert.Equal(18.42m, Statistics.CalculatePercentage(7, 38));
			Assert.Equal(3.12m, Statistics.CalculatePercentage(1, 32));
			Assert.Throws<DivideByZeroException>(() => Statistics.CalculatePercentage(0, 0));
		}

		[Fact]
		public void CoinFlipAgreesWithIsHeads()
		{
			Casino.CoinFlip.Coin coin = new Casino.CoinFlip.Coin();
			// Twenty flips, each checking that the returned face and IsHeads agree.
			for (int i = 0; i < 20; i++)
			{
				string face = coin.Flip();
				Assert.Equal(coin.IsHeads ? "Heads" : "Tails", face);
			}
		}
	}
}
