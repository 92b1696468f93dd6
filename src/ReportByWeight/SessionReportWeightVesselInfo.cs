/*
 * Holds one tank's figures for the weight report as raw numbers, each paired with a read-only
 * string property that formats it for display. Nullable values go through
 * PetroleumReportHelper.NullSafeToString, with n0 for weights, volumes and levels and n4 for
 * densities. The non-nullable decimal totals are formatted directly with n2, so they always print
 * a number.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight
{
  using System;

  public class SessionReportWeightVesselInfo
  {
    public int VesselNumber { get; set; }

    public Guid VesselId { get; set; }

    public string PetrolName { get; set; }

    public decimal? Density { get; set; }

    /// <summary>
    /// The two start weights are public fields, while every other value member here is a property.
    /// </summary>
    public decimal? WeightInitialActual;
    public decimal? WeightInitialCalculated;
    public string WeightInitialActualString => PetroleumReportHelper.NullSafeToString(WeightInitialActual, "{0:n0}");
    public string WeightInitialCalculatedString => PetroleumReportHelper.NullSafeToString(WeightInitialCalculated, "{0:n0}");
    public decimal? WeightIncome { get; set; }

    /// <summary>
    /// Сумма фактически израсходованных объемов со всех ТРК
    /// </summary>
    public decimal PetrolExpenceVolumeAllFuellingPoints { get; set; }
    /// <summary>
    /// Сумма технологического слива со всех ТРК
    /// </summary>
    public decimal TechnicalFuelStraitAllFuellingPoints { get; set; }

    /// <summary>
    /// Nullable, unlike the volume totals above, so its formatting goes through the null-safe
    /// helper.
    /// </summary>
    public decimal? PetrolExpenceWeight { get; set; }

    public decimal? PetrolExpenceDensity { get; set; }

    public decimal? LevelEnd { get; set; }

    public decimal? WaterLevelEnd { get; set; }

    public decimal? PetrolLevelEnd { get; set; }

    public decimal? PetrolVolumeEnd { get; set; }

    public decimal? PetrolWeightEnd { get; set; }

    public decimal? WeightEndCalculatedBySession { get; set; }

    public decimal? WeightEndCalculatedByPeriod { get; set; }

    public decimal? PetrolSurplusBySession { get; set; }

    public decimal? PetrolSurplusByPeriod { get; set; }

    /// <summary>
    /// Сумма величин погрешностей со всех ТРК
    /// </summary>
    public decimal? MagnitudeOfErrorWeightAllFuellingPoint { get; set; }

    public string DensityString => PetroleumReportHelper.NullSafeToString(Density, "{0:n4}");

    public string WeightIncomeString => PetroleumReportHelper.NullSafeToString(WeightIncome, "{0:n0}");

    /// <summary>
    /// Formatted directly, so a total that was never set prints 0.00.
    /// </summary>
    public string PetrolExpenceVolumeAllFuellingPointsString => $"{PetrolExpenceVolumeAllFuellingPoints:n2}";

    public string TechnicalFuelStraitAllFuellingPointsString => $"{TechnicalFuelStraitAllFuellingPoints:n2}";

    public string PetrolExpenceWeightString => PetroleumReportHelper.NullSafeToString(PetrolExpenceWeight, "{0:n0}");

    public string PetrolExpenceDensityString => PetroleumReportHelper.NullSafeToString(PetrolExpenceDensity, "{0:n4}");
    /// <summary>
    /// Level strings pass an extra argument of 1000 to the helper, which the weight and volume
    /// strings do not.
    /// </summary>
    public string LevelEndString => PetroleumReportHelper.NullSafeToString(LevelEnd, "{0:n0}", 1000);

    public string WaterLevelEndString => PetroleumReportHelper.NullSafeToString(WaterLevelEnd, "{0:n0}", 1000);

    public string PetrolLevelEndString => PetroleumReportHelper.NullSafeToString(PetrolLevelEnd, "{0:n0}", 1000);

    public string PetrolVolumeEndString => PetroleumReportHelper.NullSafeToString(PetrolVolumeEnd, "{0:n0}");

    public string PetrolWeightEndString => PetroleumReportHelper.NullSafeToString(PetrolWeightEnd, "{0:n0}");

    public string WeightEndCalculatedBySessionString => PetroleumReportHelper.NullSafeToString(WeightEndCalculatedBySession, "{0:n0}");

    public string WeightEndCalculatedByPeriodString => PetroleumReportHelper.NullSafeToString(WeightEndCalculatedByPeriod, "{0:n0}");

    public string PetrolSurplusBySessionString => PetroleumReportHelper.NullSafeToString(PetrolSurplusBySession, "{0:n0}");

    public string PetrolSurplusByPeriodString => PetroleumReportHelper.NullSafeToString(PetrolSurplusByPeriod, "{0:n0}");

    /// <summary>
    /// Uses n2 rather than the n0 of the other weights, so the tolerance keeps two decimals.
    /// </summary>
    public string MagnitudeOfErrorWeightAllFuellingPointString
      => PetroleumReportHelper.NullSafeToString(MagnitudeOfErrorWeightAllFuellingPoint, "{0:n2}");

    /// <summary>
    /// Список сливов на точках ТРК
    /// </summary>
    public string SoldByTerminalsDetail { get; set; }

    /// <summary>
    /// Итоговая сумма списка сливов на точках ТРК
    /// </summary>
    public decimal SoldByTerminalsTotal { get; set; }

    /// <summary>
    /// Formatted directly with n2, so an unset total prints 0.00.
    /// </summary>
    public string SoldByTerminalsTotalString => $"{SoldByTerminalsTotal:n2}";

  }
}
