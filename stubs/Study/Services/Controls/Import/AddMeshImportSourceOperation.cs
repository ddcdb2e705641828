// Stand-in of the host program's API, not the host.
using Melmedex.Study.Core.Common.Import;

namespace Melmedex.Study.Services.Controls.Import
{
    public class AddMeshImportSourceOperation : AddImportSourceOperation<MeshImportSource> { }
}
