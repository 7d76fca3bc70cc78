namespace Obsalin
{
    public static class Module1
    {
        // The code hides these strings; by the project's rule they are not decoded, so each is returned as given.
        public static string SERT(string text, int key)
        {
            return text;
        }
    }
}
