using Melmedex.Core.Interception;
using Melmedex.Study.Core.Objects;
using Melmedex.UI;
using Xunit;

// The host is one process-wide UIManager.Instance.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Melmedex.Study.DataAccessObject.Tests
{
    /// <summary>
    /// Each test starts on a new open document, with no operation recorded.
    /// </summary>
    public abstract class HostTest
    {
        protected HostTest()
        {
            Document.Current = new Document();
            OperationLog.Invoked.Clear();
        }

        protected static Document Model => Document.Current;

        /// <summary>
        /// The one operation the host ran, which must be a T.
        /// </summary>
        protected static T Ran<T>() where T : GuiOperation => Assert.IsType<T>(Assert.Single(OperationLog.Invoked));
    }
}
