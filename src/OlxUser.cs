/*
 * Wraps a single OlxUserData value in a lowercase data property.
 */
namespace Obsalin
{
    public class OlxUser
    {
        #region === VARS ===
        public OlxUserData data { get; set; }

        #endregion
    }
}
