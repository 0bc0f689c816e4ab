/*
 * Holds the counters for one bet option over a run of spins: total hits, hit percentage, the
 * current hit and miss streaks, and the longest of each. The properties are plain read-write
 * values with no checks, so keeping them consistent is left to the caller, for example
 * BetOption.UpdateStatistics. The static CalculatePercentage method turns a hit count and a spin
 * count into a percentage rounded to two decimal places.
 */
using System;

namespace Casino.Roulette
{
    public class Statistics
    {
        #region Member Variables

        private int m_TotalOccurrences;
        /// <summary>
        /// Stored on a 0 to 100 scale, not as a fraction.
        /// </summary>
        private decimal m_Percentage;
        private int m_CurrentConsecutiveOccurrences;
        private int m_CurrentConsecutiveNonOccurrences;
        private int m_HighestConsecutiveOccurrences;
        private int m_HighestConsecutiveNonOccurrences;

        #endregion

        #region Constructors

        /// <summary>
        /// Every counter starts at zero through the field defaults.
        /// </summary>
        public Statistics()
        {

        }

        #endregion

        #region Properties

        public int TotalOccurrences
        {
            get
            {
                return m_TotalOccurrences;
            }
            set
            {
                m_TotalOccurrences = value;
            }
        }

        public decimal Percentage
        {
            get
            {
                return m_Percentage;
            }
            set
            {
                m_Percentage = value;
            }
        }

        public int CurrentConsecutiveOccurrences
        {
            get
            {
                return m_CurrentConsecutiveOccurrences;
            }
            set
            {
                m_CurrentConsecutiveOccurrences = value;
            }
        }

        public int CurrentConsecutiveNonOccurrences
        {
            get
            {
                return m_CurrentConsecutiveNonOccurrences;
            }
            set
            {
                m_CurrentConsecutiveNonOccurrences = value;
            }
        }

        public int HighestConsecutiveOccurrences
        {
            get
            {
                return m_HighestConsecutiveOccurrences;
            }
            set
            {
                m_HighestConsecutiveOccurrences = value;
            }
        }

        public int HighestConsecutiveNonOccurrences
        {
            get
            {
                return m_HighestConsecutiveNonOccurrences;
            }
            set
            {
                m_HighestConsecutiveNonOccurrences = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A spins value of 0 makes the decimal division throw DivideByZeroException. Example: 5
        /// hits over 38 spins gives 0.131578... times 100, which is 13.1578..., rounded to 13.16.
        /// </summary>
        public static decimal CalculatePercentage(int numberOfOccurrences, int spins)
        {
            decimal percentage = (System.Convert.ToDecimal(numberOfOccurrences) / System.Convert.ToDecimal(spins)) * 100;
            // decimal.Round without a mode argument uses banker's rounding, so a midpoint such as
            // 12.125 becomes 12.12, not 12.13.
            percentage = decimal.Round(percentage, 2);
            return percentage;
        }
        #endregion
    }
}
