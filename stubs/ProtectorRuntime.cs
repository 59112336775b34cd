// Stand-in for the code protector's runtime, which the protected build carries and which can't be
// had. It has nothing to start here, and its hidden strings are not decoded: they come back empty.
namespace RuntimeServices
{
    internal class RuntimeInitializer
    {
        /// <summary>
        /// The protector's runtime start.
        /// </summary>
        internal static void Initialize()
        {
        }
    }
}

namespace ResourceContainer
{
    internal class ResourceNames
    {
        /// <summary>
        /// A hidden string, looked up by its id. It hands back no text.
        /// </summary>
        internal static string GetString(int id)
        {
            return null;
        }
    }
}
