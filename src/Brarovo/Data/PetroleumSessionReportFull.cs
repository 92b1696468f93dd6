using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// Everything the application server sends for one shift report. The last three sections are
    /// sent only for the report by weight.
    /// </summary>
    public class PetroleumSessionReportFull
    {
        /// <summary>
        /// The cash sessions of the shift.
        /// </summary>
        public List<Session> Sessions { get; set; }

        /// <summary>
        /// Users of the shift; may be null.
        /// </summary>
        public List<User> Users { get; set; }

        public PetroleumSessionReport CurrentReport { get; set; }

        /// <summary>
        /// The report of the shift before; null for the first shift.
        /// </summary>
        public PetroleumSessionReport PreviousReport { get; set; }

        public Guid DepartmentId { get; set; }

        /// <summary>
        /// Fuel invoices of the shift, incoming and outgoing.
        /// </summary>
        public List<IncomeExpenceDocument> IncomesAndExpences { get; set; }

        public List<Sale> Sales { get; set; }

        public Dictionary<PetrolVessel, PetroleumSessionReportWeightInfo> ReportWeightInfo { get; set; }

        public Dictionary<CashRegister, CashRegisterSales> SalesByCashRegister { get; set; }

        public List<PetroleumSessionReportDiscountInfo> DiscountInfo { get; set; }
    }
}
