/*
 * Declares a callback type that takes one string and returns a string.
 */
namespace OnMarkWin
{
    public delegate string InputBoxValidation(string errorMessage);
}
