// Stand-in of the host program's API, not the host.
using System;

namespace Melmedex.Core.Commands
{
    public class UserReadableFailureException : Exception
    {
        public UserReadableFailureException(string message) : base(message) { }
    }
}
