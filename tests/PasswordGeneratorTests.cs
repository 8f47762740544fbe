/*
 * Checks PasswordGenerator.Generate from outside: the count, length and characters of its
 * passwords, that ExcludeDubious strips look-alikes from every set including the custom one, the
 * consonant-vowel order of pronounceable passwords, and the messages of the three refusals. Output
 * is random, so each assertion is one that must hold for every possible draw.
 */
using System;
using System.Linq;
using Xunit;

namespace PasGen.Tests
{
    public class PasswordGeneratorTests
    {
        [Fact]
        public void MakesQuantityPasswordsOfLengthFromTheChosenSetsOnly()
        {
            var generator = new PasswordGenerator { UseNumbers = true, UseLower = true };
            var passwords = generator.Generate(12, 10);

            Assert.Equal(10, passwords.Count);
            Assert.All(passwords, p => Assert.Equal(12, p.Length));
            Assert.All(passwords, p => Assert.Matches("^[0-9a-z]+$", p));
        }

        [Fact]
        public void ExcludeDubiousDropsLookAlikesFromEverySet()
        {
            var generator = new PasswordGenerator
            {
                UseUpper = true, UseLower = true, UseNumbers = true, UseSpecial = true,
                UseCustom = true, CustomSet = "0Oo1lI|", ExcludeDubious = true
            };
            // Ten passwords of 200 characters give 2000 draws, and the custom set holds only
            // look-alikes, so any look-alike that slipped past the exclusion would show up here.
            string all = String.Concat(generator.Generate(200, 10));

            Assert.Empty(all.Where(c => "0Oo1lI|".IndexOf(c) >= 0));
        }

        [Fact]
        public void CustomSetAloneGivesOnlyItsCharacters()
        {
            var generator = new PasswordGenerator { UseCustom = true, CustomSet = "x7" };

            Assert.Matches("^[x7]{50}$", generator.Generate(50, 1)[0]);
        }

        [Fact]
        public void PronounceableAlternatesConsonantAndVowelAroundTheOtherCharacters()
        {
            var generator = new PasswordGenerator
            {
                UseUpper = true, UseLower = true, UseNumbers = true, UsePronouncing = true, PronouncingValue = 3
            };
            foreach (string password in generator.Generate(11, 20))
            {
                Assert.Equal(11, password.Length);
                Assert.Equal(3, password.Count(Char.IsDigit));
                // With 3 digits put in, 11 - 3 = 8 letters remain in their order; lowercasing lets
                // one pattern cover both cases, and here it has to match four consonant-vowel
                // pairs.
                string letters = new string(password.Where(Char.IsLetter).ToArray()).ToLowerInvariant();
                Assert.Matches("^([^aeiou][aeiou])*[^aeiou]?$", letters);
            }
        }

        [Theory]
        [InlineData(false, 12, 10, "character")]
        [InlineData(true, 0, 10, "length")]
        [InlineData(true, 12, 0, "number")]
        public void RefusesWhenNothingCanBeMade(bool useLower, int length, int quantity, string named)
        {
            var generator = new PasswordGenerator { UseLower = useLower };

            // No set chosen gives an empty pool and the "No character can be drawn" message,
            // length 0 gives the length message, and quantity 0 gives the "number of passwords"
            // message.
            var error = Assert.Throws<ArgumentException>(() => generator.Generate(length, quantity));
            Assert.Contains(named, error.Message);
        }
    }
}
