/*
 * Runs a single-player roulette game in a window. The constructor builds the wheel, the betting
 * layout, a player holding 1000 chips and a dealer that shares the same wheel and layout, then
 * adds one button per bet option. A bet button opens the modal PlaceBet dialog for that option.
 * Spin has the dealer mark the winning options, settle the bets and update every option's
 * statistics. Each handler ends with UpdateDisplay, which rereads the player, wheel and layout, so
 * the labels and grids show the state the last action left.
 */
namespace Roulette
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// The main window: one player at a double-zero table, with a button for every bet option.
	/// </summary>
	public class RouletteTable : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblResult;
		private System.Windows.Forms.Label lblChipsAvailable;
		private System.Windows.Forms.Label lblChipsBet;
		private System.Windows.Forms.Label lblTotalChips;
		private System.Windows.Forms.Label lblTotalSpins;
		private System.Windows.Forms.Button btnSpin;
		private System.Windows.Forms.Button btnResetStatistics;
		private System.Windows.Forms.DataGridView dgCurrentBets;
		private System.Windows.Forms.DataGridView dgStatistics;
		private System.ComponentModel.Container components;
		/// <summary>
		/// These four objects are created once in the constructor and used by every handler. The
		/// dealer is given this same wheel and layout, so whatever it changes is what UpdateDisplay
		/// reads.
		/// </summary>
		private Casino.Roulette.RouletteWheel m_rouletteWheel;
		private Casino.Roulette.RouletteBettingLayout m_bettingLayout;
		private Casino.Roulette.Player m_player;
		private Casino.Roulette.Dealer m_dealer;

		public RouletteTable()
		{
			// The designer controls must exist before UpdateDisplay sets their text at the end of
			// the constructor.
			InitializeComponent();

			m_rouletteWheel = new Casino.Roulette.RouletteWheel();
			m_bettingLayout = new Casino.Roulette.RouletteBettingLayout();
			m_player = new Casino.Roulette.Player("Player", 1000);
			m_dealer = new Casino.Roulette.Dealer(m_rouletteWheel, m_bettingLayout);
			this.Icon = Properties.Resources.favicon;

			// One button per option, placed as on a table: 0 and 00 on the left, the numbers in
			// three rows of twelve with the columns at their ends, then the dozens and the
			// even-money bets below.
			for (int i = 0; i < m_bettingLayout.BetOptions.Length; i++)
			{
				// Numbers fill columns of three with the lowest at the bottom. For i = 14, (14 -
				// 1) / 3 = 4 gives x = 64 + 4 * 48 = 256, and (14 - 1) % 3 = 1 gives y = 8 + 1 *
				// 32 = 40, the middle row. Indexes 38 to 43 and 44 to 46 split the same 576-pixel
				// width into six buttons and three buttons. Indexes 47 to 49 stack at x = 640,
				// with 49 on top.
				Button btnBetOption = new Button();
				if (i == 0 || i == 37)
					btnBetOption.SetBounds(8, i == 0 ? 8 : 56, 48, 48);
				else if (i <= 36)
					btnBetOption.SetBounds(64 + (i - 1) / 3 * 48, 8 + (2 - (i - 1) % 3) * 32, 48, 32);
				else if (i <= 43)
					btnBetOption.SetBounds(64 + (i - 38) * 96, 136, 96, 32);
				else if (i <= 46)
					btnBetOption.SetBounds(64 + (i - 44) * 192, 104, 192, 32);
				else
					btnBetOption.SetBounds(640, 8 + (49 - i) * 32, 80, 32);
				// The name carries the option's index, which the tests use to find each button.
				// TabIndex starts at 10, so these buttons follow the designer's controls, which
				// use 0 to 8.
				btnBetOption.Name = "btnBetOption" + i.ToString();
				btnBetOption.TabIndex = 10 + i;
				btnBetOption.Text = m_bettingLayout.BetOptions[i].Name;
				// The Tag holds the BetOption itself, and btnBetOption_Click reads the option from
				// it.
				btnBetOption.Tag = m_bettingLayout.BetOptions[i];
				btnBetOption.Click += new System.EventHandler(this.btnBetOption_Click);
				this.Controls.Add(btnBetOption);
			}

			UpdateDisplay();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblResult = new System.Windows.Forms.Label();
			this.lblChipsAvailable = new System.Windows.Forms.Label();
			this.lblChipsBet = new System.Windows.Forms.Label();
			this.lblTotalChips = new System.Windows.Forms.Label();
			this.lblTotalSpins = new System.Windows.Forms.Label();
			this.btnSpin = new System.Windows.Forms.Button();
			this.btnResetStatistics = new System.Windows.Forms.Button();
			this.dgCurrentBets = new System.Windows.Forms.DataGridView();
			this.dgStatistics = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgCurrentBets)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgStatistics)).BeginInit();
			this.SuspendLayout();
			// 
			// lblResult
			// 
			this.lblResult.Location = new System.Drawing.Point(8, 184);
			this.lblResult.Name = "lblResult";
			this.lblResult.Size = new System.Drawing.Size(200, 24);
			this.lblResult.TabIndex = 0;
			this.lblResult.Text = "Place your bets, then spin.";
			// 
			// lblChipsAvailable
			// 
			this.lblChipsAvailable.Location = new System.Drawing.Point(216, 184);
			this.lblChipsAvailable.Name = "lblChipsAvailable";
			this.lblChipsAvailable.Size = new System.Drawing.Size(168, 24);
			this.lblChipsAvailable.TabIndex = 1;
			// 
			// lblChipsBet
			// 
			this.lblChipsBet.Location = new System.Drawing.Point(392, 184);
			this.lblChipsBet.Name = "lblChipsBet";
			this.lblChipsBet.Size = new System.Drawing.Size(160, 24);
			this.lblChipsBet.TabIndex = 2;
			// 
			// lblTotalChips
			// 
			this.lblTotalChips.Location = new System.Drawing.Point(560, 184);
			this.lblTotalChips.Name = "lblTotalChips";
			this.lblTotalChips.Size = new System.Drawing.Size(160, 24);
			this.lblTotalChips.TabIndex = 3;
			// 
			// btnSpin
			// 
			this.btnSpin.Location = new System.Drawing.Point(8, 216);
			this.btnSpin.Name = "btnSpin";
			this.btnSpin.Size = new System.Drawing.Size(96, 32);
			this.btnSpin.TabIndex = 4;
			this.btnSpin.Text = "Spin";
			this.btnSpin.Click += new System.EventHandler(this.btnSpin_Click);
			// 
			// btnResetStatistics
			// 
			this.btnResetStatistics.Location = new System.Drawing.Point(112, 216);
			this.btnResetStatistics.Name = "btnResetStatistics";
			this.btnResetStatistics.Size = new System.Drawing.Size(128, 32);
			this.btnResetStatistics.TabIndex = 5;
			this.btnResetStatistics.Text = "Reset Statistics";
			this.btnResetStatistics.Click += new System.EventHandler(this.btnResetStatistics_Click);
			// 
			// lblTotalSpins
			// 
			this.lblTotalSpins.Location = new System.Drawing.Point(256, 224);
			this.lblTotalSpins.Name = "lblTotalSpins";
			this.lblTotalSpins.Size = new System.Drawing.Size(160, 24);
			this.lblTotalSpins.TabIndex = 6;
			// 
			// dgCurrentBets
			// 
			this.dgCurrentBets.AllowUserToAddRows = false;
			this.dgCurrentBets.Location = new System.Drawing.Point(8, 256);
			this.dgCurrentBets.Name = "dgCurrentBets";
			this.dgCurrentBets.ReadOnly = true;
			this.dgCurrentBets.Size = new System.Drawing.Size(240, 280);
			this.dgCurrentBets.TabIndex = 7;
			// 
			// dgStatistics
			// 
			this.dgStatistics.AllowUserToAddRows = false;
			this.dgStatistics.Location = new System.Drawing.Point(256, 256);
			this.dgStatistics.Name = "dgStatistics";
			this.dgStatistics.ReadOnly = true;
			this.dgStatistics.Size = new System.Drawing.Size(464, 280);
			this.dgStatistics.TabIndex = 8;
			// 
			// RouletteTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(728, 544);
			this.Controls.Add(this.dgStatistics);
			this.Controls.Add(this.dgCurrentBets);
			this.Controls.Add(this.lblTotalSpins);
			this.Controls.Add(this.btnResetStatistics);
			this.Controls.Add(this.btnSpin);
			this.Controls.Add(this.lblTotalChips);
			this.Controls.Add(this.lblChipsBet);
			this.Controls.Add(this.lblChipsAvailable);
			this.Controls.Add(this.lblResult);
			this.Name = "RouletteTable";
			this.Text = "Roulette";
			((System.ComponentModel.ISupportInitialize)(this.dgCurrentBets)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgStatistics)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Windows Forms needs the STAThread attribute above. Run keeps the message loop going
			// until the table closes.
			Application.Run(new RouletteTable());
		}

		/// <summary>
		/// Shows the player's chips, the wheel's spin count, the current bets and every option's
		/// statistics.
		/// </summary>
		private void UpdateDisplay()
		{
			lblChipsAvailable.Text = "Chips Available: " + m_player.ChipsAvailable.ToString();
			lblChipsBet.Text = "Chips Bet: " + m_player.ChipsBet.ToString();
			lblTotalChips.Text = "Total Chips: " + m_player.TotalChips.ToString();
			lblTotalSpins.Text = "Spins: " + m_rouletteWheel.TotalSpins.ToString();
			dgCurrentBets.DataSource = m_player.CurrentBets;

			// A new table is built on every call, so the grid never shows stale values. Columns
			// added without a type hold strings. Rows follow the order of the layout's BetOptions.
			System.Data.DataTable statistics = new System.Data.DataTable("Statistics");
			statistics.Columns.Add("Bet Option");
			statistics.Columns.Add("Occurrences");
			statistics.Columns.Add("Percentage");
			statistics.Columns.Add("Hits in a Row");
			statistics.Columns.Add("Most Hits in a Row");
			statistics.Columns.Add("Misses in a Row");
			statistics.Columns.Add("Most Misses in a Row");
			foreach (Casino.Roulette.BetOption betOption in m_bettingLayout.BetOptions)
			{
				Casino.Roulette.Statistics stats = betOption.Statistics;
				statistics.Rows.Add(new object[] {betOption.Name, stats.TotalOccurrences, stats.Percentage,
					stats.CurrentConsecutiveOccurrences, stats.HighestConsecutiveOccurrences,
					stats.CurrentConsecutiveNonOccurrences, stats.HighestConsecutiveNonOccurrences});
			}
			dgStatistics.DataSource = statistics;
		}

		private void btnBetOption_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the shared player, wheel and layout, so it changes the bet on the
			// layout and the player's chips directly.
			Casino.Roulette.BetOption betOption = (Casino.Roulette.BetOption)((Button)sender).Tag;
			using (PlaceBet placeBet = new PlaceBet(betOption, m_player, m_rouletteWheel, m_bettingLayout))
			{
				// ShowDialog blocks until the dialog closes. The display is refreshed afterwards
				// whether or not anything changed.
				placeBet.ShowDialog(this);
			}
			UpdateDisplay();
		}

		private void btnSpin_Click(object sender, System.EventArgs e)
		{
			Casino.Roulette.RouletteResult result = m_rouletteWheel.Spin();
			m_dealer.IndicateWinningBets(result);
			// ProcessBets reads MatchesCurrentResult to pay the winners and UpdateStatistics
			// clears it, so the bets are settled before the statistics are updated.
			m_dealer.ProcessBets();
			m_dealer.UpdateAllBetOptionStats();
			// Rebuilds the player's bet list after settlement, so the grid stops showing bets that
			// were just paid or taken.
			m_player.ListCurrentBets(m_bettingLayout);
			lblResult.Text = "Result: " + result.Name + " " + result.Color;
			UpdateDisplay();
		}

		private void btnResetStatistics_Click(object sender, System.EventArgs e)
		{
			// The dealer clears every option's statistics and also the wheel's spin count, as the
			// window tests check.
			m_dealer.ResetAllStats();
			UpdateDisplay();
		}
	}
}
