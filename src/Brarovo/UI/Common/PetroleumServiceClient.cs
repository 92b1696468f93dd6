using System;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The client side of the fuel service: each method gives a call for AsyncCallHelper to make.
    /// </summary>
    public class PetroleumServiceClient
    {
        private readonly IPetroleumService service;

        public PetroleumServiceClient(IPetroleumService service)
        {
            this.service = service;
        }

        public IServiceMethodCall<PetroleumSessionReportFull> GetPetroleumSessionReportBySessionId(Guid sessionId, bool reportByWeight)
        {
            return new ServiceMethodCall<PetroleumSessionReportFull>(() => service.GetPetroleumSessionReportBySessionId(sessionId, reportByWeight));
        }
    }
}
