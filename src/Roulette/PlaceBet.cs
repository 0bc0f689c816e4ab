/*
 * Shows a dialog for placing, changing or withdrawing one player's chip stake on a single roulette
 * bet option. The constructor stores the option, player, wheel and layout and fills the
 * description with the option's occurrence statistics. On load the form centres itself over the
 * active form, prefills the spinner from any existing bet by this player and caps it at what the
 * player could stake. The Bet click then updates or adds the player's Bet, shifts chips between
 * ChipsAvailable and ChipsBet, refreshes the layout's bet listing and closes; Cancel closes
 * through CancelButton.
 */
namespace Roulette
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class PlaceBet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblBetOptionName;
		private System.Windows.Forms.Label lblBetOptionDescription;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblChipsAvailable;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnBet;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.NumericUpDown nudChips;
		private Casino.Roulette.BetOption m_betOption;
		private Casino.Roulette.Player m_player;
		private Casino.Roulette.RouletteWheel m_rouletteWheel;
		private int chipsBeforeBetModification;
		private Casino.Roulette.RouletteBettingLayout m_bettingLayout;

		public PlaceBet(Casino.Roulette.BetOption betOption,
		                Casino.Roulette.Player player,
		                Casino.Roulette.RouletteWheel rouletteWheel,
		                Casino.Roulette.RouletteBettingLayout bettingLayout)
		{
			InitializeComponent();
			
			m_betOption = betOption;
			m_player = player;
			m_bettingLayout = bettingLayout;
			m_rouletteWheel = rouletteWheel;
			this.Text = "Bet on " + betOption.Name;
			// The spin count comes from the wheel, while the occurrence count and percentage come
			// from the option's own statistics.
			lblBetOptionDescription.Text = betOption.Description + "  So far, out of " + 
				rouletteWheel.TotalSpins.ToString() + " spins, " + m_betOption.Name +
				" has occurred " + m_betOption.Statistics.TotalOccurrences + " times (" +
				m_betOption.Statistics.Percentage + "%).";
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
			this.lblBetOptionName = new System.Windows.Forms.Label();
			this.lblBetOptionDescription = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nudChips = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.lblChipsAvailable = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnBet = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudChips)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBetOptionName
			// 
			this.lblBetOptionName.Location = new System.Drawing.Point(8, 8);
			this.lblBetOptionName.Name = "lblBetOptionName";
			this.lblBetOptionName.Size = new System.Drawing.Size(248, 24);
			this.lblBetOptionName.TabIndex = 0;
			// 
			// lblBetOptionDescription
			// 
			this.lblBetOptionDescription.Location = new System.Drawing.Point(16, 32);
			this.lblBetOptionDescription.Name = "lblBetOptionDescription";
			this.lblBetOptionDescription.Size = new System.Drawing.Size(352, 128);
			this.lblBetOptionDescription.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblBetOptionDescription);
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 176);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "About This Bet Option";
			// 
			// nudChips
			// 
			this.nudChips.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nudChips.Location = new System.Drawing.Point(408, 96);
			this.nudChips.Name = "nudChips";
			this.nudChips.Size = new System.Drawing.Size(184, 38);
			this.nudChips.TabIndex = 3;
			this.nudChips.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(376, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 23);
			this.label1.TabIndex = 4;
			this.label1.Text = "Chips Available:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblChipsAvailable
			// 
			this.lblChipsAvailable.Location = new System.Drawing.Point(496, 8);
			this.lblChipsAvailable.Name = "lblChipsAvailable";
			this.lblChipsAvailable.TabIndex = 5;
			this.lblChipsAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(408, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(144, 32);
			this.label2.TabIndex = 6;
			this.label2.Text = "How many chips do you want to bet?";
			// 
			// btnBet
			// 
			this.btnBet.Location = new System.Drawing.Point(408, 192);
			this.btnBet.Name = "btnBet";
			this.btnBet.TabIndex = 7;
			this.btnBet.Text = "Bet";
			this.btnBet.Click += new System.EventHandler(this.btnBet_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(517, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			// 
			// PlaceBet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(616, 248);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnBet);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblChipsAvailable);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudChips);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblBetOptionName);
			this.Name = "PlaceBet";
			this.Text = "Place Bet";
			this.Load += new System.EventHandler(this.PlaceBet_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudChips)).EndInit();
			this.ResumeLayout(false);
		}

		private void btnBet_Click(object sender, System.EventArgs e)
		{
			bool playerHasBetHere = false;

			// The loop matches bets by player and stops at the first match, so each player is
			// treated as holding at most one bet on this option.
			foreach (Casino.Roulette.Bet thisBet in m_betOption.Bets)
			{
				if (thisBet.Player == m_player) //this player has bet on this bet already
				{
					// This is positive when the stake shrinks. For a bet of 10 and a spinner value
					// of 4 it is 6, which returns 6 chips. For a spinner value of 15 it is -5,
					// which takes 5 more chips from the player.
					int chipsTakenOffBet = thisBet.Chips - 
						Convert.ToInt32(nudChips.Value);
					// A zero value removes the bet, so the whole stake counts as taken off. The
					// break below leaves the loop right after the collection changes.
					if (nudChips.Value > 0)
						thisBet.Chips = Convert.ToInt32(nudChips.Value);
					else
						m_betOption.Bets.Remove(thisBet);

					//fix player's bet totals
					thisBet.Player.ChipsBet -= chipsTakenOffBet;
					m_player.ChipsAvailable += chipsTakenOffBet;

					playerHasBetHere = true;
					break;
				}
			}

			if (!playerHasBetHere) 
			{
				//this is a new Player for this particular BetOption payout
				Casino.Roulette.Bet newBet = new Casino.Roulette.Bet(m_player, Convert.ToInt32(nudChips.Value));
				// A new bet moves the spinner value out of ChipsAvailable and into ChipsBet.
				m_betOption.Bets.Add(newBet);
				m_player.ChipsAvailable -= Convert.ToInt32(nudChips.Value);
				m_player.ChipsBet = Convert.ToInt32(nudChips.Value) + m_player.ChipsBet;
			}

			// The layout listing is refreshed before the form closes, so it shows the changed
			// stake.
			m_player.ListCurrentBets(m_bettingLayout);
			this.Close();
		}

		private void PlaceBet_Load(object sender, System.EventArgs e)
		{
			// The form is centred over whichever form is active when it loads.
			this.Left = (Form.ActiveForm.Left + Form.ActiveForm.Right)/2 - this.Width/2;
			this.Top = (Form.ActiveForm.Top + Form.ActiveForm.Bottom)/2 - this.Height/2;

			lblBetOptionName.Text = m_betOption.Name;
			lblChipsAvailable.Text = m_player.ChipsAvailable.ToString();
			foreach (Casino.Roulette.Bet thisBet in m_betOption.Bets)
			{
				if (thisBet.Player == m_player) //then we're modifying the current bet
				{
					btnBet.Text = "Save";
					// Prefills from this player's bet, as the Bet click matches the bet by player.
					// The Maximum is raised first, as the Value must not exceed it.
					nudChips.Maximum = m_player.ChipsAvailable + thisBet.Chips;
					// The spinner starts at the player's current stake on this option.
					nudChips.Value = thisBet.Chips;
					break;
				}
			}
			chipsBeforeBetModification = Convert.ToInt32(nudChips.Value);
			// With no existing bet, the spinner keeps its default value, so the cap becomes all
			// available chips. With an existing bet, this repeats the cap set above.
			nudChips.Maximum = m_player.ChipsAvailable + nudChips.Value;
		}
	}
}
