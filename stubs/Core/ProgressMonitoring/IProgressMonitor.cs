// Stand-in of the host program's API, not the host.
namespace Melmedex.Core.ProgressMonitoring
{
    public interface IProgressMonitor { }
}
