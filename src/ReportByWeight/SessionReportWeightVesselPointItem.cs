/*
 * Holds one fuelling point's row of a weight-based session report: vessel-level data from the base
 * class plus the point's counters, volumes, error values and weight results. Copy clones an
 * existing row and overwrites only the point-specific readings from a point-info object, so one
 * row can serve as the template for another point. The string properties turn the numbers into
 * display text, mostly through PetroleumReportHelper.NullSafeToString with a per-field format.
 */
using System;
using JetBrains.Annotations;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight
{
    public class SessionReportWeightVesselPointItem : SessionReportWeightVesselInfo
    {
        public int FuellingPointNumber { get; set; }
        public decimal? FuellingPointInitialCounter { get; set; }
        public decimal? FuellingPointFinalCounter { get; set; }
        /// <summary>
        /// Non-nullable, unlike the other point readings, so its string form formats it directly
        /// instead of going through the null-safe helper.
        /// </summary>
        public decimal TechnicalFuelStrait { get; set; }
        public decimal? PetrolExpenceVolume { get; set; }
        public decimal? MagnitudeOfErrorPercent { get; set; }
        public decimal? MagnitudeOfErrorVolume { get; set; }

        /// <summary>
        /// A public field rather than a property; MemberwiseClone still copies it into each clone,
        /// and Copy leaves the cloned value as it was.
        /// </summary>
        public decimal? WeightInitialActualOrCalculated;

        public decimal? PetrolExpenceWeightOrDensity { get; set; }
        public decimal? WeightEndCalculatedBySessionOrByPeriod { get; set; }
        public decimal? PetrolSurplusBySessionOrByPeriod { get; set; }

        /// <summary>
        /// Returns a new object, never the receiver; pointInfo must not be null, since every one of
        /// its members below is read without a check.
        /// </summary>
        [NotNull]
        public SessionReportWeightVesselPointItem Copy([NotNull] SessionReportWeightFuelingPointlInfo pointInfo)
        {
            // MemberwiseClone is shallow: vessel-level values from the base class and the weight
            // fields stay shared as they are, and only the point-specific readings below are
            // replaced from pointInfo.
            SessionReportWeightVesselPointItem c = (SessionReportWeightVesselPointItem)MemberwiseClone();
            c.FuellingPointNumber = pointInfo.FuellingPointNumber;
            c.FuellingPointInitialCounter = pointInfo.FuellingPointInitialCounter;
            c.FuellingPointFinalCounter = pointInfo.FuellingPointFinalCounter;
            c.TechnicalFuelStrait = pointInfo.TechnicalFuelStrait;
            c.PetrolExpenceVolume = pointInfo.PetrolExpenceVolume;
            c.MagnitudeOfErrorPercent = pointInfo.MagnitudeOfErrorPercent;
            c.MagnitudeOfErrorVolume = pointInfo.MagnitudeOfErrorVolume;
            return c;
        }
        public string FuellingPointInitialCounterString
        {
            get { return PetroleumReportHelper.NullSafeToString(FuellingPointInitialCounter); }
        }
        public string FuellingPointFinalCounterString
        {
            get { return PetroleumReportHelper.NullSafeToString(FuellingPointFinalCounter); }
        }
        public string TechnicalFuelStraitString
        {
            // n2 gives two decimals with group separators in the current culture, e.g. 1234.5
            // becomes "1,234.50" under en-US.
            get { return String.Format("{0:n2}", TechnicalFuelStrait); }
        }
        public string PetrolExpenceVolumeString
        {
            get { return PetroleumReportHelper.NullSafeToString(PetrolExpenceVolume); }
        }
        public string MagnitudeOfErrorPercentString
        {
            // Unlike the other helper calls here, this one passes 100m along with the two-decimal
            // format.
            get { return PetroleumReportHelper.NullSafeToString(MagnitudeOfErrorPercent, "{0:n2}", 100m); }
        }
        public string MagnitudeOfErrorVolumeString
        {
            get { return PetroleumReportHelper.NullSafeToString(MagnitudeOfErrorVolume); }
        }
        public string WeightInitialActualOrCalculatedString
        {
            // The weight strings here and below use n0, so they show no decimal places.
            get { return PetroleumReportHelper.NullSafeToString(WeightInitialActualOrCalculated, "{0:n0}"); }
        }

        /// <summary>
        /// Unlike its neighbours, this string is stored rather than computed from
        /// PetrolExpenceWeightOrDensity; a caller has to set it, and Copy carries the source row's
        /// text over unchanged.
        /// </summary>
        public string PetrolExpenceWeightOrDensityString { get; set; }
        public string WeightEndCalculatedBySessionOrByPeriodString
        {
            get { return PetroleumReportHelper.NullSafeToString(WeightEndCalculatedBySessionOrByPeriod, "{0:n0}"); }
        }
        public string PetrolSurplusBySessionOrByPeriodString
        {
            get { return PetroleumReportHelper.NullSafeToString(PetrolSurplusBySessionOrByPeriod, "{0:n0}"); }
        }
    }
}
