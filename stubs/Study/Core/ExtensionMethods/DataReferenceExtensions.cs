// Stand-in of the host program's API, not the host.
using Melmedex.Core.DataModel;

namespace Melmedex.Study.Core.ExtensionMethods
{
    public static class DataReferenceExtensions
    {
        /// <summary>
        /// Binds the reference to its object when the object is a T.
        /// </summary>
        public static bool TryBind<T>(this DataReference reference, out T obj) where T : class
        {
            obj = reference?.Object as T;
            return obj != null;
        }
    }
}
