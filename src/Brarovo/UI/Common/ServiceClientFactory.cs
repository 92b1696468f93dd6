namespace Brarovo.UI.Common
{
    public static class ServiceClientFactory
    {
        /// <summary>
        /// The application server's fuel service; the host sets it when it connects.
        /// </summary>
        public static IPetroleumService PetroleumServer { get; set; }

        public static PetroleumServiceClient PetroleumService => new PetroleumServiceClient(PetroleumServer);
    }
}
