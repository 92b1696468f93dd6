/*
 * Builds the NP25 petroleum session report by gathering four parts from the full report data and
 * wrapping them in one container. The remains part has one row per fuelling point of each tank,
 * taken in tank-number and then fuelling-point order. Each row pairs the current report's tank and
 * channel readings with the previous report's readings for the same tank and fuelling point. A
 * second pass goes over the finished rows for each petrol type and overwrites their expense, book
 * remains and surplus with totals across all fuelling points of that petrol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Brarovo.Common.Extensions;
using Brarovo.Data;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.NP25
{
	internal class PetroleumSessionReportNP25Builder : PetroleumSessionReportBuilder
	{
		/// <summary>
		/// Shared header properties and income/expense rows come from the base builder, and sales
		/// come from a separate builder.
		/// </summary>
		public static PrintTemplateContainer Build([NotNull]Data.PetroleumSessionReportFull reportFull)
		{
			var properties = GetReportProperties(reportFull);
			
			var remains = GetSessionRemains(reportFull);
			var incomesExpences = GetPetroleumSessionReportIncomeExpenceItems(reportFull);
            var sales = PetroleumSessionReportSalesInfoBuilder.GetReport(reportFull);

			var report = new PetroleumSessionReportContainer(
                properties,
				remains,
				sales,
				incomesExpences);

			return report;
		}
		
		private static List<PetroleumSessionReportPetrolRemainsItem> GetSessionRemains(PetroleumSessionReportFull report)
		{
			var currentReport = report.CurrentReport;
			var previousReport = report.PreviousReport;

			// Result rows, filled in the nested loop and then revisited per petrol type in the
			// second pass.
			var stat = new List<PetroleumSessionReportPetrolRemainsItem>();
			var currentReportVesselsStats = currentReport.TanksFindings.OrderBy(t => t.Vessel.Number);
			
			// Collects each distinct petrol type met among the tanks, so the second pass visits
			// each type once.
			var petrols = new HashSet<Product>();

			foreach (var currentReportVesselStats in currentReportVesselsStats)
			{
				petrols.Add(currentReportVesselStats.Vessel.PetrolType);

				// Null when there is no previous report or it has no findings for this tank, which
				// leaves initial remains and expense unset.
				var previousReportVesselStats = previousReport?.TanksFindings.FirstOrDefault(s => s.Vessel == currentReportVesselStats.Vessel);

				var channels = currentReport.ChannelsFindings.Where(c => c.Vessel == currentReportVesselStats.Vessel)
															.OrderBy(c => c.FuellingPointNumber);
				foreach (var currentReportChannelStats in channels)
				{
					var previousReportChannelStats = GetPreviousReportChannelStats(previousReport, currentReportVesselStats, currentReportChannelStats);

					var initialRemains = GetPetrolInitialRemains(previousReportVesselStats);
					var expence = GetPetrolExpence(currentReportVesselStats, previousReportVesselStats);
                    // Documents are matched by petrol type, not by tank, so every row of the same
                    // petrol gets the same income totals.
                    var incomesExpences = report.IncomesAndExpences.Where(i => i.Petrol == currentReportVesselStats.Vessel.PetrolType);
				
					// Incoming invoices add their volume and every other document type subtracts
					// it; for example, an incoming 5000 and an outgoing 300 give 4700.
					var income = incomesExpences.Select(i => i.Type == DocumentType.INCOMING_INVOICE ? 
                            i.Volume.GetValueOrFakeDefault() :
                            -i.Volume.GetValueOrFakeDefault()).Sum();
				
					var fact = incomesExpences.Select(i => i.Type == DocumentType.INCOMING_INVOICE ?
							i.VolumeFact.GetValueOrFakeDefault() :
							-i.VolumeFact.GetValueOrFakeDefault()).Sum();

					var item = new PetroleumSessionReportPetrolRemainsItem
					{
						FuellingPointFinalCounter = currentReportChannelStats.TotalVolume.GetValueOrFakeDefault(),
						FuellingPointInitialCounter = default(decimal?),
						FuellingPointNumber = currentReportChannelStats.FuellingPointNumber,
						Level = ConvertToMm(currentReportVesselStats.Level),
						PetrolDensity = currentReportVesselStats.Density,
						PetrolDocIncome = HideZeroValue(income),
						PetrolExpence = expence,
						PetrolFactIncome = HideZeroValue(fact),
						PetrolFactRemains = currentReportVesselStats.Volume,
						PetrolInitialRemains = initialRemains,
						PetrolLevel = currentReportVesselStats.Level == null
							? null
							: ConvertToMm(currentReportVesselStats.Level.GetValueOrFakeDefault() - currentReportVesselStats.WaterLevel.GetValueOrFakeDefault()),
						PetrolGuid = currentReportVesselStats.Vessel.PetrolType.Id,
						PetrolName = currentReportVesselStats.Vessel.PetrolType.NameLocal,
						PetrolPrice = currentReportVesselStats.PetrolPrice.GetValueOrFakeDefault(),
						PetrolTankNumber = currentReportVesselStats.Vessel.Number,
						PetrolTemperature = currentReportVesselStats.Temperature,
						PetrolWeight = currentReportVesselStats.Weight,
						WaterLevel = ConvertToMm(currentReportVesselStats.WaterLevel)
					};

					// Taking initial remains and expense from the previous tank reading sets the
					// same values as the two helper calls above.
					if (previousReportVesselStats != null)
					{
						item.PetrolInitialRemains = previousReportVesselStats.Volume;
						item.PetrolExpence = currentReportVesselStats.Volume.GetValueOrFakeDefault() -
													  previousReportVesselStats.Volume.GetValueOrFakeDefault();
					}

					// Without a matching previous channel, the fuelling-point expense and initial
					// counter stay unset, and the final counter keeps the value set above.
					if (previousReportChannelStats != null)
					{
						item.FuellingPointExpence = currentReportChannelStats.TotalVolume.GetValueOrFakeDefault() -
								  previousReportChannelStats.TotalVolume.GetValueOrFakeDefault();
						item.FuellingPointInitialCounter = previousReportChannelStats.TotalVolume.GetValueOrFakeDefault();
						item.FuellingPointFinalCounter = currentReportChannelStats.TotalVolume.GetValueOrFakeDefault();
					}
				
					stat.Add(item);
				}
			}

			//для сохранения старой семантики конечного остатка и нарушения на уровне отчета
			foreach (var petrol in petrols)
			{
				var channels = stat.Where(i => i.PetrolGuid == petrol.Id);
				// Sum skips null expenses, so fuelling points without a previous reading add
				// nothing; 250 and 150 give 400.
				var fpExpence = channels.Sum(i => i.FuellingPointExpence);
				foreach (var channel in channels)
				{
					channel.PetrolExpence = fpExpence;
					// With initial 5000, document income 2000 and 400 dispensed, book remains are
					// 6600; a fact of 6550 then gives a surplus of -50.
					channel.PetrolBookRemains = (channel.PetrolInitialRemains.GetValueOrDefault() +
					                             channel.PetrolDocIncome.GetValueOrDefault()) -
					                            fpExpence;
					channel.PetrolSurplus = channel.PetrolFactRemains.GetValueOrDefault() -
					                        channel.PetrolBookRemains.GetValueOrDefault();
				}
			}
			

			return stat;
		}

		private static ChannelFindings GetPreviousReportChannelStats(
			Data.PetroleumSessionReport previousReport,
			TankFindings currentReportVesselStats,
			ChannelFindings currentReportChannelStats)
		{
			// A channel matches only when both the tank and the fuelling point number are the
			// same.
			return previousReport == null
				? null
				: previousReport.ChannelsFindings.FirstOrDefault(c =>
					c.Vessel == currentReportVesselStats.Vessel
					&& c.FuellingPointNumber == currentReportChannelStats.FuellingPointNumber);
		}

		private static decimal? GetPetrolInitialRemains(TankFindings previousReportVesselStats)
		{
			return previousReportVesselStats?.Volume;
		}

		/// <summary>
		/// Converts a level in metres to millimetres.
		/// </summary>
		private static decimal? ConvertToMm(decimal? value)
		{
			return value == null ? null : value * 1000;
		}

		private static decimal? HideZeroValue(decimal value)
		{
			// Turns a zero total into null, so a petrol with no documents, or with documents that
			// cancel out, gets no income value.
			return value == 0 ? null : (decimal?)value;
		}

		private static decimal? GetPetrolExpence(
			TankFindings currentReportVesselStats,
			TankFindings previousReportVesselStats)
		{
			// Null without a previous reading; otherwise the current volume minus the previous
			// one, with missing volumes taken through GetValueOrFakeDefault.
			return previousReportVesselStats == null
				? null
				: (decimal?)(currentReportVesselStats.Volume.GetValueOrFakeDefault() -
				  previousReportVesselStats.Volume.GetValueOrFakeDefault());
		}

	}
}
