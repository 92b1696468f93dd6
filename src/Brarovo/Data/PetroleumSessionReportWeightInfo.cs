using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// One tank's figures for the report by weight.
    /// </summary>
    public class PetroleumSessionReportWeightInfo
    {
        /// <summary>
        /// Readings at the start of the shift; null when there are none.
        /// </summary>
        public TankFindings TankValuesStart { get; set; }

        public TankFindings TankValuesEnd { get; set; }

        /// <summary>
        /// Volume at the start, as calculated over the period (литры)
        /// </summary>
        public decimal? StartAmountCalculated { get; set; }

        public decimal? AverageSessionDensity { get; set; }

        /// <summary>
        /// Volume sold through each terminal.
        /// </summary>
        public Dictionary<Terminal, decimal> SoldByTerminal { get; set; }

        /// <summary>
        /// Технологический слив (литры) by fuelling point number.
        /// </summary>
        public Dictionary<int, decimal> TechnicalFuelStrait { get; set; }
    }
}
