/*
 * Returns a fair coin flip, true or false, drawn from one Random instance that is created on first
 * use and then shared.
 */
using System;

namespace Casino
{
    public class Common
    {
        private static System.Random objRandom;

        /// <summary>
        /// Random Number Generator
        /// </summary>
        public static bool RandomBool()
        {
            if (objRandom == null)
            {
                objRandom = new Random();
            }

            // Next(2) yields 0 or 1, and only 1 maps to true.
            int iRoll = objRandom.Next(2);

            if (iRoll == 1)
            {
                return true;
            }

            return false;
        }
    }
}
