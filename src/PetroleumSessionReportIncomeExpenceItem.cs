using System;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport {

    /// <summary>
    /// One income or expense document row. Each measure comes as a document value and a fact value.
    /// </summary>
    public class PetroleumSessionReportIncomeExpenceItem {
        /// <summary>
        /// Дата
        /// </summary>
        public DateTime Date { get; set; }
        
        /// <summary>
        /// Документ
        /// </summary>
        public string Document { get; set; }

        /// <summary>
        /// Резервуар
        /// </summary>
        public int? Tank { get; set; }

        /// <summary>
        /// "+"(Приход) или "-"(Расход)
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Название нефтепродукта
        /// </summary>
        public string PetrolName { get; set; }

        /// <summary>
        /// Партнер (для расхода - поставщик, для прихода - плательщик)
        /// </summary>
        public string Partner { get; set; }

        /// <summary>
        /// По документу
        /// </summary>
        public decimal? Volume { get; set; }

        /// <summary>
        /// По весу
        /// </summary>
        public decimal? VolumeFact { get; set; }

        /// <summary>
        /// По документу
        /// </summary>
        public decimal? Weight { get; set; }

        /// <summary>
        /// По весу
        /// </summary>
        public decimal? WeightFact { get; set; }

        /// <summary>
        /// Плотность
        /// </summary>
        public decimal? Density { get; set; }

        /// <summary>
        /// Температура
        /// </summary>
        public decimal? Temperature { get; set; }

        /// <summary>
        /// Даты в строковом виде.
        /// </summary>
        public string DateAsString => Date.ToString("g");

        /// <summary>
        /// Only this row type formats its columns. Density shows four decimals, temperature one and
        /// weights none. With "{0:n0}", a weight of 1234.6 reads as 1,235 in the invariant culture.
        /// </summary>
        public string DensityAsString => PetroleumReportHelper.NullSafeToString(Density, "{0:n4}");

        /// <summary>
        /// Volumes get no format argument, so the helper's default applies, unlike weight and
        /// density.
        /// </summary>
        public string VolumeAsString => PetroleumReportHelper.NullSafeToString(Volume);

        public string WeightAsString => PetroleumReportHelper.NullSafeToString(Weight, "{0:n0}");

        public string TemperatureAsString => PetroleumReportHelper.NullSafeToString(Temperature, "{0:n1}");

        /// <summary>
        /// Formatted like Volume, so the document and fact columns look the same.
        /// </summary>
        public string VolumeFactAsString => PetroleumReportHelper.NullSafeToString(VolumeFact);

        public string WeightFactAsString => PetroleumReportHelper.NullSafeToString(WeightFact, "{0:n0}");
    }
}
