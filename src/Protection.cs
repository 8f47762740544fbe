/*
 * Decides whether a registration key is valid by checking a fixed prefix and the character-code
 * sums of two four-character groups.
 */
using System;

namespace PasGen
{
    public class Protection
    {
        /// <summary>
        /// Checks whether the registration key is valid
        /// </summary>
        /// <param name="key">Key to Check if the Pasgen is registered</param>
        /// <returns>If the Pasgen is registered bool is true else is false</returns>
        public static bool CheckKey(string key)
        {
            if (String.IsNullOrEmpty(key))
                return false;

            // Spaces and punctuation are stripped from the ends only, so a key wrapped in quotes
            // still passes. The character at index 6, between the prefix and the first group, is
            // never examined.
            key = key.Trim(new char[] { ' ', '.', ',', '!', '?', ';', '"', '\'', '`' });

            if (key.Length != 15)
                return false;

            string token = key.Substring(0, 6);
            string code1 = key.Substring(7, 4);
            string code2 = key.Substring(11, 4);

            if (String.Compare(token, "PASGEN", true) != 0)
                return false;
            if (!divider(code1, 5))
                return false;
            if (!divider(code2, 11))
                return false;

            return true;
        }

        /// <summary>
        /// Uppercases the text, adds up the UTF-16 codes of its characters and reports whether that
        /// sum divides evenly by d.
        /// </summary>
        private static bool divider(string ordinal, int d)
        {
            string au = ordinal.ToUpper();
            int sum = 0;
            foreach (char z in au)
                sum += Convert.ToInt32(z);

            return ((sum % d) == 0);
        }
    }
}
