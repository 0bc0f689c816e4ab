/*
 * Declares a game type built from a name and an array of bet options.
 */
namespace Casino.Roulette
{
    public class CasinoGame
    {
        public CasinoGame(string Name, BetOption[] listofBetOptions)
        {

        }
    }
}
