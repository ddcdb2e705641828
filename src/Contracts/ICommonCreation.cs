using Melmedex.Core.DataModel;
using Melmedex.Study.Core.Objects;

namespace Melmedex.Study.DataAccessObject.Contracts
{
    /// <summary>
    /// Creates objects of the host by type name.
    /// </summary>
    public interface ICommonCreation
    {
        void Execute(UserObject itemContext, string type);

        void Execute(DataReference dataReferenceContext, string type, int index = 0);

        DataReference ExecuteAndReturn(DataReference dataReferenceContext, string type);
    }
}
