// Stand-in of the host program's API, not the host: an object of the model tree.
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Common.Referencing;

namespace Melmedex.Study.Core.Objects
{
    public class UserObject
    {
        private static int _count;
        private readonly List<UserObject> _children = new List<UserObject>();

        public UserObject()
        {
            Identifier = GetType().Name + " " + ++_count;
        }

        public string Identifier { get; set; }

        /// <summary>
        /// The geometry entities the object lies on, if any.
        /// </summary>
        public LocationSet Location { get; set; }

        /// <summary>
        /// The field variables of each of the object's properties that a table can hold.
        /// </summary>
        public Dictionary<string, List<string>> TableFieldVariables { get; } = new Dictionary<string, List<string>>();

        public T Add<T>(T child) where T : UserObject
        {
            _children.Add(child);
            return child;
        }

        public DataReference GetDataReference() => new DataReference(this);

        /// <summary>
        /// The children of type T; with Recurse, all descendants of type T.
        /// </summary>
        public IEnumerable<T> GetChildObjects<T>(GetObjectsFlags flags = GetObjectsFlags.None) where T : UserObject
        {
            foreach (var child in _children)
            {
                if (child is T match)
                    yield return match;
                if (flags.HasFlag(GetObjectsFlags.Recurse))
                    foreach (var descendant in child.GetChildObjects<T>(flags))
                        yield return descendant;
            }
        }
    }
}
