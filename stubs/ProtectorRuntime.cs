// Stand-in for the code protector's runtime, which the protected build carries and which can't be
// had. It has nothing to start here, and its hidden strings are not decoded: they come back empty.
namespace HF9JcLEbpbqrfXSqgX
{
    internal class NPrkVp8FHlDOsdSjBa
    {
        /// <summary>
        /// The protector's runtime start.
        /// </summary>
        internal static void ROPMkbyzvZDij()
        {
        }
    }
}

namespace gYqdpVkMjEDihfYXxL
{
    internal class KNjJZXhAr47h5x4AdJ
    {
        /// <summary>
        /// A hidden string, looked up by its id. It hands back no text.
        /// </summary>
        internal static string S77o4JFgxU(int id)
        {
            return null;
        }
    }
}
