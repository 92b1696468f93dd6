/*
 * Formats nullable decimals for the report: null gives an empty string, otherwise the value is
 * multiplied by a factor and formatted, with "{0:n2}" and factor 1 as defaults.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport
{
	internal static class PetroleumReportHelper
	{
		public static string NullSafeToString(this decimal? value)
		{
			return value.NullSafeToString("{0:n2}", 1);
		}

		public static string NullSafeToString(this decimal? value, [NotNull] string format)
		{
			return value.NullSafeToString(format, 1);
		}

		public static string NullSafeToString(this decimal? value, [NotNull] string format, decimal koef)
		{
			return value == null ? string.Empty : string.Format(format, value.Value * koef);
		}
	}
}
