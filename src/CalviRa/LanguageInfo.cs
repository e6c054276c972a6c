/*
 * Memberless class passed as the language argument to the reporter and update-check constructors.
 */
namespace CalviRa
{
    public class LanguageInfo
    {
    }
}
