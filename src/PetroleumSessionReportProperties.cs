/*
 * Carries the header values shared by both session report layouts, which bind it through
 * bindingSourceProperties. The constructor stores all thirteen arguments in readonly fields, and
 * each property returns its field unchanged, so an instance never changes after construction.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport {
    public class PetroleumSessionReportProperties {
        /// <summary>
        /// Exposed as CashResistersNubmers. A report field bound to this value must use that
        /// property name, since binding goes through public properties, not fields.
        /// </summary>
        private readonly string cashRegistersNumbers;
        private readonly string jurPersonName;
        private readonly string organizationName;
        /// <summary>
        /// The three DateTime values are stored unformatted, unlike the income/expense item, which
        /// formats its date with the "g" pattern.
        /// </summary>
        private readonly DateTime reportDate;
        private readonly int reportNumber;
        private readonly DateTime sessionEnd;
        private readonly string sessionNumbers;
        private readonly DateTime sessionStart;
        private readonly string sessionUsers;
        private readonly string sessionManagers;
        private readonly string organizationAddress;
        private readonly string sessionCloseUsers;
        private readonly string sessionOpenUsers;

        /// <summary>
        /// Takes thirteen positional parameters, most of them strings, with no checks. Swapping two
        /// string arguments compiles and silently puts a value under the wrong header, and null
        /// strings pass straight through.
        /// </summary>
        public PetroleumSessionReportProperties(
            string cashRegistersNumbers,
            string jurPersonName,
            string organizationName,
            DateTime reportDate,
            int reportNumber,
            DateTime sessionEnd,
            string sessionNumbers,
            DateTime sessionStart,
            string sessionUsers,
            string sessionManagers,
            string organizationAddress,
            string sessionCloseUsers,
            string sessionOpenUsers) {
            this.cashRegistersNumbers = cashRegistersNumbers;
            this.jurPersonName = jurPersonName;
            this.organizationName = organizationName;
            this.reportDate = reportDate;
            this.reportNumber = reportNumber;
            this.sessionEnd = sessionEnd;
            this.sessionNumbers = sessionNumbers;
            this.sessionStart = sessionStart;
            this.sessionUsers = sessionUsers;
            this.sessionManagers = sessionManagers;
            this.organizationAddress = organizationAddress;
            this.sessionCloseUsers = sessionCloseUsers;
            this.sessionOpenUsers = sessionOpenUsers;
        }

        /// <summary>
        /// Кассовые аппараты
        /// </summary>
        public string CashResistersNubmers => cashRegistersNumbers;

        /// <summary>
        /// Название юридического лица
        /// </summary>
        public string JurPersonName => jurPersonName;

        /// <summary>
        /// Название организации
        /// </summary>
        public string OrganizationName => organizationName;

        /// <summary>
        /// Дата отчета
        /// </summary>
        public DateTime ReportDate => reportDate;

        /// <summary>
        /// Номер отчета
        /// </summary>
        public int ReportNumber => reportNumber;

        /// <summary>
        /// Конец сессии
        /// </summary>
        public DateTime SessionEnd => sessionEnd;

        /// <summary>
        /// Номера сессии
        /// </summary>
        public string SessionNumbers => sessionNumbers;

        /// <summary>
        /// Начало сессии
        /// </summary>
        public DateTime SessionStart => sessionStart;

        /// <summary>
        /// Пользователи сессии
        /// </summary>
        public string SessionUsers => sessionUsers;

        /// <summary>
        /// SessionManagers, OrganizationAddress, SessionCloseUsers and SessionOpenUsers are
        /// pass-throughs like the documented properties above.
        /// </summary>
        public string SessionManagers => sessionManagers;

        public string OrganizationAddress => organizationAddress;

        /// <summary>
        /// Close and open users are stored apart from sessionUsers, and the class does not derive
        /// one from the others.
        /// </summary>
        public string SessionCloseUsers => sessionCloseUsers;

        public string SessionOpenUsers => sessionOpenUsers;
    }
}
