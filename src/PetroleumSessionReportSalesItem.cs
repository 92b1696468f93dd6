/*
 * Immutable sales row holding payment type, measure unit, petrol name and amount, set once by the
 * constructor and read through getter-only properties.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport {
    public class PetroleumSessionReportSalesItem {
        private readonly decimal amount;
        private readonly string measureUnit;
        private readonly string paymentType;
        private readonly string petrolName;

        /// <summary>
        /// The first three parameters are strings, so a call that swaps them compiles. Amount is a
        /// plain decimal and cannot be null.
        /// </summary>
        public PetroleumSessionReportSalesItem(string paymentType, string measureUnit, string petrolName, decimal amount) {
            this.paymentType = paymentType;
            this.measureUnit = measureUnit;
            this.petrolName = petrolName;
            this.amount = amount;
        }

        /// <summary>
        /// Тип платежа
        /// </summary>
        public string PaymentType => paymentType;

        /// <summary>
        /// Единица измерения
        /// </summary>
        public string MeasureUnit => measureUnit;

        /// <summary>
        /// Наименование нефтепродукта
        /// </summary>
        public string PetrolName => petrolName;

        /// <summary>
        /// Суммарный отпуск топлива
        /// </summary>
        public decimal Amount => amount;
    }
}
