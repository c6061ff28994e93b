/*
 * Declares IPInfoModel, a class with no members.
 */
namespace Log.IPInfoSection
{
    public class IPInfoModel { }
}
