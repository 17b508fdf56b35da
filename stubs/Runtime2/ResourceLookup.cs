// Stand-in for Runtime2.ResourceLookup, the table of hidden strings, which is absent: a marker per id, one answer for every branch.
namespace Runtime2
{
    public static class ResourceLookup
    {
        public static string GetString(int id)
        {
            return "#" + id;
        }

        public static string aas(int id)
        {
            return "#" + id;
        }

        public static bool aar(int id)
        {
            return true;
        }
    }
}
