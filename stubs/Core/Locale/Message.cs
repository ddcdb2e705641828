// Stand-in of the host program's API, not the host.
namespace Melmedex.Core.Locale
{
    public static class Message
    {
        public static string Format(string format, params object[] args) => string.Format(format, args);
    }
}
