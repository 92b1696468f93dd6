/*
 * Money totals of one register. In the example, EndCash equals StartCash + SoldPetrol +
 * SoldProduct − StornedSum, and ZReport equals SoldPetrol + SoldProduct − StornedSum.
 */
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// The money of one cash register over the shift.
    /// </summary>
    public class CashRegisterSales
    {
        public decimal StartCash { get; set; }

        public decimal SoldPetrol { get; set; }

        public decimal SoldProduct { get; set; }

        public decimal StornedSum { get; set; }

        /// <summary>
        /// A count, while StornedSum holds the matching money.
        /// </summary>
        public int StornedCount { get; set; }

        public decimal ZReport { get; set; }

        public List<int> FiscalSessionNumbers { get; set; }

        public decimal PayIncome { get; set; }

        public decimal EndCash { get; set; }
    }
}
