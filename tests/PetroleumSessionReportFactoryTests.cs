/*
 * Runs the session report factory against one example shift held by a stub petroleum server, then
 * reads each report's named data sources back as typed rows and compares their figures as joined
 * strings. xUnit creates a new class instance for each test, so every test starts from a freshly
 * built shift. Several tests edit that shift before asking for a report, changing one input and
 * checking the rows it affects. Parallel runs are turned off because the server slot on the
 * factory is static and shared by all tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ApplicationServer;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common;
using Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport;
using Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.NP25;
using Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight;
using Example;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.UI.PrintTemplates.Tests
{
    /// <summary>
    /// Asks for the reports of the example's shift as the host does; the expected figures follow
    /// from ExampleShift's data.
    /// </summary>
    public class PetroleumSessionReportFactoryTests
    {
        private readonly PetroleumSessionReportFull shift = ExampleShift.Create();

        public PetroleumSessionReportFactoryTests()
        {
            // Expected strings rely on invariant formatting: a dot for decimals and a comma for
            // thousands, as in "1,100.00".
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var server = new PetroleumServiceStub();
            server.Add(shift);
            // The factory reads its server from this static slot, so every test replaces it before
            // running.
            ServiceClientFactory.PetroleumServer = server;
        }

        private PrintTemplateContainer GetReport(bool reportByWeight)
        {
            // Asks by the id of the shift's second session; a session the server does not hold
            // yields null.
            return PetroleumSessionReportFactory.GetReport(shift.Sessions[1].Id, reportByWeight);
        }

        private static List<T> Rows<T>(PrintTemplateContainer container, string dataSourceName)
        {
            // Single throws if no data source or more than one carries the name, so a renamed
            // source fails the test here; the item is cast to a plain sequence and each row to T.
            return ((IEnumerable)container.Report.ReportDataSources.Single(s => s.Name == dataSourceName).Item).Cast<T>().ToList();
        }

        [Fact]
        public void Np25Report_HoldsHeaderRemainsSalesAndDocuments()
        {
            // Without the by-weight flag the factory returns the NP25 container type.
            var report = Assert.IsType<PetroleumSessionReportContainer>(GetReport(false));

            var header = Rows<PetroleumSessionReportProperties>(report, "bindingSourceProperties").Single();
            // The header fields are joined with "|" so one comparison covers registers, sessions,
            // staff, report number and both organisation names.
            Assert.Equal("1, 2|5, 6|Иванов И. И., Петров П. П.|Сидорова С. С.|Кузнецова К. К.|Орлова О. О.|10|ООО «Нефтересурс»|АЗС № 3",
                         string.Join("|", header.CashResistersNubmers, header.SessionNumbers, header.SessionManagers, header.SessionUsers,
                                     header.SessionCloseUsers, header.SessionOpenUsers, header.ReportNumber, header.JurPersonName, header.OrganizationName));
            Assert.Equal(shift.PreviousReport.Date, header.SessionStart);

            // Tank 1: 1000 at the start, 500 in, 300 through its pumps: 1200 by the book, 1190 in fact.
            var remains = Rows<PetroleumSessionReportPetrolRemainsItem>(report, "bindingSourceRemains");
            // Each pump of a tank repeats the tank's figures and adds only its own expense: pumps
            // 1 and 2 give 200 + 100 = 300 for tank 1, and tank 2 books 2000 + 100 − 100 = 2000
            // with a surplus of −5.
            Assert.Equal(new[] { "1/1: 1000 +500 -300 =1200 (-10) pump 200", "1/2: 1000 +500 -300 =1200 (-10) pump 100", "2/3: 2000 +100 -100 =2000 (-5) pump 100" },
                         remains.Select(r => $"{r.PetrolTankNumber}/{r.FuellingPointNumber}: {r.PetrolInitialRemains} +{r.PetrolDocIncome} -{r.PetrolExpence} ={r.PetrolBookRemains} ({r.PetrolSurplus}) pump {r.FuellingPointExpence}"));
            Assert.Equal(1480m, remains[0].PetrolLevel);

            var sales = Rows<PetroleumSessionReportSalesItem>(report, "bindingSourceSales").Select(s => $"{s.PaymentType}|{s.MeasureUnit}|{s.PetrolName}|{s.Amount}").ToList();
            // The first eleven rows are the grade and payment-type pairs, including zero rows for
            // pairs with no sales, so every pair appears in the layout.
            Assert.Equal(new[] { "Наличные|Литры|АИ-92|20", "Наличные|Сумма|АИ-92|1000", "Банковская карта|Литры|ДТ|10", "Банковская карта|Сумма|ДТ|600",
                                 "Наличные|Литры|ДТ|0", "Наличные|Сумма|ДТ|0", "Наличные|Сумма|Товары|0",
                                 "Банковская карта|Литры|АИ-92|0", "Банковская карта|Сумма|АИ-92|0", "Банковская карта|Сумма|Товары|0", "Итого|Сумма|Товары|0" },
                         sales.Take(11));
            // Totals follow: cash fuel 1000 plus goods 150 gives 1150, fuel 1000 + 600 gives 1600,
            // and 1600 plus goods 150 gives the grand total of 1750.
            Assert.Equal(new[] { "Наличные|Сумма|Итого топливо|1000", "Банковская карта|Сумма|Итого топливо|600", "Наличные|Литры|Итого топливо|20", "Банковская карта|Литры|Итого топливо|10",
                                 "Наличные|Сумма|Товары|150", "Наличные|Сумма|Итого по виду оплаты|1150", "Банковская карта|Сумма|Итого по виду оплаты|600",
                                 "Итого|Литры|АИ-92|20", "Итого|Литры|ДТ|10", "Итого|Сумма|АИ-92|1000", "Итого|Сумма|Итого топливо|1600", "Итого|Сумма|Итого по виду оплаты|1750", "Итого|Сумма|ДТ|600", "Итого|Сумма|Товары|150" },
                         sales.Skip(11));

            // The diesel invoices find their tank among the stored ones: the report lists tank 1 only.
            Assert.Equal(new[] { "+|1|ПН-1|АИ-92|500.00|498.00|370", "+|2|ПН-2|ДТ|200.00||", "-|2|РН-1|ДТ|100.00|100.00|" },
                         Rows<PetroleumSessionReportIncomeExpenceItem>(report, "bindingSourceIncomeExpence")
                             .Select(i => $"{i.Type}|{i.Tank}|{i.Document}|{i.PetrolName}|{i.VolumeAsString}|{i.VolumeFactAsString}|{i.WeightFactAsString}"));
        }

        [Fact]
        public void ByWeightReport_HoldsTankRowsRegistersAndDiscounts()
        {
            // Without the outgoing invoice, each tank's income comes from one incoming invoice.
            shift.IncomesAndExpences.RemoveAll(d => d.Type == DocumentType.OUTGOING_INVOICE);
            // With the flag set the factory returns the by-weight container instead.
            var report = Assert.IsType<PetroleumSessionReportWeightContainer>(GetReport(true));

            // Tank 1 has two pumps: the first row by session, from the measured start weight 745;
            // the second by period, from 1004 litres at 0.745. Income 370 is the invoice's actual
            // weight, and 300 litres at 0.748 went out. The diesel invoice has no weight: 200 litres
            // at 0.84.
            var tankRows = Rows<SessionReportWeightVesselPointItem>(report, "bindingSourceRemains");
            // The expense weight is 300 × 0.748 = 224.4: row one gives 745 + 370 − 224.4 = 890.6,
            // and row two, which shows the density in the expense column, gives 747.98 + 370 −
            // 224.4 = 893.58; tank 2's 168 − 84 takes 100 litres at 0.84 away.
            Assert.Equal(new[] { "1/1: 745 +370 -224 =890.600 (1.900) 2.5", "1/2: 747.980 +370 -0.7480 =893.580 (-1.080) 0", "2/3:  +168.00 -0.8400 =84.00 (1591.80) 0" },
                         tankRows.Select(r => $"{r.VesselNumber}/{r.FuellingPointNumber}: {r.WeightInitialActualOrCalculated} +{r.WeightIncome} -{r.PetrolExpenceWeightOrDensityString} " +
                                              $"={r.WeightEndCalculatedBySessionOrByPeriod} ({r.PetrolSurplusBySessionOrByPeriod}) {r.TechnicalFuelStrait}"));
            // The per-register litres, 200 + 100, add up to the tank's expense of 300.
            Assert.Equal("Касса 1: 200.00 Касса 2: 100.00", tankRows[0].SoldByTerminalsDetail);
            Assert.Equal(0.3m, tankRows[0].MagnitudeOfErrorVolume);

            var registers = Rows<SessionReportSalesByCashRegister>(report, "bindingSourceSalseByCashRegister");
            // Rows are grouped under each register, a total, and an empty label for the summary
            // rows after them.
            Assert.Equal(new[] { "Касса № 1", "Касса № 2", "Итого", "" }, registers.Select(r => r.CashRegisterNumber).Distinct());
            // Skip(5).Take(1) picks one row of the first register, followed by every total row in
            // order.
            Assert.Equal(new[] { "1,100.00 (15,16)", "1,500.00", "1,600.00", "150.00", "1,750.00", "50.00 (1)", "1,700.00", "200.00", "3,200.00" },
                         registers.Skip(5).Take(1).Concat(registers.Where(r => r.CashRegisterNumber == "Итого")).Select(r => r.Value));
            // The summary spells out the same 1750 as the sales grand total, in the words
            // CurrencyHelper produces.
            Assert.Equal("Одна тысяча семьсот пятьдесят рублей 00 копеек", registers.Single(r => r.CashRegisterNumber == "" && r.Name == "Всего продано").Value);

            var discounts = Rows<SessionReportDiscountInfo>(report, "bindingSourceDiscount");
            // DiscountOrder is a string, so named discounts get "2" plus their name and sort
            // between the no-discount "1" and the totals "3" and "4"; the grand total is 1200 +
            // 520 = 1720.
            Assert.Equal(new[] { "Без скидки||1200|1", "Карта лояльности|Сумма со скидкой|520|2Карта лояльности", "Карта лояльности|Сумма скидки|30|2Карта лояльности",
                                 "Итого по скидкам|Сумма со скидкой|520|3", "Итого по скидкам|Сумма скидки|30|3", "Итого||1720|4" },
                         discounts.Where(d => d.ColumnName == "Итого").Select(d => $"{d.Discount}|{d.DiscountItem}|{d.Amount}|{d.DiscountOrder}"));
            // Columns are keyed by grade and price; the overall total adds sums after discount,
            // 475 + 500 = 975, over 10 + 10 litres.
            Assert.Equal(new[] { "Литры|Карта лояльности|10|2Карта лояльности", "Сумма|Карта лояльности|475|2Карта лояльности", "Сумма|Карта лояльности|25|2Карта лояльности",
                                 "Литры|Без скидки|10|1", "Сумма|Без скидки|500|1", "Литры|Итого по скидкам|10|3", "Сумма|Итого по скидкам|475|3", "Сумма|Итого по скидкам|25|3",
                                 "Литры|Итого|20|4", "Сумма|Итого|975|4" },
                         discounts.Where(d => d.ColumnName == "АИ-92  50.00").Select(d => $"{d.ColumnDiscriprion}|{d.Discount}|{d.Amount}|{d.DiscountOrder}"));
        }

        [Fact]
        public void ByWeightReport_TankWithoutPumpsAndGradeAtTwoPrices_GetTheirOwnRows()
        {
            // Removing pump 3's findings leaves tank 2 without a pump.
            shift.CurrentReport.ChannelsFindings.RemoveAll(f => f.FuellingPointNumber == 3);
            // The same grade at a second price, 55, must open its own discount column rather than
            // join the one at 50.
            shift.DiscountInfo.Add(new PetroleumSessionReportDiscountInfo { Petrol = shift.DiscountInfo[2].Petrol, PetrolPrice = 55, DiscountName = "Карта лояльности", Amount = 2, SumAfterDiscount = 100, DiscountSum = 10 });
            var report = GetReport(true);

            var tankRow = Rows<SessionReportWeightVesselPointItem>(report, "bindingSourceRemains").Single(r => r.VesselNumber == 2);
            Assert.Null(tankRow.FuellingPointFinalCounter);
            // With no pump there is no expense, so the end weight equals the income.
            Assert.Equal(tankRow.WeightIncome, tankRow.WeightEndCalculatedBySessionOrByPeriod);

            var discounts = Rows<SessionReportDiscountInfo>(report, "bindingSourceDiscount");
            // An ordinal string comparison against "3" keeps only the total rows, since "2Карта…"
            // sorts before "3".
            Assert.Equal(new[] { "Литры|Итого по скидкам|10", "Сумма|Итого по скидкам|475", "Сумма|Итого по скидкам|25", "Литры|Итого|20", "Сумма|Итого|975" },
                         discounts.Where(d => d.ColumnName == "АИ-92  50.00" && d.DiscountOrder.CompareTo("3") >= 0).Select(d => $"{d.ColumnDiscriprion}|{d.Discount}|{d.Amount}"));
            // The new column totals only its own sale: 2 litres, 100 after discount, 10 discount.
            Assert.Equal(new[] { "Литры|Итого по скидкам|2", "Сумма|Итого по скидкам|100", "Сумма|Итого по скидкам|10", "Литры|Итого|2", "Сумма|Итого|100" },
                         discounts.Where(d => d.ColumnName == "АИ-92  55.00" && d.DiscountOrder.CompareTo("3") >= 0).Select(d => $"{d.ColumnDiscriprion}|{d.Discount}|{d.Amount}"));
        }

        [Fact]
        public void GetReport_SessionThatTheServerDoesNotHold_ReturnsNull()
        {
            // A fresh Guid matches no session on the stub, so the factory returns null rather than
            // throwing.
            Assert.Null(PetroleumSessionReportFactory.GetReport(Guid.NewGuid(), false));
        }

        [Fact]
        public void WithoutPreviousReport_PeriodStartsAtFirstSessionAndNothingIsCarriedOver()
        {
            shift.PreviousReport = null;

            var report = GetReport(false);
            var header = Rows<PetroleumSessionReportProperties>(report, "bindingSourceProperties").Single();
            // Without a previous report the period starts at the first session's start, and no one
            // is named as having opened it.
            Assert.Equal(new DateTime(2026, 12, 1, 8, 5, 0), header.SessionStart);
            Assert.Equal(string.Empty, header.SessionOpenUsers);
            var remains = Rows<PetroleumSessionReportPetrolRemainsItem>(report, "bindingSourceRemains")[0];
            // Nothing is carried over: the initial remains are empty and the book remains are the
            // 500 of income alone.
            Assert.Equal(" +500 -0 =500 (690) pump ", $"{remains.PetrolInitialRemains} +{remains.PetrolDocIncome} -{remains.PetrolExpence} ={remains.PetrolBookRemains} ({remains.PetrolSurplus}) pump {remains.FuellingPointExpence}");

            // The by-weight report likewise has no initial counter or expense volume, and its
            // expense weight is zero.
            var tankRow = Rows<SessionReportWeightVesselPointItem>(GetReport(true), "bindingSourceRemains")[0];
            Assert.Null(tankRow.FuellingPointInitialCounter);
            Assert.Null(tankRow.PetrolExpenceVolume);
            Assert.Equal(0m, tankRow.PetrolExpenceWeight);
        }

        [Fact]
        public void DocumentOfAnotherType_StopsTheReport()
        {
            // Casting an integer gives a document type the report does not handle.
            shift.IncomesAndExpences[0].Type = (DocumentType)2;

            // Unlike the other failures, this one propagates as BrarovoException instead of
            // yielding null.
            Assert.Throws<BrarovoException>(() => GetReport(false));
        }

        [Fact]
        public void FailedServerCall_GivesNoReport()
        {
            // With no server to reach, the call throws and the helper reports it as failed.
            ServiceClientFactory.PetroleumServer = null;

            // A failed call and an unknown session both give null to the caller.
            Assert.Null(GetReport(true));
        }
    }
}
