using System;

namespace Brarovo.Framework.Common
{
    /// <summary>
    /// An error of the program's own rules, as opposed to one of the runtime.
    /// </summary>
    public class BrarovoException : Exception
    {
        public BrarovoException(string message) : base(message)
        {
        }
    }
}
