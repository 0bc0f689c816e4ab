/*
 * Builds the fixed set of 50 bet options for a 38-pocket wheel with 0 and 00. The set holds 38
 * single numbers, six even-money options and six dozen or column options. Each option is given a
 * name, a payoff multiplier and its odds out of 38. A final loop then writes each description from
 * those values. The array is exposed through BetOptions, which callers can read or replace.
 */
namespace Casino.Roulette
{
    public class RouletteBettingLayout
    {
        /// <summary>
        /// Index layout: 0 to 36 hold those numbers, 37 holds 00, 38 to 43 hold the even-money
        /// bets, and 44 to 49 hold the dozens and columns.
        /// </summary>
        private BetOption[] m_betOptions;

        /// <summary>
        /// The array size must equal the highest index assigned plus one. The description loop
        /// touches every slot, so an unfilled slot would throw a NullReferenceException.
        /// </summary>
        public RouletteBettingLayout()
        {
            //--Set up every possible bet option--
            //--Total of 50 bet options--

            m_betOptions = new BetOption[50];

            //--Bets for single numbers, 0 through 36 and 00--
            m_betOptions[0] = new BetOption("0",35,new Odds(1,38));
            // Single numbers pay 35 and cover 1 of the 38 pockets.
            m_betOptions[1] = new BetOption("1", 35, new Odds(1, 38));
            m_betOptions[2] = new BetOption("2", 35, new Odds(1, 38));
            m_betOptions[3] = new BetOption("3", 35, new Odds(1, 38));
            m_betOptions[4] = new BetOption("4", 35, new Odds(1, 38));
            m_betOptions[5] = new BetOption("5", 35, new Odds(1, 38));
            m_betOptions[6] = new BetOption("6", 35, new Odds(1, 38));
            m_betOptions[7] = new BetOption("7", 35, new Odds(1, 38));
            m_betOptions[8] = new BetOption("8", 35, new Odds(1, 38));
            m_betOptions[9] = new BetOption("9", 35, new Odds(1, 38));
            m_betOptions[10] = new BetOption("10", 35, new Odds(1, 38));
            m_betOptions[11] = new BetOption("11", 35, new Odds(1, 38));
            m_betOptions[12] = new BetOption("12", 35, new Odds(1, 38));
            m_betOptions[13] = new BetOption("13", 35, new Odds(1, 38));
            m_betOptions[14] = new BetOption("14", 35, new Odds(1, 38));
            m_betOptions[15] = new BetOption("15", 35, new Odds(1, 38));
            m_betOptions[16] = new BetOption("16", 35, new Odds(1, 38));
            m_betOptions[17] = new BetOption("17", 35, new Odds(1, 38));
            m_betOptions[18] = new BetOption("18", 35, new Odds(1, 38));
            m_betOptions[19] = new BetOption("19", 35, new Odds(1, 38));
            m_betOptions[20] = new BetOption("20", 35, new Odds(1, 38));
            m_betOptions[21] = new BetOption("21", 35, new Odds(1, 38));
            m_betOptions[22] = new BetOption("22", 35, new Odds(1, 38));
            m_betOptions[23] = new BetOption("23", 35, new Odds(1, 38));
            m_betOptions[24] = new BetOption("24", 35, new Odds(1, 38));
            m_betOptions[25] = new BetOption("25", 35, new Odds(1, 38));
            m_betOptions[26] = new BetOption("26", 35, new Odds(1, 38));
            m_betOptions[27] = new BetOption("27", 35, new Odds(1, 38));
            m_betOptions[28] = new BetOption("28", 35, new Odds(1, 38));
            m_betOptions[29] = new BetOption("29", 35, new Odds(1, 38));
            m_betOptions[30] = new BetOption("30", 35, new Odds(1, 38));
            m_betOptions[31] = new BetOption("31", 35, new Odds(1, 38));
            m_betOptions[32] = new BetOption("32", 35, new Odds(1, 38));
            m_betOptions[33] = new BetOption("33", 35, new Odds(1, 38));
            m_betOptions[34] = new BetOption("34", 35, new Odds(1, 38));
            m_betOptions[35] = new BetOption("35", 35, new Odds(1, 38));
            m_betOptions[36] = new BetOption("36", 35, new Odds(1, 38));
            // 00 comes after 36, so an index equals its number only for 0 through 36.
            m_betOptions[37] = new BetOption("00", 35, new Odds(1, 38));

            //--Bets for color, even and odd, and halves--
            m_betOptions[38] = new BetOption("Red", 1, new Odds(18, 38));
            // Even-money bets pay 1 and cover 18 pockets each. 0 and 00 fall in none of them,
            // which is why a pair such as Red and Black covers only 36 of the 38 pockets.
            m_betOptions[39] = new BetOption("Black", 1, new Odds(18, 38));
            m_betOptions[40] = new BetOption("Even", 1, new Odds(18, 38));
            m_betOptions[41] = new BetOption("Odd", 1, new Odds(18, 38));
            // The halves leave out 0 and 00 in the same way.
            m_betOptions[42] = new BetOption("1 to 18", 1, new Odds(18, 38));
            m_betOptions[43] = new BetOption("19 to 36", 1, new Odds(18, 38));

            //--Bets for dozens and columns--
            m_betOptions[44] = new BetOption("1st 12", 2, new Odds(12, 38));
            // Dozens and columns pay 2 and cover 12 of the 38 pockets each.
            m_betOptions[45] = new BetOption("2nd 12", 2, new Odds(12, 38));
            m_betOptions[46] = new BetOption("3rd 12", 2, new Odds(12, 38));
            m_betOptions[47] = new BetOption("Column 1", 2, new Odds(12, 38));
            m_betOptions[48] = new BetOption("Column 2", 2, new Odds(12, 38));
            m_betOptions[49] = new BetOption("Column 3", 2, new Odds(12, 38));


            // This must run after every slot is filled, because it reads Name and Odds. For slot
            // 38 it yields: The odds of a spin resulting in Red are 18 in 38.
            foreach (BetOption thisBetOption in m_betOptions)
            {
                thisBetOption.Description = "The odds of a spin resulting in " + thisBetOption.Name + " are " + thisBetOption.Odds.ToString() + ".";
            }
        }

        /// <summary>
        /// The setter takes the caller's array without checks, so its length and order may differ
        /// from the 50 slots set above.
        /// </summary>
        public BetOption[] BetOptions
        {
            get
            {
                return m_betOptions;
            }
            set
            {
                m_betOptions = value;
            }
        }

    }
}
