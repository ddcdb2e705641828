using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.DataAccessObject.Core.Util
{
    public static class Helper
    {
        /// <summary>
        /// The first simulation of the host's open document, or null when it has none.
        /// </summary>
        public static DataReference GetSimRefByFirstOrDef()
        {
            return Document.Current.GetChildObjects<Simulation>(GetObjectsFlags.Recurse).FirstOrDefault()?.GetDataReference();
        }
    }
}
