using Xunit;

namespace PasGen.Tests
{
    public class ProtectionTests
    {
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("PASGEN-AAAAAAA")]   // 14 characters
        [InlineData("XASGEN-AAAAAAAA")]  // wrong prefix
        [InlineData("PASGEN-AAABAAAA")]  // first group's sum does not divide by 5
        [InlineData("PASGEN-AAAAAAAA")]  // first group divides, second's sum does not divide by 11
        public void CheckKeyRefusesInvalidKeys(string key)
        {
            Assert.False(Protection.CheckKey(key));
        }
    }
}
