// Stand-in of the host program's API, not the host.
using Melmedex.Study.Core.Objects;

namespace Melmedex.Core.DataModel
{
    /// <summary>
    /// Refers to one object of the model; two references to the same object are equal.
    /// </summary>
    public sealed record DataReference(UserObject Object)
    {
        /// <summary>
        /// The identifier text of the referenced object.
        /// </summary>
        public string DataIdentifier => Object.Identifier;
    }
}
