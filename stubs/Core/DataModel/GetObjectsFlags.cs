// Stand-in of the host program's API, not the host: only Recurse changes what a search finds.
using System;

namespace Melmedex.Core.DataModel
{
    [Flags]
    public enum GetObjectsFlags
    {
        None = 0,
        Recurse = 1,
        Search = 2,
        SharedObjects = 4,
        LinkedObjects = 8
    }
}
