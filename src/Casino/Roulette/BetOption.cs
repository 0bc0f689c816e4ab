/*
 * Holds one roulette bet option: its name, payoff multiplier, odds, description, the bets placed
 * on it and its running statistics. After a spin the caller sets MatchesCurrentResult on each
 * option the result hit, then calls UpdateStatistics with the running spin count. That call
 * records a hit or a miss, recomputes the percentage, updates the current and record streaks, and
 * clears the flag, so each spin starts unmatched. ResetStatistics zeroes all six counters of the
 * Statistics object.
 */
using System.Collections.Generic;
using System.Collections;

namespace Casino.Roulette
{
    public class BetOption
    {
        #region Member Variables

        private string m_Name;
        private int m_PayoffCoefficient;
        private string m_Description;
        private Odds m_odds;
        private Statistics m_statistics;
        /// <summary>
        /// Set by the caller when the latest spin hits this option. UpdateStatistics reads it and
        /// clears it after a hit.
        /// </summary>
        private bool m_matchesCurrentResult;
        /// <summary>
        /// An untyped list of bets; the Bets setter can replace it as a whole.
        /// </summary>
        private ArrayList m_alBets = new ArrayList();

        #endregion

        #region Constructor

        public BetOption(string Name, int PayoffCoefficient, Odds odds)
        {
            m_Name = Name;
            m_Description = Description;
            m_PayoffCoefficient = PayoffCoefficient;
            m_odds = odds;
            m_statistics = new Statistics();
        }

        #endregion

        #region Properties

        public int PayoffCoefficient
        {
            get
            {
                return m_PayoffCoefficient;
            }
        }

        public ArrayList Bets
        {
            get
            {
                return m_alBets;
            }
            set
            {
                m_alBets = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        public Odds Odds
        {
            get
            {
                return m_odds;
            }
        }

        public Statistics Statistics
        {
            get
            {
                return m_statistics;
            }
        }

        public bool MatchesCurrentResult
        {
            get
            {
                return m_matchesCurrentResult;
            }
            set
            {
                m_matchesCurrentResult = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// ArrayList.Remove drops the first element equal to bet and leaves the list unchanged when
        /// none matches.
        /// </summary>
        public void RemoveBet(Bet bet)
        {
            Bets.Remove(bet);
        }


        /// <summary>
        /// totalSpins must already count the spin being recorded and must not be zero, because
        /// CalculatePercentage divides by it. Example: a hit on spin 4 after 1 earlier hit makes 2
        /// occurrences, and 2 / 4 gives 50.00.
        /// </summary>
        public void UpdateStatistics(int totalSpins)
        {
            if (MatchesCurrentResult)
            {
                Statistics.TotalOccurrences++;
                Statistics.Percentage = Statistics.CalculatePercentage(Statistics.TotalOccurrences, totalSpins);
                Statistics.CurrentConsecutiveNonOccurrences = 0;
                // A hit ends the miss streak and extends the hit streak; the record is raised only
                // when the streak passes it.
                Statistics.CurrentConsecutiveOccurrences++;

                if (Statistics.CurrentConsecutiveOccurrences > Statistics.HighestConsecutiveOccurrences)
                {
                    Statistics.HighestConsecutiveOccurrences = Statistics.CurrentConsecutiveOccurrences;
                }

                // Clearing the flag means the caller must set it again for every matching spin; on
                // a miss it is already false.
                MatchesCurrentResult = false;
            }
            else
            {
                // The percentage is recomputed even on a miss, because the spin count grew while
                // the occurrence count did not.
                Statistics.Percentage = Statistics.CalculatePercentage(Statistics.TotalOccurrences, totalSpins);
                Statistics.CurrentConsecutiveOccurrences = 0;
                Statistics.CurrentConsecutiveNonOccurrences++;

                if (Statistics.CurrentConsecutiveNonOccurrences > Statistics.HighestConsecutiveNonOccurrences)
                {
                    Statistics.HighestConsecutiveNonOccurrences = Statistics.CurrentConsecutiveNonOccurrences;
                }
            }
            

        }

        /// <summary>
        /// Leaves MatchesCurrentResult and Bets untouched.
        /// </summary>
        public void ResetStatistics()
        {
            Statistics.TotalOccurrences = 0;
            Statistics.Percentage = 0;
            Statistics.CurrentConsecutiveOccurrences = 0;
            Statistics.CurrentConsecutiveNonOccurrences = 0;
            Statistics.HighestConsecutiveOccurrences = 0;
            Statistics.HighestConsecutiveNonOccurrences = 0;
        }

        #endregion
    }
}
