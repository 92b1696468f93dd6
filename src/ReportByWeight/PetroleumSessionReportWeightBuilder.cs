/*
 * Builds the data for the petroleum session report by weight. The output has per-tank rows that
 * combine tank readings, fuel income and fuelling-point counter readings with computed expected
 * end weights and surpluses. It also builds a cash-register sales table. Build first calls
 * CalculateVesselWeightResult. That method makes one item per tank from ReportWeightInfo, groups
 * the current channel findings into per-tank fuelling-point lists using the previous report's
 * counters, and then totals those lists back onto each tank item. Build expands each tank into one
 * row per fuelling point and chooses session-based or period-based figures for each row.
 * GetSalesByCashRegisters turns per-register sums into fixed eight-entry blocks through
 * AddSalesByCashRegisterColumn.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight {
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using JetBrains.Annotations;

  using Brarovo.Common.Extensions;
  using Brarovo.Data;
  using Brarovo.Framework.Common.Currency;

  using Properties;

  /// <summary>
  /// All members here are static, and Build is the only public one.
  /// </summary>
  internal class PetroleumSessionReportWeightBuilder : PetroleumSessionReportBuilder {
    /// <summary>
    /// Вычисляет данные о литрах и весе для отчета
    /// </summary>
    private static VesselWeightResult CalculateVesselWeightResult([NotNull] PetroleumSessionReportFull report) {
      // Tank items are kept in the order ReportWeightInfo enumerates them, and fuelling-point
      // lists are keyed by tank Id so the third pass can match them.
      var result = new List<SessionReportWeightVesselPointItem>();
      var fuellingPointsByVessel = new Dictionary<Guid, List<SessionReportWeightFuelingPointlInfo>>();
      foreach (var reportWeightInfo in report.ReportWeightInfo) {
        var vessel = reportWeightInfo.Key;
        var weightInfo = reportWeightInfo.Value;
        var vesselItem = new SessionReportWeightVesselPointItem();
        vesselItem.VesselNumber = vessel.Number;
        vesselItem.VesselId = vessel.Id;
        vesselItem.PetrolName = vessel.PetrolType.NameLocal;
        // TankValuesEnd is read here and below without a null check, so every ReportWeightInfo
        // entry must carry end readings.
        vesselItem.Density = weightInfo.TankValuesEnd.Density;
        // Both start weights stay null when there are no start readings. The calculated one is
        // StartAmountCalculated times the start density, e.g. 12000 × 0.75 = 9000.
        vesselItem.WeightInitialActual = weightInfo.TankValuesStart?.Weight;
        vesselItem.WeightInitialCalculated = weightInfo.TankValuesStart == null
                                               ? default(decimal?)
                                               : weightInfo.StartAmountCalculated * weightInfo.TankValuesStart.Density.GetValueOrFakeDefault();
        // GetWeightIncome also reads ReportWeightInfo, using this tank's average session density
        // as a fallback density.
        vesselItem.WeightIncome = GetWeightIncome(report, vessel);
        vesselItem.PetrolExpenceDensity = weightInfo.AverageSessionDensity;
        vesselItem.LevelEnd = weightInfo.TankValuesEnd.Level;
        vesselItem.WaterLevelEnd = weightInfo.TankValuesEnd.WaterLevel;
        // Product height is total level minus water level, e.g. 1500 − 40 = 1460. It stays null
        // when the total level is missing.
        vesselItem.PetrolLevelEnd = weightInfo.TankValuesEnd.Level.HasValue
                                      ? weightInfo.TankValuesEnd.Level.GetValueOrFakeDefault() -
                                        weightInfo.TankValuesEnd.WaterLevel.GetValueOrFakeDefault()
                                      : default(decimal?);
        vesselItem.PetrolVolumeEnd = weightInfo.TankValuesEnd.Volume;
        vesselItem.PetrolWeightEnd = weightInfo.TankValuesEnd.Weight;
        // Builds one formatted resource entry per terminal, from its cash register number and sold
        // amount, joined by single spaces. The total on the next line sums the same values.
        vesselItem.SoldByTerminalsDetail = string.Join(" ", weightInfo.SoldByTerminal.Select(i => string.Format(Resources.PetroleumSessionReportWeightBuilder_CalculateVesselWeightResult, i.Key.CashRegister.Number, i.Value)).ToArray());
        vesselItem.SoldByTerminalsTotal = weightInfo.SoldByTerminal.Sum(i => i.Value);

        result.Add(vesselItem);
      }

      // Findings are taken in fuelling-point number order, so each tank's list, and the rows Build
      // makes from it, run by ascending point number. A finding whose tank is absent from
      // ReportWeightInfo still gets a list here, but it has no tank item, so Build never shows it.
      foreach (var channelsFinding in report.CurrentReport.ChannelsFindings.OrderBy(i => i.FuellingPointNumber)) {
        List<SessionReportWeightFuelingPointlInfo> list;
        if (!fuellingPointsByVessel.TryGetValue(channelsFinding.Vessel.Id, out list)) {
          list = new List<SessionReportWeightFuelingPointlInfo>();
          fuellingPointsByVessel.Add(channelsFinding.Vessel.Id, list);
        }

        // Stays null when there is no previous report, which leaves the initial counter null.
        ChannelFindings previousChannelsFinding = null;
        if (report.PreviousReport != null) {
          // Matches on both tank and point number. It yields null when the previous report lacks
          // this point, and it throws if more than one finding matches.
          previousChannelsFinding = report.PreviousReport.ChannelsFindings.SingleOrDefault(i => i.Vessel == channelsFinding.Vessel && i.FuellingPointNumber == channelsFinding.FuellingPointNumber);
        }

        PetroleumSessionReportWeightInfo weightInfo;
        // If the tank has no weight info, weightInfo stays null and the technical fuel strait
        // below falls back to 0.
        report.ReportWeightInfo.TryGetValue(channelsFinding.Vessel, out weightInfo);

        var fuelingPointItem = new SessionReportWeightFuelingPointlInfo {
          VesselId = channelsFinding.Vessel.Id,
          FuellingPointNumber = channelsFinding.FuellingPointNumber,
          FuellingPointInitialCounter = previousChannelsFinding?.TotalVolume,
          FuellingPointFinalCounter = channelsFinding.TotalVolume,
          TechnicalFuelStrait = weightInfo != null && weightInfo.TechnicalFuelStrait.ContainsKey(channelsFinding.FuellingPointNumber) ? weightInfo.TechnicalFuelStrait[channelsFinding.FuellingPointNumber] : 0
        };
        list.Add(fuelingPointItem);
        // Expense and tolerance are set only when both counters exist. For example, counters 1000
        // and 1200 give an expense of 200, and with the default 0.0015 percent a tolerance of 0.3.
        // Otherwise both stay null and count as 0 in the tank totals.
        if (fuelingPointItem.FuellingPointInitialCounter != null && fuelingPointItem.FuellingPointFinalCounter != null) {
          fuelingPointItem.PetrolExpenceVolume = fuelingPointItem.FuellingPointFinalCounter.Value - fuelingPointItem.FuellingPointInitialCounter.Value;
          fuelingPointItem.MagnitudeOfErrorVolume = fuelingPointItem.MagnitudeOfErrorPercent
                                                    * fuelingPointItem.PetrolExpenceVolume.GetValueOrDefault(); // Величина допустимой погрешности литры
        }
      }

      // A tank with no fuelling points keeps zero volume totals and a null expense weight, so its
      // end weights reduce to start plus income.
      foreach (var vesselItem in result) {
        List<SessionReportWeightFuelingPointlInfo> fuelingPoints;
        if (fuellingPointsByVessel.TryGetValue(vesselItem.VesselId, out fuelingPoints)) {
          vesselItem.PetrolExpenceVolumeAllFuellingPoints = fuelingPoints.Sum(i => i.PetrolExpenceVolume.GetValueOrDefault());
          vesselItem.TechnicalFuelStraitAllFuellingPoints = fuelingPoints.Sum(i => i.TechnicalFuelStrait);
          // Converts total volume to weight with the tank's average session density, e.g. (200 +
          // 300) × 0.75 = 375. A missing density gives 0.
          vesselItem.PetrolExpenceWeight = vesselItem.PetrolExpenceVolumeAllFuellingPoints * vesselItem.PetrolExpenceDensity.GetValueOrDefault();
          vesselItem.MagnitudeOfErrorWeightAllFuellingPoint = fuelingPoints.Sum(i => i.MagnitudeOfErrorVolume.GetValueOrDefault()) * vesselItem.PetrolExpenceDensity.GetValueOrDefault();
        }
        // Session figures start from the measured start weight and period figures from the
        // calculated one, with nulls counted as 0. For example, start 10000 plus income 2000 minus
        // expense 375 gives 11625, and a measured end weight of 11600 then yields a surplus of
        // −25.
        vesselItem.WeightEndCalculatedBySession = vesselItem.WeightInitialActual.GetValueOrDefault() + vesselItem.WeightIncome.GetValueOrDefault() - vesselItem.PetrolExpenceWeight.GetValueOrDefault();
        vesselItem.WeightEndCalculatedByPeriod = vesselItem.WeightInitialCalculated.GetValueOrDefault() + vesselItem.WeightIncome.GetValueOrDefault() - vesselItem.PetrolExpenceWeight.GetValueOrDefault();
        vesselItem.PetrolSurplusBySession = vesselItem.PetrolWeightEnd.GetValueOrDefault() - vesselItem.WeightEndCalculatedBySession.GetValueOrDefault();
        vesselItem.PetrolSurplusByPeriod = vesselItem.PetrolWeightEnd.GetValueOrDefault() - vesselItem.WeightEndCalculatedByPeriod.GetValueOrDefault();
      }
      // Points is returned alongside the tanks so that Build can look up each tank's list by Id.
      return new VesselWeightResult { Vessels = result, Points = fuellingPointsByVessel };
    }

    /// <summary>
    /// Sums the weight of every income or expense item whose petrol type equals the tank's, and
    /// each matching item adds to the total whatever its type. Returns 0 rather than null when
    /// nothing matches or nothing can be valued.
    /// </summary>
    private static decimal? GetWeightIncome([NotNull] PetroleumSessionReportFull report, [NotNull] PetrolVessel vessel) {
      var incomesAndExpences = report.IncomesAndExpences.Where(i => i.Petrol == vessel.PetrolType);

      var result = 0M;
      foreach (var incomesAndExpenceItem in incomesAndExpences) {
        decimal? weightOrVolumeFact;
        // Incoming invoices prefer weight, actual over documented. Only when both weights are
        // missing do they fall through to the volume path that every other type uses.
        if (incomesAndExpenceItem.Type == DocumentType.INCOMING_INVOICE) {
          // Для входящих накладных у нас информация о весе по факту и по документу может отличаться
          weightOrVolumeFact = incomesAndExpenceItem.WeightFact.HasValue ? incomesAndExpenceItem.WeightFact : incomesAndExpenceItem.Weight;
          if (weightOrVolumeFact != null) {
            result += weightOrVolumeFact.Value;
            continue;
          }
        }

        // Volume, actual over documented, is converted with the item's own density or else the
        // tank's average session density, e.g. 1000 × 0.74 = 740. An item lacking either value
        // adds nothing.
        weightOrVolumeFact = incomesAndExpenceItem.VolumeFact.HasValue ? incomesAndExpenceItem.VolumeFact : incomesAndExpenceItem.Volume;
        var density = incomesAndExpenceItem.Density ?? (report.ReportWeightInfo.ContainsKey(vessel) ? report.ReportWeightInfo[vessel].AverageSessionDensity : default(decimal?));
        if (weightOrVolumeFact != null && density != null) {
          result += weightOrVolumeFact.Value * density.Value;
        }
      }
      return result;
    }

    /// <summary>
    /// Assembles the container from the report properties, the per-point tank rows, and four
    /// further sections read from the same report.
    /// </summary>
    public static PetroleumSessionReportWeightContainer Build([NotNull] PetroleumSessionReportFull report) {
      var properties = GetReportProperties(report);

      var reportWeightData = CalculateVesselWeightResult(report);
      var vesselItems = new List<SessionReportWeightVesselPointItem>();
      foreach (var vesselItem in reportWeightData.Vessels) {
        // A tank with no fuelling-point findings still gets one row, with no point readings.
        List<SessionReportWeightFuelingPointlInfo> list;
        if (!reportWeightData.Points.TryGetValue(vesselItem.VesselId, out list)) {
          list = new List<SessionReportWeightFuelingPointlInfo> { new SessionReportWeightFuelingPointlInfo { VesselId = vesselItem.VesselId } };
        }
        // Integer division: the first half of a tank's rows, rounded down, shows session-based
        // figures and the rest shows period-based ones. With 5 points, rows 0–1 are by session and
        // rows 2–4 by period, while a tank with a single row shows only period figures.
        var bySessionRowCount = list.Count / 2;
        var pointItems = new List<SessionReportWeightVesselPointItem>();
        // Each fuelling point yields its own row from vesselItem.Copy, kept in point order, and
        // the rows go both into the report list and into this tank's local list.
        foreach (var point in list) {
          var pointItem = vesselItem.Copy(point);
          vesselItems.Add(pointItem);
          pointItems.Add(pointItem);
        }

        for (var i = 0; i < pointItems.Count; i++) {
          var item = pointItems[i];
          // Each row fills the shared columns with either session or period values, chosen only by
          // its position within the tank.
          item.WeightInitialActualOrCalculated = (i < bySessionRowCount ? item.WeightInitialActual : item.WeightInitialCalculated);
          // In this column the session half shows expense weight, while the period half shows
          // expense density instead.
          item.PetrolExpenceWeightOrDensityString = (i < bySessionRowCount ? item.PetrolExpenceWeightString : item.PetrolExpenceDensityString);
          item.WeightEndCalculatedBySessionOrByPeriod = (i < bySessionRowCount ? item.WeightEndCalculatedBySession : item.WeightEndCalculatedByPeriod);
          item.PetrolSurplusBySessionOrByPeriod = (i < bySessionRowCount ? item.PetrolSurplusBySession : item.PetrolSurplusByPeriod);
        }
      }

      // These sections are built after the weight rows and take nothing from them.
      var salesInfoReport = PetroleumSessionReportSalesInfoBuilder.GetReport(report);
      var incomeExpenceItems = GetPetroleumSessionReportIncomeExpenceItems(report);

      var salesByCashRegisters = GetSalesByCashRegisters(report);
      var discountInfo = new PetroleumSessionReportDiscountInfoBuilder().GetDiscountInfo(report);

      return new PetroleumSessionReportWeightContainer(properties, vesselItems, salesInfoReport, incomeExpenceItems, salesByCashRegisters, discountInfo);
    }

    [NotNull]
    private static List<SessionReportSalesByCashRegister> GetSalesByCashRegisters([NotNull] PetroleumSessionReportFull report) {
      var result = new List<SessionReportSalesByCashRegister>();

      var totalStartCash = 0M;
      var totalSoldPetrol = 0M;
      var totalSoldProduct = 0M;
      var totalStorned = 0M;
      var totalStornedCount = 0M;
      var totalZReport = 0M;
      var totalPayIncome = 0M;
      var totalEndCash = 0M;
      foreach (var salesByCashRegister in report.SalesByCashRegister) {
        // Values must follow the indices AddSalesByCashRegisterColumn reads: start cash, petrol,
        // products, their sum, storno sum with count, Z-report with comma-joined fiscal session
        // numbers, pay income, and end cash.
        result.AddRange(AddSalesByCashRegisterColumn(string.Format(Resources.PetroleumSessionReportWeightSalesByCashRegistersRegisterCaption, salesByCashRegister.Key.Number),
                                                     new List<string> {
                                                       FormatSum(salesByCashRegister.Value.StartCash),
                                                       FormatSum(salesByCashRegister.Value.SoldPetrol),
                                                       FormatSum(salesByCashRegister.Value.SoldProduct),
                                                       FormatSum(salesByCashRegister.Value.SoldPetrol + salesByCashRegister.Value.SoldProduct),
                                                       $"{salesByCashRegister.Value.StornedSum:n2} ({salesByCashRegister.Value.StornedCount})",
                                                       $"{salesByCashRegister.Value.ZReport:n2} ({string.Join(",", salesByCashRegister.Value.FiscalSessionNumbers.Select(i => i.ToString()).ToArray())})",
                                                       FormatSum(salesByCashRegister.Value.PayIncome),
                                                       FormatSum(salesByCashRegister.Value.EndCash)
                                                     }));
        // Totals accumulate the raw decimals, not the formatted strings, so rounding happens only
        // once.
        totalStartCash += salesByCashRegister.Value.StartCash;
        totalSoldPetrol += salesByCashRegister.Value.SoldPetrol;
        totalSoldProduct += salesByCashRegister.Value.SoldProduct;
        totalStorned += salesByCashRegister.Value.StornedSum;
        totalStornedCount += salesByCashRegister.Value.StornedCount;
        totalZReport += salesByCashRegister.Value.ZReport;
        totalPayIncome += salesByCashRegister.Value.PayIncome;
        totalEndCash += salesByCashRegister.Value.EndCash;
      }

      // The totals block shows the Z-report sum without fiscal session numbers.
      result.AddRange(AddSalesByCashRegisterColumn(Resources.PetroleumSessionReportWeightSalesByCashRegistersTotal,
                                                   new List<string> {
                                                     FormatSum(totalStartCash),
                                                     FormatSum(totalSoldPetrol),
                                                     FormatSum(totalSoldProduct),
                                                     FormatSum(totalSoldPetrol + totalSoldProduct),
                                                     $"{FormatSum(totalStorned)} ({totalStornedCount})",
                                                     FormatSum(totalZReport),
                                                     FormatSum(totalPayIncome),
                                                     FormatSum(totalEndCash)
                                                   }));
      result.AddRange(AddSalesByCashRegisterColumn(string.Empty,
                                                   new List<string> {
                                                     CurrencyHelper.CreateCurrencyStr(totalStartCash),
                                                     CurrencyHelper.CreateCurrencyStr(totalSoldPetrol),
                                                     CurrencyHelper.CreateCurrencyStr(totalSoldProduct),
                                                     CurrencyHelper.CreateCurrencyStr(totalSoldPetrol + totalSoldProduct),
                                                     CurrencyHelper.CreateCurrencyStr(totalStorned),
                                                     CurrencyHelper.CreateCurrencyStr(totalZReport),
                                                     CurrencyHelper.CreateCurrencyStr(totalPayIncome),
                                                     CurrencyHelper.CreateCurrencyStr(totalEndCash)
                                                   }));

      return result;
    }

    /// <summary>
    /// Возвращает список дополнительных колонок для строк "Продажи по кассам".
    /// </summary>
    /// <param name="cashRegister">Касса</param>
    /// <param name="values">Значения для колонок</param>
    /// <returns>Список колонок</returns>
    private static IEnumerable<SessionReportSalesByCashRegister> AddSalesByCashRegisterColumn([NotNull] string cashRegister, [NotNull] IList<string> values) {
      // Needs at least eight values. Each index maps to a fixed resource name, and only the
      // sold-petrol and sold-product entries set Right.
      return new List<SessionReportSalesByCashRegister> {
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersStartCash,
          Value = values[0]
        },
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersSoldPetrol,
          Value = values[1],
          Right = true
        },
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersSoldProduct,
          Value = values[2],
          Right = true
        },
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersSoldTotal,
          Value = values[3]
        },
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersStorned,
          Value = values[4]
        },
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersZReport,
          Value = values[5]
        },
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersOutcomes,
          Value = values[6]
        },
        new SessionReportSalesByCashRegister {
          CashRegisterNumber = cashRegister,
          Name = Resources.PetroleumSessionReportWeightSalesByCashRegistersEndCash,
          Value = values[7]
        }
      };
    }

    /// <summary>
    /// n2 gives two decimal places with the current culture's group separators, e.g. 1234.5 becomes
    /// 1,234.50 in an English culture.
    /// </summary>
    private static string FormatSum(decimal value) {
      return $"{value:n2}";
    }

    /// <summary>
    /// Результат расчета весов для резервуаров
    /// </summary>
    internal class VesselWeightResult {
      [NotNull]
      public List<SessionReportWeightVesselPointItem> Vessels { get; set; }

      /// <summary>
      /// Колонки с ТРК для резервуаров  [резервуар] => список ТРК
      /// </summary>
      [NotNull]
      public Dictionary<Guid, List<SessionReportWeightFuelingPointlInfo>> Points { get; set; }

      /// <summary>
      /// Both collections start empty, so they are never null, matching their NotNull annotations.
      /// </summary>
      public VesselWeightResult() {
        Vessels = new List<SessionReportWeightVesselPointItem>();
        Points = new Dictionary<Guid, List<SessionReportWeightFuelingPointlInfo>>();
      }
    }
  }
}
