/*
 * Models a coin whose face is drawn from Common.RandomBool when it is built and drawn again on
 * each Flip call. IsHeads exposes the latest face, and Flip returns it as the text Heads or Tails.
 */
namespace Casino.CoinFlip
{
    public class Coin
    {
        #region member variables
        private bool m_IsHeads;
        #endregion


        #region Constructor
        public Coin()
        {
            m_IsHeads = Common.RandomBool();
        }
        #endregion
        #region getter/setter properties
        public bool IsHeads
        {
            get
            {
                return m_IsHeads;
            }
        }
        #endregion

        #region methods
        public string Flip()
        {
            //--Update the member variable that represents heads or tails--
            m_IsHeads = Common.RandomBool();

            // Reads the face through the property, so the returned text agrees with the value just
            // stored.
            if (IsHeads)
            {
                return "Heads";
            }
            else
            {
                return "Tails";
            }

        }
        #endregion
    }
}
