/*
 * Builds random strings with Membership.GeneratePassword and regenerates them until a local
 * strength score reaches the requested minimum. About 30 percent of the requested length is asked
 * for as non-alphanumeric characters. GenerateSalt and GenerateVeryStrongPassphrase are
 * fixed-length presets that call Generate.
 */
using System.Text.RegularExpressions;
using System.Web.Security;

namespace Nortenix.Encryption.RandomPassword
{
    public class GenerateRandomPassword : IRandomPassword
    {
        private const int NUMBEROFNONALPHANUMERICCHARACTERS_PERCENTAGE = 30;

        public string GenerateSalt()
        {
            return this.Generate(16, PasswordScore.Blank);
        }

        public string GenerateVeryStrongPassphrase()
        {
            return this.Generate(128, PasswordScore.VeryStrong);
        }

        public string Generate(int pMinLenght, PasswordScore pMinimumExpectedPasswordScore)
        {
            // Integer division truncates, so a length of 16 asks for 4 non-alphanumeric characters
            // and 128 asks for 38.
            int numberOfNonAlphaNumericCharacters = (pMinLenght * NUMBEROFNONALPHANUMERICCHARACTERS_PERCENTAGE) / 100;
            string generatedPassword;
            // A Blank minimum can never exceed a score, so salts take one pass, while higher
            // minimums repeat until met.
            do
            {
                generatedPassword =
                    Membership.GeneratePassword(pMinLenght, numberOfNonAlphaNumericCharacters);
            } while ((this.GetPasswordScore(generatedPassword) < pMinimumExpectedPasswordScore && (string.IsNullOrEmpty(generatedPassword) || pMinimumExpectedPasswordScore != PasswordScore.Blank)));

            return generatedPassword;
        }
        private PasswordScore GetPasswordScore(string password)
        {
            int intScore = 1;
            if (password.Length < 1) return PasswordScore.Blank;
            if (password.Length < 4) return PasswordScore.VeryWeak;
            if (password.Length >= 8) intScore++;
            if (password.Length >= 12) intScore++;
            if (new Regex("\\d+").IsMatch(password)) intScore++;
            bool letterCheck = false;
            foreach (char c in password)
            {
                if (char.IsUpper(c) || char.IsLower(c))
                    letterCheck = true;
            }
            if (letterCheck) intScore++;
            // The leading dot means a listed symbol counts only when some character comes before
            // it.
            if (new Regex(@".[!,@,#,$,%,^,&,*,?,_,~,-,£,(,)]").IsMatch(password)) intScore++;
            // Scores run from 1 to 6 here, and 6 has no named member but still compares above
            // VeryStrong.
            return (PasswordScore)intScore;
        }
    }
}
