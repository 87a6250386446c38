using Xunit;

namespace EasyTVRadio.Tests
{
    public class KeyGenTests
    {
        /// <summary>
        /// A part ending in a digit gives a letter (the digit's code mod 26 from 'A'); one ending
        /// in another character gives the part's running total of character codes.
        /// </summary>
        [Theory]
        [InlineData("AB-12", "131Y")]
        [InlineData("12-AB", "Y131")]
        [InlineData("AB12", "")]
        [InlineData("-AB", "")]
        public void ActivationCode(string key, string code)
        {
            Assert.Equal(code, KeyGen.getActivationCode(key));
        }
    }
}
