/*
 * Drives the main window through its own buttons and checks the player, wheel and layout that it
 * keeps in private fields, read here by reflection. Each test gets a new table, which is shown and
 * pumped until it is the active form or ten seconds pass, and disposed afterwards. Bets go through
 * the modal PlaceBet dialog. The Bet helper clicks a table button, and while ShowDialog blocks, a
 * timer on the same thread finds the dialog, fills it in and clicks its Bet button.
 */
namespace Roulette.Tests
{
	using System;
	using System.Data;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Casino.Roulette;
	using Xunit;

	/// <summary>
	/// The jobs of the main window, driven through its own handlers. PlaceBet_Load centres the
	/// dialog on Form.ActiveForm, so these run with a window manager that activates the table.
	/// </summary>
	public class RouletteTableTests : IDisposable
	{
		private RouletteTable table = new RouletteTable();

		public RouletteTableTests()
		{
			table.Show();
			// DoEvents processes the show and activate messages. After ten seconds the loop gives
			// up and the test runs anyway.
			DateTime until = DateTime.Now.AddSeconds(10);
			do
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			while (Form.ActiveForm != table && DateTime.Now < until);
		}

		public void Dispose()
		{
			table.Dispose();
		}

		private Player Player { get { return (Player)Field(table, "m_player"); } }
		private RouletteWheel Wheel { get { return (RouletteWheel)Field(table, "m_rouletteWheel"); } }
		private RouletteBettingLayout Layout { get { return (RouletteBettingLayout)Field(table, "m_bettingLayout"); } }

		private static object Field(object target, string name)
		{
			return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
		}

		private static T Control<T>(Control parent, string name) where T : Control
		{
			// Searches child controls at any depth. Single throws if no control, or more than one,
			// has the name.
			return (T)parent.Controls.Find(name, true).Single();
		}

		private void Click(string buttonName)
		{
			Control<Button>(table, buttonName).PerformClick();
		}

		/// <summary>
		/// Clicks the table's button for an option; in the PlaceBet dialog that opens, notes the
		/// Bet button's text and the chips control, chooses chips and clicks Bet.
		/// </summary>
		private (string button, decimal value, decimal maximum) Bet(int optionIndex, int chips)
		{
			(string, decimal, decimal) shown = (null, 0, 0);
			Exception failure = null;
			// The test thread stays blocked inside Click while ShowDialog runs its own message
			// loop. This Windows Forms timer ticks inside that loop, which is how the dialog gets
			// filled in.
			Timer timer = new Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				// Polls every 20 ms until a dialog is visible. The timer is stopped first so that
				// no later tick acts on the same dialog again.
				PlaceBet placeBet = Application.OpenForms.OfType<PlaceBet>().FirstOrDefault(f => f.Visible);
				if (placeBet == null)
					return;
				timer.Stop();
				Button btnBet = Control<Button>(placeBet, "btnBet");
				NumericUpDown nudChips = Control<NumericUpDown>(placeBet, "nudChips");
				// Values are captured before the chips are set, so they show how the dialog
				// opened.
				shown = (btnBet.Text, nudChips.Value, nudChips.Maximum);
				try
				{
					nudChips.Value = chips;
					btnBet.PerformClick();
				}
				catch (Exception e)
				{
					// Closing the dialog lets ShowDialog and Click return. The exception is then
					// rethrown on the test thread.
					failure = e;
					placeBet.Close();
				}
			};
			timer.Start();
			try
			{
				Click("btnBetOption" + optionIndex);
			}
			finally
			{
				timer.Dispose();
			}
			if (failure != null)
				throw failure;
			return shown;
		}

		private string[] CurrentBets()
		{
			// Each row becomes "option=chips", taken from the first two columns of the player's
			// bet table.
			return Player.CurrentBets.Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1]).ToArray();
		}

		[Fact]
		public void StartShowsIconAndOneButtonPerBetOption()
		{
			Assert.Equal(32, table.Icon.Width);
			BetOption[] options = Layout.BetOptions;
			// 38 straight-up pockets, 0 to 36 and 00, plus 12 other options.
			Assert.Equal(50, options.Length);
			for (int i = 0; i < options.Length; i++)
				Assert.Equal(options[i].Name, Control<Button>(table, "btnBetOption" + i).Text);
			Assert.Equal("Chips Available: 1000", Control<Label>(table, "lblChipsAvailable").Text);
		}

		[Fact]
		public void BetIsPlacedChangedAndTakenBack()
		{
			// Another player's 500-chip stake on Red must survive every change made here and must
			// not lower the dialog's limit.
			Bet otherPlayersBet = new Bet(new Player("Other", 1000), 500);
			Layout.BetOptions[38].Bets.Add(otherPlayersBet);

			var shown = Bet(38, 30);
			Assert.Equal(("Bet", 0m, 1000m), shown);
			Assert.Equal(970, Player.ChipsAvailable);
			Assert.Equal(30, Player.ChipsBet);
			Assert.Equal(new[] { "Red=30" }, CurrentBets());
			Assert.Equal("Chips Bet: 30", Control<Label>(table, "lblChipsBet").Text);

			shown = Bet(38, 10);
			// Reopening an option that holds a stake shows Save and the current 30. The maximum
			// stays 1000: the 970 available plus the 30 already staked.
			Assert.Equal(("Save", 30m, 1000m), shown);
			Assert.Equal(990, Player.ChipsAvailable);
			Assert.Equal(10, Player.ChipsBet);
			Assert.Equal(new[] { "Red=10" }, CurrentBets());

			// Zero chips removes this player's bet and returns the stake.
			Bet(38, 0);
			Assert.Equal(1000, Player.ChipsAvailable);
			Assert.Equal(0, Player.ChipsBet);
			Assert.Empty(CurrentBets());
			Assert.Equal(new[] { otherPlayersBet }, Layout.BetOptions[38].Bets.Cast<Bet>());
		}

		[Fact]
		public void StakeOverHundredReopensPrefilled()
		{
			Bet(39, 150);
			var shown = Bet(39, 200);
			// The limit is again chips available plus chips staked: 850 + 150 = 1000. After the
			// change, 1000 - 200 = 800 chips are left.
			Assert.Equal(("Save", 150m, 1000m), shown);
			Assert.Equal(800, Player.ChipsAvailable);
			Assert.Equal(new[] { "Black=200" }, CurrentBets());
		}

		[Fact]
		public void SpinWithOneChipOnEveryNumberPaysTheOneWinner()
		{
			for (int i = 0; i <= 37; i++)
				Bet(i, 1);
			Assert.Equal(38, Player.ChipsBet);

			Click("btnSpin");

			// One chip on each of the 38 pockets stakes 38. The one winner pays 35 and returns its
			// chip, so 1000 - 38 + 36 = 998.
			Assert.Equal(998, Player.TotalChips);
			Assert.Equal(998, Player.ChipsAvailable);
			Assert.Equal(0, Player.ChipsBet);
			Assert.Empty(CurrentBets());
			Assert.All(Layout.BetOptions, o => Assert.Empty(o.Bets));
			Assert.Equal(1, Wheel.TotalSpins);
			BetOption winner = Layout.BetOptions.Take(38).Single(o => o.Statistics.TotalOccurrences == 1);
			Assert.Equal(Wheel.CurrentResult.Name, winner.Name);
			Assert.Equal("Result: " + winner.Name + " " + Wheel.CurrentResult.Color, Control<Label>(table, "lblResult").Text);
			DataTable statistics = (DataTable)Control<DataGridView>(table, "dgStatistics").DataSource;
			Assert.Equal(50, statistics.Rows.Count);
			// The statistics columns hold strings, so the count reads back as "1". The grid's rows
			// share the layout's index order.
			Assert.Equal("1", statistics.Rows[Array.IndexOf(Layout.BetOptions, winner)]["Occurrences"]);
		}

		[Fact]
		public void ResetStatisticsZeroesEveryOptionAndTheSpinCount()
		{
			// Spins without bets still count on the wheel and update every option's statistics.
			for (int i = 0; i < 5; i++)
				Click("btnSpin");
			Assert.Equal(5, Wheel.TotalSpins);

			Click("btnResetStatistics");

			Assert.Equal(0, Wheel.TotalSpins);
			Assert.All(Layout.BetOptions, o => Assert.Equal(new decimal[] { 0, 0, 0, 0, 0, 0 }, new decimal[] {
				o.Statistics.TotalOccurrences, o.Statistics.Percentage,
				o.Statistics.CurrentConsecutiveOccurrences, o.Statistics.HighestConsecutiveOccurrences,
				o.Statistics.CurrentConsecutiveNonOccurrences, o.Statistics.HighestConsecutiveNonOccurrences }));
			Assert.Equal("Spins: 0", Control<Label>(table, "lblTotalSpins").Text);
		}
	}
}
