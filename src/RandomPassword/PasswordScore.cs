namespace Nortenix.Encryption.RandomPassword
{
    public enum PasswordScore
    {
        /// <summary>
        /// Enum order matters, because scores are compared with &lt; and cast from integers.
        /// </summary>
        Blank,          // Strength = 0
        VeryWeak,       // Strength = 1
        Weak,           // Strength = 2
        Medium,         // Strength = 3
        Strong,         // Strength = 4
        VeryStrong      // Strength = 5
    }
}
