/*
 * License tiers; BugReportManager writes the chosen value's name into its window title.
 */
namespace AlbeLix.Enums
{
    public enum LicenseTypeEnum
    {
        Free,
        Full
    }
}
