using System;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// The application server's fuel service, as the client reaches it.
    /// </summary>
    public interface IPetroleumService
    {
        /// <summary>
        /// The report of the shift that holds the session; null when there is none. The sections of
        /// the report by weight come only when reportByWeight is set.
        /// </summary>
        PetroleumSessionReportFull GetPetroleumSessionReportBySessionId(Guid sessionId, bool reportByWeight);
    }
}
