/*
 * Fetches a session's report data from the petroleum service and hands it to either the weight
 * builder or the NP25 builder. The same reportByWeight flag that is sent to the service chooses
 * the builder.
 */
using System;
using JetBrains.Annotations;
using Brarovo.UI.Common;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport {
public static class PetroleumSessionReportFactory {
	[CanBeNull]
	public static PrintTemplateContainer GetReport(Guid sessionId, bool reportByWeight) {
		PetroleumSessionReportFull sessionReport = GetSessionReport(sessionId, reportByWeight);
		if (sessionReport == null) {
			return null;
		}
		if (reportByWeight) {
			return ReportByWeight.PetroleumSessionReportWeightBuilder.Build(sessionReport);
		}
		return NP25.PetroleumSessionReportNP25Builder.Build(sessionReport);
	}
	
	/// <summary>
	/// Returns null both when the call fails and when it succeeds without a value, so GetReport
	/// cannot tell the two apart and returns null for either.
	/// </summary>
	private static PetroleumSessionReportFull GetSessionReport(Guid sessionId, bool reportByWeight) {
		var helper = new AsyncCallHelper<PetroleumSessionReportFull>();
		IServiceMethodCall<PetroleumSessionReportFull> methodCall = ServiceClientFactory.PetroleumService.GetPetroleumSessionReportBySessionId(sessionId, reportByWeight);
		if (!helper.Call(methodCall)) {
			return null;
		}
		if (!helper.HasReturnValue) {
			return null;
		}
		return helper.Value;
	}
}
}
