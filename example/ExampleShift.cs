/*
 * Registers the station's department, its legal person, two fuels and two tanks in the shared
 * EntityManager store, then builds the full shift report around those same objects. The tank and
 * product instances are reused across the previous and current readings, the invoices, the sales
 * and the weight section. ReportWeightInfo is keyed by tank, and neither PetrolVessel nor Entity
 * overrides equality, so a lookup finds an entry only with the very instance created here. The
 * figures are picked to agree: pump counters match terminal volumes, and each register's cash adds
 * up.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Example
{
    /// <summary>
    /// One shift of made-up data: two tanks of different fuels with three pumps, a previous report,
    /// three invoices, sales of fuel and goods paid in two ways, two cash registers and discounts.
    /// </summary>
    public static class ExampleShift
    {
        /// <summary>
        /// Puts the department, its legal person and the tanks into EntityManager and returns the
        /// shift's report as the application server holds it.
        /// </summary>
        public static PetroleumSessionReportFull Create()
        {
            // Each stored entity gets a fresh Guid, so a second call to Create adds six more
            // entries to the process-wide store instead of replacing these.
            var jurPerson = new JurPerson { Id = Guid.NewGuid(), NameLocal = "ООО «Нефтересурс»" };
            // JurPersonId copies the legal person's id, which is how Department.GetJurPerson finds
            // it in the store once the loop below has run.
            var department = new Department { Id = Guid.NewGuid(), NameLocal = "АЗС № 3", Address = "г. Тверь, ул. Лесная, 1", JurPersonId = jurPerson.Id };
            var petrol92 = new Product { Id = Guid.NewGuid(), NameLocal = "АИ-92" };
            var diesel = new Product { Id = Guid.NewGuid(), NameLocal = "ДТ" };
            var tank1 = new PetrolVessel { Id = Guid.NewGuid(), Number = 1, PetrolType = petrol92 };
            var tank2 = new PetrolVessel { Id = Guid.NewGuid(), Number = 2, PetrolType = diesel };
            // Only these six go into the store; the report carries the department only as
            // DepartmentId, which is resolved through the store.
            foreach (var entity in new Entity[] { jurPerson, department, petrol92, diesel, tank1, tank2 })
            {
                // Put keys by Id and overwrites any entity already held under that id.
                EntityManager.INSTANCE.Put(entity);
            }

            // The supplier, payment types and registers get no Id and are never stored; they exist
            // only as references inside the report.
            var supplier = new JurPerson { NameLocal = "АО «Топливо»" };
            var cash = new PaymentType { NameLocal = "Наличные" };
            var card = new PaymentType { NameLocal = "Банковская карта" };
            // Both registers serve as dictionary keys and inside Terminal objects; as plain
            // classes they compare by reference, so the same instances are reused.
            var register1 = new CashRegister { Number = 1 };
            var register2 = new CashRegister { Number = 2 };
            // Weight is volume times density in each reading: 1000 × 0.745 = 745, 1190 × 0.75 =
            // 892.5, 1995 × 0.84 = 1675.8.
            var start1 = new TankFindings { Vessel = tank1, Volume = 1000, Weight = 745, Density = 0.745m };
            // start1, end1 and end2 are shared: the reports list them as tank readings, and the
            // weight section points at the same objects as TankValuesStart and TankValuesEnd.
            var end1 = new TankFindings { Vessel = tank1, Level = 1.5m, WaterLevel = 0.02m, Volume = 1190, Weight = 892.5m, Density = 0.75m, Temperature = 12, PetrolPrice = 50 };
            // Tank 2's weight entry gets only this end reading, so its TankValuesStart stays null.
            var end2 = new TankFindings { Vessel = tank2, Level = 2, Volume = 1995, Weight = 1675.8m, Density = 0.84m, Temperature = 11, PetrolPrice = 60 };

            // Counters go from 10000 to 10200 on point 1, 5000 to 5100 on point 2 and 20000 to
            // 20100 on point 3. Tank 1 thus gives out 300 litres, matching its terminal volumes
            // 200 + 100, and tank 2 gives out 100. Register 1 ends with 1000 + 1000 + 150 − 50 =
            // 2100 and register 2 with 500 + 600 = 1100. In the discounts, 10 litres at 50 is 500,
            // and less 25 that gives 475; the goods rows 100 and 45 + 5 make up the 150 goods
            // sale.
            return new PetroleumSessionReportFull
            {
                Sessions = new List<Session>
                {
                    new Session { Id = Guid.NewGuid(), Number = 5, CashNumber = 1, OpenDate = new DateTime(2026, 12, 1, 8, 5, 0), Manager = new User { NameLocal = "Петров П. П." } },
                    new Session { Id = Guid.NewGuid(), Number = 6, CashNumber = 2, OpenDate = new DateTime(2026, 12, 1, 8, 10, 0), Manager = new User { NameLocal = "Иванов И. И." } }
                },
                Users = new List<User> { new User { NameLocal = "Сидорова С. С." } },
                PreviousReport = new PetroleumSessionReport
                {
                    Number = 9,
                    Date = new DateTime(2026, 12, 1, 8, 0, 0),
                    Users = new List<User> { new User { NameLocal = "Орлова О. О." } },
                    TanksFindings = new List<TankFindings> { start1, new TankFindings { Vessel = tank2, Volume = 2000 } },
                    ChannelsFindings = new List<ChannelFindings>
                    {
                        new ChannelFindings { Vessel = tank1, FuellingPointNumber = 1, TotalVolume = 10000 },
                        new ChannelFindings { Vessel = tank1, FuellingPointNumber = 2, TotalVolume = 5000 },
                        new ChannelFindings { Vessel = tank2, FuellingPointNumber = 3, TotalVolume = 20000 }
                    }
                },
                CurrentReport = new PetroleumSessionReport
                {
                    Number = 10,
                    Date = new DateTime(2026, 12, 2, 8, 0, 0),
                    Users = new List<User> { new User { NameLocal = "Кузнецова К. К." } },
                    Vessels = new List<PetrolVessel> { tank1 },
                    TanksFindings = new List<TankFindings> { end2, end1 },
                    ChannelsFindings = new List<ChannelFindings>
                    {
                        new ChannelFindings { Vessel = tank1, FuellingPointNumber = 2, TotalVolume = 5100 },
                        new ChannelFindings { Vessel = tank1, FuellingPointNumber = 1, TotalVolume = 10200 },
                        new ChannelFindings { Vessel = tank2, FuellingPointNumber = 3, TotalVolume = 20100 }
                    }
                },
                DepartmentId = department.Id,
                IncomesAndExpences = new List<IncomeExpenceDocument>
                {
                    new IncomeExpenceDocument { Type = DocumentType.INCOMING_INVOICE, DocumentNumber = "ПН-1", Date = new DateTime(2026, 12, 1, 12, 0, 0), Petrol = petrol92, Supplier = supplier, Volume = 500, VolumeFact = 498, Weight = 372, WeightFact = 370, Density = 0.745m, Temperature = 10 },
                    new IncomeExpenceDocument { Type = DocumentType.INCOMING_INVOICE, DocumentNumber = "ПН-2", Date = new DateTime(2026, 12, 1, 15, 0, 0), Petrol = diesel, Supplier = supplier, Volume = 200, Density = 0.84m },
                    new IncomeExpenceDocument { Type = DocumentType.OUTGOING_INVOICE, DocumentNumber = "РН-1", Date = new DateTime(2026, 12, 1, 18, 0, 0), Petrol = diesel, Supplier = supplier, Volume = 100, VolumeFact = 100, Density = 0.84m }
                },
                Sales = new List<Sale>
                {
                    new Sale { Petrol = petrol92, PetrolAmount = 20, Price = 1000, PaymentTypes = new List<PaymentType> { cash } },
                    new Sale { Petrol = diesel, PetrolAmount = 10, Price = 600, PaymentTypes = new List<PaymentType> { card } },
                    new Sale { Price = 150, PaymentTypes = new List<PaymentType> { cash } }
                },
                ReportWeightInfo = new Dictionary<PetrolVessel, PetroleumSessionReportWeightInfo>
                {
                    [tank1] = new PetroleumSessionReportWeightInfo
                    {
                        TankValuesStart = start1,
                        TankValuesEnd = end1,
                        StartAmountCalculated = 1004,
                        AverageSessionDensity = 0.748m,
                        SoldByTerminal = new Dictionary<Terminal, decimal> { [new Terminal { CashRegister = register1 }] = 200, [new Terminal { CashRegister = register2 }] = 100 },
                        TechnicalFuelStrait = new Dictionary<int, decimal> { [1] = 2.5m }
                    },
                    [tank2] = new PetroleumSessionReportWeightInfo
                    {
                        TankValuesEnd = end2,
                        AverageSessionDensity = 0.84m,
                        SoldByTerminal = new Dictionary<Terminal, decimal> { [new Terminal { CashRegister = register2 }] = 100 },
                        TechnicalFuelStrait = new Dictionary<int, decimal>()
                    }
                },
                SalesByCashRegister = new Dictionary<CashRegister, CashRegisterSales>
                {
                    [register1] = new CashRegisterSales { StartCash = 1000, SoldPetrol = 1000, SoldProduct = 150, StornedSum = 50, StornedCount = 1, ZReport = 1100, FiscalSessionNumbers = new List<int> { 15, 16 }, PayIncome = 200, EndCash = 2100 },
                    [register2] = new CashRegisterSales { StartCash = 500, SoldPetrol = 600, ZReport = 600, FiscalSessionNumbers = new List<int> { 7 }, EndCash = 1100 }
                },
                DiscountInfo = new List<PetroleumSessionReportDiscountInfo>
                {
                    new PetroleumSessionReportDiscountInfo { SumAfterDiscount = 100 },
                    new PetroleumSessionReportDiscountInfo { DiscountName = "Карта лояльности", SumAfterDiscount = 45, DiscountSum = 5 },
                    new PetroleumSessionReportDiscountInfo { Petrol = petrol92, PetrolPrice = 50, DiscountName = "Карта лояльности", Amount = 10, SumAfterDiscount = 475, DiscountSum = 25 },
                    new PetroleumSessionReportDiscountInfo { Petrol = petrol92, PetrolPrice = 50, Amount = 10, SumAfterDiscount = 500 },
                    new PetroleumSessionReportDiscountInfo { Petrol = diesel, PetrolPrice = 60, Amount = 10, SumAfterDiscount = 600 }
                }
            };
        }
    }
}
