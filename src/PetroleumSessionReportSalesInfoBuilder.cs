/*
 * Turns a fuel session's sales into flat report rows, each holding a payment label, a measure
 * unit, a product name and a value. GetReport walks the sales once. It emits a litres row and a
 * money row for each fuel sale and feeds running totals into six dictionaries through the two
 * AddSaleTo helpers. FillEmptyPositions then pads those per-sale rows with zero rows, and only
 * after that are the totals appended, first per payment method and then per product. Padding after
 * the totals would pull the summary labels into the padded rows.
 */
#region

using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.PrintTemplates.Properties;

#endregion

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport
{
	internal static class PetroleumSessionReportSalesInfoBuilder
	{
		/// <summary>
		/// Returns an empty list when there are no sales, so no padding or totals appear. Otherwise
		/// the rows come in three blocks: per-sale rows, zero padding, then totals.
		/// </summary>
		public static List<PetroleumSessionReportSalesItem> GetReport([NotNull] PetroleumSessionReportFull report)
		{
			var petroleumSessionReportSalesItems = new List<PetroleumSessionReportSalesItem>();
			if (report.Sales.Count == 0)
			{
				return petroleumSessionReportSalesItems;
			}
			// The first three dictionaries and allItemsSummarySales are keyed by payment label,
			// and the last two are keyed by product.
			var nonPetrolItemsSummarySales = new Dictionary<string, decimal>();
			var petrolAmountBySum = new Dictionary<string, decimal>();
			var petrolAmountByLiters = new Dictionary<string, decimal>();
			var allItemsSummarySales = new Dictionary<string, decimal>();
			var summaryByPetrolTypeByLiters = new Dictionary<string, decimal>();
			// This dictionary mixes fuel names with the fuel-total, goods and all-payments labels
			// as keys, so it yields per-product totals and grand totals in one block.
			var summaryByPetrolTypeBySum = new Dictionary<string, decimal>();
			foreach (var sale in report.Sales)
			{
				// Payment names are sorted before joining, so a sale paid by Cash and Card gets
				// the same key as one paid by Card and Cash, for example "Card, Cash".
				var paymentTypeStr = sale.PaymentTypes.Select(t => t.NameLocal).OrderBy(s => s).Join(", ");
				if (sale.Petrol != null)
				{
					// Rows are per sale, not merged: two sales of the same fuel with the same
					// payment give two litres rows and two money rows.
					var item = new PetroleumSessionReportSalesItem(paymentTypeStr, Resources.PetroleumSessionReportLiters, sale.Petrol.NameLocal, sale.PetrolAmount.GetValueOrFakeDefault());
					petroleumSessionReportSalesItems.Add(item);
					AddSaleToSummary(paymentTypeStr, petrolAmountByLiters, sale.PetrolAmount.GetValueOrFakeDefault());
					AddSaleToSummaryByPetrolType(summaryByPetrolTypeByLiters, sale.Petrol.NameLocal, sale.PetrolAmount.GetValueOrFakeDefault());
					item = new PetroleumSessionReportSalesItem(paymentTypeStr, Resources.PetroleumSessionReportSumm, sale.Petrol.NameLocal, sale.Price.GetValueOrFakeDefault());
					petroleumSessionReportSalesItems.Add(item);
					AddSaleToSummary(paymentTypeStr, petrolAmountBySum, sale.Price.GetValueOrFakeDefault());
					AddSaleToSummaryByPetrolType(summaryByPetrolTypeBySum, sale.Petrol.NameLocal, sale.Price.GetValueOrFakeDefault());
					// The same price also goes under the fuel-total label, next to its per-fuel
					// key.
					AddSaleToSummaryByPetrolType(summaryByPetrolTypeBySum, Resources.PetroleumSessionReportPetrolSummary, sale.Price.GetValueOrFakeDefault());
				}
				else
				{
					// A non-fuel sale adds no per-sale row and shows up only in the goods totals.
					AddSaleToSummary(paymentTypeStr, nonPetrolItemsSummarySales, sale.Price.GetValueOrFakeDefault());
					AddSaleToSummaryByPetrolType(summaryByPetrolTypeBySum, Resources.PetroleumSessionReportGoods, sale.Price.GetValueOrFakeDefault());
				}
				// Every sale, fuel or not, adds its price to the per-payment and overall totals.
				AddSaleToSummary(paymentTypeStr, allItemsSummarySales, sale.Price.GetValueOrFakeDefault());
				AddSaleToSummaryByPetrolType(summaryByPetrolTypeBySum, Resources.PetroleumSessionReportPaymentSummary, sale.Price.GetValueOrFakeDefault());
			}
			// Padding runs before any totals are appended, so it sees only the per-sale fuel rows.
			FillEmptyPositions(petroleumSessionReportSalesItems);
			petroleumSessionReportSalesItems.AddRange(PopulateSummary(petrolAmountBySum, Resources.PetroleumSessionReportSumm, Resources.PetroleumSessionReportPetrolSummary));
			petroleumSessionReportSalesItems.AddRange(PopulateSummary(petrolAmountByLiters, Resources.PetroleumSessionReportLiters, Resources.PetroleumSessionReportPetrolSummary));
			petroleumSessionReportSalesItems.AddRange(PopulateSummary(nonPetrolItemsSummarySales, Resources.PetroleumSessionReportSumm, Resources.PetroleumSessionReportGoods));
			petroleumSessionReportSalesItems.AddRange(PopulateSummary(allItemsSummarySales, Resources.PetroleumSessionReportSumm, Resources.PetroleumSessionReportPaymentSummary));
			petroleumSessionReportSalesItems.AddRange(PopulateSummaryByPetrolType(summaryByPetrolTypeByLiters, Resources.PetroleumSessionReportLiters));
			petroleumSessionReportSalesItems.AddRange(PopulateSummaryByPetrolType(summaryByPetrolTypeBySum, Resources.PetroleumSessionReportSumm));
			return petroleumSessionReportSalesItems;
		}

		private static void FillEmptyPositions(List<PetroleumSessionReportSalesItem> petroleumSessionReportSalesItems)
		{
			// Both lists come only from the per-sale rows. When every sale is non-fuel, both are
			// empty and only the final goods row below is added.
			var petrolsNames = petroleumSessionReportSalesItems.Select(i => i.PetrolName).Distinct().ToList();
			var paymentTypesList = petroleumSessionReportSalesItems.Select(i => i.PaymentType).Distinct().ToList();
			foreach (var paymentType in paymentTypesList)
			{
				foreach (var petrol in petrolsNames)
				{
					AddEmptyItemIfNeeded(petroleumSessionReportSalesItems, petrol, paymentType, Resources.PetroleumSessionReportLiters);
					AddEmptyItemIfNeeded(petroleumSessionReportSalesItems, petrol, paymentType, Resources.PetroleumSessionReportSumm);
				}
				// Per-sale rows never hold goods, so each payment method gets a zero goods money
				// row here. The goods totals that GetReport appends later carry the same payment,
				// unit and product.
				AddEmptyItemIfNeeded(petroleumSessionReportSalesItems, Resources.PetroleumSessionReportGoods, paymentType, Resources.PetroleumSessionReportSumm);
			}
			// A single zero goods row under the summary label is added whatever the sales are.
			AddEmptyItemIfNeeded(petroleumSessionReportSalesItems, Resources.PetroleumSessionReportGoods, Resources.PetroleumSessionReportSummary, Resources.PetroleumSessionReportSumm);
		}

		private static void AddEmptyItemIfNeeded(List<PetroleumSessionReportSalesItem> petroleumSessionReportSalesItems, string product, string paymentType, string measureUnit)
		{
			// Existence is checked by product, payment method and measure unit, so a fuel's zero
			// litres row does not stand in for its zero money row.
			if (!petroleumSessionReportSalesItems.Any(i => i.PetrolName == product && i.PaymentType == paymentType && i.MeasureUnit == measureUnit))
			{
				petroleumSessionReportSalesItems.Add(new PetroleumSessionReportSalesItem(paymentType, measureUnit, product, 0));
			}
		}

		private static IEnumerable<PetroleumSessionReportSalesItem> PopulateSummary(Dictionary<string, decimal> sales, string measureUnit, string product)
		{
			// Makes one row per payment key, all under the same product label, so Cash with 15
			// becomes a row of Cash, the unit, the product and 15.
			return sales.Select(sale => new PetroleumSessionReportSalesItem(sale.Key, measureUnit, product, sale.Value));
		}

		private static void AddSaleToSummary(string paymentType, Dictionary<string, decimal> sales, decimal amount)
		{
			if (!sales.ContainsKey(paymentType))
			{
				// Seeding zero first keeps the += below from throwing on a new key. Sales of 10
				// and 5 under Cash leave Cash at 15.
				sales[paymentType] = 0;
			}
			sales[paymentType] += amount;
		}

		private static IEnumerable<PetroleumSessionReportSalesItem> PopulateSummaryByPetrolType(Dictionary<string, decimal> sales, string measureUnit)
		{
			// Here the key becomes the product and the payment column is fixed to the summary
			// label, the reverse of PopulateSummary.
			return sales.Select(sale => new PetroleumSessionReportSalesItem(Resources.PetroleumSessionReportSummary, measureUnit, sale.Key, sale.Value));
		}

		private static void AddSaleToSummaryByPetrolType(Dictionary<string, decimal> sales, string petrolType, decimal amount)
		{
			// Uses the same seed-then-add accumulation as AddSaleToSummary, keyed by product
			// instead of payment.
			if (!sales.ContainsKey(petrolType))
			{
				sales[petrolType] = 0;
			}
			sales[petrolType] += amount;
		}
	}
}
