using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A fuel invoice: each measure by the document and by the fact.
    /// </summary>
    public class IncomeExpenceDocument
    {
        public DocumentType Type { get; set; }

        public DateTime? Date { get; set; }

        public string DocumentNumber { get; set; }

        public Product Petrol { get; set; }

        /// <summary>
        /// Партнер документа
        /// </summary>
        public JurPerson Supplier { get; set; }

        public decimal? Volume { get; set; }

        public decimal? VolumeFact { get; set; }

        public decimal? Weight { get; set; }

        public decimal? WeightFact { get; set; }

        public decimal? Density { get; set; }

        public decimal? Temperature { get; set; }
    }
}
