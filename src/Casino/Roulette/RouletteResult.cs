/*
 * Represents one roulette outcome as plain data: an index, a name and a color set at construction,
 * plus thirteen flags for the outside-bet groups it belongs to. The constructor leaves every flag
 * false, so callers must set each flag that applies through its property. No member derives one
 * value from another.
 */
using System;

namespace Casino.Roulette
{
    public class RouletteResult
    {
        /// <summary>
        /// Name and color are stored exactly as given, and null or empty strings are accepted.
        /// </summary>
        private string m_Name;
        private string m_Color;
        /// <summary>
        /// Each flag starts false, the default for bool, and changes only through its property
        /// setter.
        /// </summary>
        private bool m_IsRed;
        private bool m_IsBlack;
        private bool m_IsGreen;
        private bool m_Is1to18;
        private bool m_Is19to36;
        private bool m_IsEven;
        private bool m_IsOdd;
        private bool m_Is1st12;
        private bool m_Is2nd12;
        private bool m_Is3rd12;
        private bool m_IsColumn1;
        private bool m_IsColumn2;
        private bool m_IsColumn3;
        /// <summary>
        /// Index for this result in primary ball track
        /// </summary>
        private int m_index = -1;



        /// <summary>
        /// Performs no validation: any index, including a negative one, and any strings are kept
        /// unchanged.
        /// </summary>
        public RouletteResult(int index, string name, string color)
        {
            m_index = index;
            m_Name = name;
            m_Color = color;
        }

        /// <summary>
        /// The setter accepts any int, so Index can be changed after construction without checks.
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        public string Color
        {
            get
            {
                return m_Color;
            }
            set
            {
                m_Color = value;
            }
        }

        /// <summary>
        /// The three color flags are set separately, so setting one does not clear the others or
        /// update Color.
        /// </summary>
        public bool IsRed
        {
            get
            {
                return m_IsRed;
            }
            set
            {
                m_IsRed = value;
            }
        }

        public bool IsBlack
        {
            get
            {
                return m_IsBlack;
            }
            set
            {
                m_IsBlack = value;
            }
        }

        public bool IsGreen
        {
            get
            {
                return m_IsGreen;
            }
            set
            {
                m_IsGreen = value;
            }
        }

        /// <summary>
        /// The low-half and high-half flags are independent, so both, one or neither may be true.
        /// </summary>
        public bool Is1to18
        {
            get
            {
                return m_Is1to18;
            }
            set
            {
                m_Is1to18 = value;
            }
        }

        public bool Is19to36
        {
            get
            {
                return m_Is19to36;
            }
            set
            {
                m_Is19to36 = value;
            }
        }

        /// <summary>
        /// Even and odd are stored flags and are not computed from Name or Index.
        /// </summary>
        public bool IsEven
        {
            get
            {
                return m_IsEven;
            }
            set
            {
                m_IsEven = value;
            }
        }

        public bool IsOdd
        {
            get
            {
                return m_IsOdd;
            }
            set
            {
                m_IsOdd = value;
            }
        }

        /// <summary>
        /// The dozen flags are independent of Index, and the class does not check how many are set.
        /// </summary>
        public bool Is1st12
        {
            get
            {
                return m_Is1st12;
            }
            set
            {
                m_Is1st12 = value;
            }
        }

        public bool Is2nd12
        {
            get
            {
                return m_Is2nd12;
            }
            set
            {
                m_Is2nd12 = value;
            }
        }

        public bool Is3rd12
        {
            get
            {
                return m_Is3rd12;
            }
            set
            {
                m_Is3rd12 = value;
            }
        }

        /// <summary>
        /// The column flags follow the same pattern: plain storage with no link to the other
        /// properties.
        /// </summary>
        public bool IsColumn1
        {
            get
            {
                return m_IsColumn1;
            }
            set
            {
                m_IsColumn1 = value;
            }
        }

        public bool IsColumn2
        {
            get
            {
                return m_IsColumn2;
            }
            set
            {
                m_IsColumn2 = value;
            }
        }

        public bool IsColumn3
        {
            get
            {
                return m_IsColumn3;
            }
            set
            {
                m_IsColumn3 = value;
            }
        }
    }
}
