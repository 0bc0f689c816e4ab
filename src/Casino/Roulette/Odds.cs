/*
 * Builds a fixed odds label such as 1 in 38 from two counts; ToString returns it unchanged.
 */
namespace Casino.Roulette
{
    public class Odds
    {
        private string m_odds;
        public Odds(int outcomesSelected, int outcomesPossible)
        {
            m_odds = outcomesSelected.ToString() + " in " + outcomesPossible.ToString();
        }

        public override string ToString()
        {
            return m_odds;
        }
    }
}
