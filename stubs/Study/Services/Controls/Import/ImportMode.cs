// Stand-in of the host program's API, not the host.
namespace Melmedex.Study.Services.Controls.Import
{
    public enum ImportMode
    {
        Analysis,
        Mesh
    }
}
