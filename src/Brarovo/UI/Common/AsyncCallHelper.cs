using System;
using System.Threading.Tasks;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// Makes a server call off the calling thread and waits for it, so that a failed call comes
    /// back as false rather than as an exception.
    /// </summary>
    public class AsyncCallHelper<T>
    {
        public T Value { get; private set; }

        public bool HasReturnValue => Value != null;

        public bool Call(IServiceMethodCall<T> methodCall)
        {
            try
            {
                Value = Task.Run(() => methodCall.Invoke()).Result;
                return true;
            }
            catch (Exception)
            {
                Value = default(T);
                return false;
            }
        }
    }
}
