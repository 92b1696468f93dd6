/*
 * Wraps a delegate as a service call; Invoke runs it anew each time.
 */
using System;

namespace Brarovo.UI.Common
{
    public class ServiceMethodCall<T> : IServiceMethodCall<T>
    {
        private readonly Func<T> call;

        public ServiceMethodCall(Func<T> call)
        {
            this.call = call;
        }

        public T Invoke()
        {
            return call();
        }
    }
}
