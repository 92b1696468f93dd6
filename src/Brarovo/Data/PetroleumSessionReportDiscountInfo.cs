namespace Brarovo.Data
{
    /// <summary>
    /// Sales of one product at one price under one discount; an empty name means no discount.
    /// </summary>
    public class PetroleumSessionReportDiscountInfo
    {
        /// <summary>
        /// The fuel; null for goods.
        /// </summary>
        public Product Petrol { get; set; }

        public decimal? PetrolPrice { get; set; }

        public string DiscountName { get; set; }

        /// <summary>
        /// Литры
        /// </summary>
        public decimal? Amount { get; set; }

        public decimal SumAfterDiscount { get; set; }

        public decimal? DiscountSum { get; set; }
    }
}
