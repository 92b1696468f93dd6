namespace Brarovo.UI.Common
{
    /// <summary>
    /// A call of an application server method, made when a call helper invokes it.
    /// </summary>
    public interface IServiceMethodCall<T>
    {
        T Invoke();
    }
}
