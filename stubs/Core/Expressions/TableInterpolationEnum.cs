// Stand-in of the host program's API, not the host.
namespace Melmedex.Core.Expressions
{
    public enum TableInterpolationEnum
    {
        Linear,
        Step
    }
}
