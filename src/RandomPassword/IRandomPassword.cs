/*
 * Declares generating a random password from a minimum length and score.
 */
namespace Nortenix.Encryption.RandomPassword
{
    public interface IRandomPassword
    {
        string Generate(int pMinLenght, PasswordScore pMinimumExpectedPasswordScore);
    }
}
