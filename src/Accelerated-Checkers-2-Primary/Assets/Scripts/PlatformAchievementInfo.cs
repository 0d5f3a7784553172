/*
 * Empty type handed to GetAchievementInfo callbacks; it carries no data.
 */
namespace Platform
{
    public class PlatformAchievementInfo
    {
    }
}
