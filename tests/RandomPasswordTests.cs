/*
 * Checks the lengths of a generated password, salt and passphrase, and that a Strong 16-character
 * password holds at least four characters that are neither letters nor digits.
 */
using System.Linq;
using Nortenix.Encryption.RandomPassword;
using Xunit;

namespace Nortenix.Encryption.Tests
{
    public class RandomPasswordTests
    {
        [Fact]
        public void GeneratesPasswordsSaltsAndPassphrases()
        {
            var generator = new GenerateRandomPassword();
            string password = ((IRandomPassword)generator).Generate(16, PasswordScore.Strong);
            Assert.Equal(16, password.Length);
            Assert.True(password.Count(c => !char.IsLetterOrDigit(c)) >= 4);
            Assert.Equal(16, generator.GenerateSalt().Length);
            Assert.Equal(128, generator.GenerateVeryStrongPassphrase().Length);
        }
    }
}
