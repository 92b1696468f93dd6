/*
 * Holds one row of the NP25 remains data: a fuelling point number, a tank number, a petrol id and
 * name, and seventeen nullable decimal readings. Each reading is paired with a read-only string
 * property that passes it to PetroleumReportHelper.NullSafeToString for display.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.NP25 {
    public class PetroleumSessionReportPetrolRemainsItem {
        /// <summary>
        /// FuellingPointNumber and PetrolTankNumber are plain ints, so an unset row reads 0 rather
        /// than blank.
        /// </summary>
        public int FuellingPointNumber { get; set; }
        public Guid PetrolGuid { get; set; }
        public string PetrolName { get; set; }
        public int PetrolTankNumber { get; set; }
        /// <summary>
        /// The readings are nullable, so a missing reading stays distinct from a zero one and
        /// reaches the helper as null.
        /// </summary>
        public decimal? FuellingPointExpence { get; set; }
        public decimal? FuellingPointFinalCounter { get; set; }
        public decimal? FuellingPointInitialCounter { get; set; }
        /// <summary>
        /// Level and PetrolLevel, like their string forms, are separate values, and setting one
        /// leaves the other unchanged.
        /// </summary>
        public decimal? Level { get; set; }
        public decimal? PetrolBookRemains { get; set; }
        public decimal? PetrolDensity { get; set; }
        public decimal? PetrolDocIncome { get; set; }
        public decimal? PetrolExpence { get; set; }
        public decimal? PetrolFactIncome { get; set; }
        public decimal? PetrolFactRemains { get; set; }
        public decimal? PetrolInitialRemains { get; set; }
        public decimal? PetrolLevel { get; set; }
        public decimal? PetrolPrice { get; set; }
        public decimal? PetrolSurplus { get; set; }
        public decimal? PetrolTemperature { get; set; }
        public decimal? PetrolWeight { get; set; }
        public decimal? WaterLevel { get; set; }

        /// <summary>
        /// Each string property is computed on every read and passes no format, so the helper's
        /// default applies. The income/expense item differs here: it passes n4 for density, n0 for
        /// weight and n1 for temperature.
        /// </summary>
        public string FuellingPointExpenceString => PetroleumReportHelper.NullSafeToString(FuellingPointExpence);

        public string FuellingPointFinalCounterString => PetroleumReportHelper.NullSafeToString(FuellingPointFinalCounter);

        public string FuellingPointInitialCounterString => PetroleumReportHelper.NullSafeToString(FuellingPointInitialCounter);

        public string LevelString => PetroleumReportHelper.NullSafeToString(Level);

        public string PetrolBookRemainsString => PetroleumReportHelper.NullSafeToString(PetrolBookRemains);

        public string PetrolDensityString => PetroleumReportHelper.NullSafeToString(PetrolDensity);

        public string PetrolDocIncomeString => PetroleumReportHelper.NullSafeToString(PetrolDocIncome);

        public string PetrolExpenceString => PetroleumReportHelper.NullSafeToString(PetrolExpence);

        public string PetrolFactIncomeString => PetroleumReportHelper.NullSafeToString(PetrolFactIncome);

        public string PetrolFactRemainsString => PetroleumReportHelper.NullSafeToString(PetrolFactRemains);

        public string PetrolInitialRemainsString => PetroleumReportHelper.NullSafeToString(PetrolInitialRemains);

        public string PetrolLevelString => PetroleumReportHelper.NullSafeToString(PetrolLevel);

        public string PetrolPriceString => PetroleumReportHelper.NullSafeToString(PetrolPrice);

        public string PetrolSurplusString => PetroleumReportHelper.NullSafeToString(PetrolSurplus);

        public string PetrolTemperatureString => PetroleumReportHelper.NullSafeToString(PetrolTemperature);

        public string PetrolWeightString => PetroleumReportHelper.NullSafeToString(PetrolWeight);

        /// <summary>
        /// Like every string property here, this returns a fresh string on each read and stores
        /// nothing.
        /// </summary>
        public string WaterLevelString => PetroleumReportHelper.NullSafeToString(WaterLevel);
    }
}
