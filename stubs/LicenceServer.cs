// Stand-in for the maker's licence server, which cannot be had: it refuses every key.
namespace LicenceService
{
    public static class LicenceServer
    {
        public static bool CheckKey(string strKey)
        {
            return false;
        }
    }
}
