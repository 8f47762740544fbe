/*
 * Makes passwords from the chosen character sets; the main window fills the options from its
 * controls. Needs no WPF. Randomness comes from System.Security.Cryptography's
 * RandomNumberGenerator. Generate throws ArgumentException, with a message for the user, when the
 * length or quantity is below 1 or no character can be drawn, and then makes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PasGen
{
    public class PasswordGenerator
    {
        private const string UpperSet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string LowerSet = "abcdefghijklmnopqrstuvwxyz";
        private const string NumberSet = "0123456789";
        private const string SpecialSet = "!#$%&()*+-./:;<=>?@[]^_{|}~";
        private const string Vowels = "aeiou";
        private const string DubiousSet = "0Oo1lI|";

        private readonly RandomNumberGenerator _random = RandomNumberGenerator.Create();

        public bool UseUpper { get; set; }
        public bool UseLower { get; set; }
        public bool UseNumbers { get; set; }
        public bool UseSpecial { get; set; }
        public bool UseCustom { get; set; }
        public string CustomSet { get; set; }
        public bool ExcludeDubious { get; set; }
        public bool UsePronouncing { get; set; }

        /// <summary>
        /// With UsePronouncing, how many characters of each password come from the chosen sets
        /// other than the letters.
        /// </summary>
        public int PronouncingValue { get; set; }

        public List<string> Generate(int length, int quantity)
        {
            if (length < 1)
                throw new ArgumentException("The password length must be at least 1.");
            if (quantity < 1)
                throw new ArgumentException("The number of passwords must be at least 1.");

            string letters = (UseUpper ? UpperSet : "") + (UseLower ? LowerSet : "");
            string others = (UseNumbers ? NumberSet : "") + (UseSpecial ? SpecialSet : "") + (UseCustom ? CustomSet ?? "" : "");
            string pool = Pool(letters, others);
            string consonants = Pool(letters.Where(c => Vowels.IndexOf(Char.ToLowerInvariant(c)) < 0));
            string vowels = Pool(letters.Where(c => Vowels.IndexOf(Char.ToLowerInvariant(c)) >= 0));
            string otherPool = Pool(others);

            var passwords = new List<string>();
            for (int i = 0; i < quantity; i++)
                passwords.Add(UsePronouncing ? MakePronounceable(length, consonants, vowels, otherPool) : MakePlain(length, pool));
            return passwords;
        }

        private string MakePlain(int length, string pool)
        {
            var password = new StringBuilder();
            for (int i = 0; i < length; i++)
                password.Append(Pick(pool));
            return password.ToString();
        }

        /// <summary>
        /// Letters alternate consonant and vowel, starting with a consonant, in the chosen cases;
        /// then PronouncingValue characters from the other sets are put in at random places.
        /// </summary>
        private string MakePronounceable(int length, string consonants, string vowels, string otherPool)
        {
            int others = Math.Min(Math.Max(PronouncingValue, 0), length);

            var password = new StringBuilder();
            for (int i = 0; i < length - others; i++)
                password.Append(Pick(i % 2 == 0 ? consonants : vowels));
            for (int i = 0; i < others; i++)
                password.Insert(Next(password.Length + 1), Pick(otherPool));
            return password.ToString();
        }

        private string Pool(params IEnumerable<char>[] sets)
        {
            return new string(sets.SelectMany(set => set)
                .Where(c => !ExcludeDubious || DubiousSet.IndexOf(c) < 0).Distinct().ToArray());
        }

        private char Pick(string pool)
        {
            if (pool.Length == 0)
                throw new ArgumentException("No character can be drawn: choose a character set that holds some.");
            return pool[Next(pool.Length)];
        }

        /// <summary>
        /// An unbiased number from 0 to max - 1.
        /// </summary>
        private int Next(int max)
        {
            uint limit = uint.MaxValue - uint.MaxValue % (uint)max;
            var bytes = new byte[4];
            uint value;
            do
            {
                _random.GetBytes(bytes);
                value = BitConverter.ToUInt32(bytes, 0);
            } while (value >= limit);
            return (int)(value % (uint)max);
        }
    }
}
