/*
 * Flattens a session report's discount lines into a list of cells. Each cell names a column, a
 * measure (liters or sum), a discount label, an optional item label, an amount and a string order
 * key. GetDiscountInfo drives the whole build: goods cells come from lines without a petrol grade,
 * then petrol cells for each grade-and-price column and for an all-petrol column, then a
 * grand-total column across all lines. The private Add helpers share the result field and turn one
 * discount into one, two or three cells, depending on whether it has a name and on the item type.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.Properties;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport.ReportByWeight
{
    /// <summary>
    /// One instance holds one result list that every call reuses, so it builds one report at a
    /// time.
    /// </summary>
    internal class PetroleumSessionReportDiscountInfoBuilder
    {
        [NotNull] 
        public List<SessionReportDiscountInfo> GetDiscountInfo([NotNull] PetroleumSessionReportFull report)
        {
            // The returned list is this field itself, so each call empties the list handed out by
            // the previous call; a caller that keeps results must copy them before calling again.
            result.Clear();

            // Goods lines are those with no petrol grade. The list is materialised because it is
            // enumerated for the rows, the discounted subset and the goods total.
            var productDiscountInfo = report.DiscountInfo.Where(i => i.Petrol == null).ToList();
            // Lazy filter over the materialised list, enumerated again by each Sum below.
            var productDiscountInfoWithDiscount = productDiscountInfo.Where(i => !string.IsNullOrEmpty(i.DiscountName));

            // Example: lines (no name, 100) and (X, 90 after a 10 discount) give a
            // without-discount cell of 100 keyed 1 and two X cells of 90 and 10 keyed 2X. The next
            // steps add a discount total of 90 and 10 keyed 3 and a goods total of 190 keyed 4.
            foreach (var discountInfo in productDiscountInfo)
            {
                AddGoodsDiscount(discountInfo);
            }

            // Discount total over named goods lines only, keyed 3; with no named line both sums
            // are 0, since Sum of an empty sequence is 0.
            AddGoodsDiscount(Resources.PetroleumSessionReportDiscountInfoDiscountTotal,
                productDiscountInfoWithDiscount.Sum(i => i.SumAfterDiscount),
                productDiscountInfoWithDiscount.Sum(i => i.DiscountSum.GetValueOrFakeDefault()),
                DiscountOrderDiscountTotal
                );

            // The goods total sums every goods line, discounted or not, and carries no
            // DiscountItem label.
            result.Add(new SessionReportDiscountInfo
            {
                ColumnName = Resources.PetroleumSessionReportDiscountInfoGoods,
                ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                Discount = Resources.PetroleumSessionReportDiscountInfoTotal,
                Amount = productDiscountInfo.Sum(i => i.SumAfterDiscount),
                DiscountOrder = DiscountOrderTotal
            });

            // Unlike the goods filter this query is not materialised, so each grouping and Sum
            // below re-runs it over report.DiscountInfo.
            var petrolDiscountInfo = report.DiscountInfo.Where(i => i.Petrol != null);
            // Only named discounts feed the discount totals; unnamed lines reach the petrol
            // columns only through the Total cells.
            var petrolDiscountInfoWithDiscount = petrolDiscountInfo.Where(i => i.Petrol != null && !string.IsNullOrEmpty(i.DiscountName));

            // Each petrol line yields cells in its grade-and-price column: liters and sum for an
            // unnamed discount, or liters, sum after discount and discount sum for a named one.
            foreach (var discountInfo in petrolDiscountInfo)
            {
                AddPetrolDiscount(discountInfo);
            }

            // Grouping is by grade and price, so each grade-and-price column gets its own totals.
            var petrolDiscountInfoGroups = petrolDiscountInfoWithDiscount.GroupBy(i => new { i.Petrol, i.PetrolPrice });
            foreach (var petrolDiscountInfoGroup in petrolDiscountInfoGroups)
            {
                // Every row of the group has the same grade and price, so the first gives the
                // column label.
                var columnName = GetColumnDiscountName(petrolDiscountInfoGroup.First());

                // The DiscountTotal type with a non-empty label gives the three-cell layout under
                // key 3.
                AddPetrolDiscount(DiscountItemType.DiscountTotal,
                                columnName,
                                Resources.PetroleumSessionReportDiscountInfoDiscountTotal,
                                petrolDiscountInfoGroup.Sum(i => i.Amount.GetValueOrFakeDefault()),
                                petrolDiscountInfoGroup.Sum(i => i.SumAfterDiscount),
                                petrolDiscountInfoGroup.Sum(i => i.DiscountSum.GetValueOrFakeDefault()),
                                DiscountOrderDiscountTotal);
            }

            // Grouped over all petrol lines, unnamed ones included, so each column total covers
            // every line of that grade and price.
            var petrolDiscountInfoTotalGroups = petrolDiscountInfo.GroupBy(i => new { i.Petrol, i.PetrolPrice });
            foreach (var petrolDiscountInfoGroup in petrolDiscountInfoTotalGroups)
            {
                var columnName = GetColumnDiscountName(petrolDiscountInfoGroup.First());

                // With type Total the discount sum argument is ignored, so passing 0 changes
                // nothing; only a liters cell and a sum cell are added, keyed 4.
                AddPetrolDiscount(DiscountItemType.Total,
                                columnName,
                                Resources.PetroleumSessionReportDiscountInfoTotal,
                                petrolDiscountInfoGroup.Sum(i => i.Amount.GetValueOrFakeDefault()),
                                petrolDiscountInfoGroup.Sum(i => i.SumAfterDiscount),
                                0,
                                DiscountOrderTotal);
            }

            // Groups petrol lines by discount name alone to fill the all-petrol column. A null key
            // and an empty key form separate groups, and each takes the without-discount branch,
            // which sets key 1 instead of the passed 2 prefix.
            var petrolDiscountInfoNameGroups = petrolDiscountInfo.GroupBy(i => i.DiscountName);
            foreach (var discountInfoGroup in petrolDiscountInfoNameGroups)
            {
                AddPetrolDiscount(DiscountItemType.Discount,
                    Resources.PetroleumSessionReportDiscountInfoTotalPetrol,
                    discountInfoGroup.Key,
                    discountInfoGroup.Sum(i => i.Amount.GetValueOrFakeDefault()),
                    discountInfoGroup.Sum(i => i.SumAfterDiscount),
                    discountInfoGroup.Sum(i => i.DiscountSum.GetValueOrFakeDefault()),
                    DiscountOrderDiscount + discountInfoGroup.Key);  
            }

            // All-petrol discount total over named lines only, keyed 3.
            AddPetrolDiscount(DiscountItemType.DiscountTotal,
                Resources.PetroleumSessionReportDiscountInfoTotalPetrol,
                Resources.PetroleumSessionReportDiscountInfoDiscountTotal,
                petrolDiscountInfoWithDiscount.Sum(i => i.Amount.GetValueOrFakeDefault()),
                petrolDiscountInfoWithDiscount.Sum(i => i.SumAfterDiscount),
                petrolDiscountInfoWithDiscount.Sum(i => i.DiscountSum.GetValueOrFakeDefault()),
                DiscountOrderDiscountTotal
                );

            // The DiscountSum total passed here has no effect, because the Total type drops it.
            AddPetrolDiscount(DiscountItemType.Total,
                Resources.PetroleumSessionReportDiscountInfoTotalPetrol,
                Resources.PetroleumSessionReportDiscountInfoTotal,
                petrolDiscountInfo.Sum(i => i.Amount.GetValueOrFakeDefault()),
                petrolDiscountInfo.Sum(i => i.SumAfterDiscount),
                petrolDiscountInfo.Sum(i => i.DiscountSum.GetValueOrFakeDefault()),
                DiscountOrderTotal
                );

            // The grand-total column mixes goods and petrol lines but reports only money, not
            // liters; for a null or empty name AddColumnTotal writes a single without-discount
            // cell.
            foreach (var discountInfoGroup in report.DiscountInfo.GroupBy(i => i.DiscountName))
            {
                AddColumnTotal(discountInfoGroup.Key,
                discountInfoGroup.Sum(i => i.SumAfterDiscount),
                discountInfoGroup.Sum(i => i.DiscountSum.GetValueOrFakeDefault()),
                DiscountOrderDiscount + discountInfoGroup.Key);
            }

            // Named discounts from both goods and petrol lines feed the grand discount total.
            var allDiscountInfoWithDiscount = report.DiscountInfo.Where(i => !string.IsNullOrEmpty(i.DiscountName));

            AddColumnTotal(Resources.PetroleumSessionReportDiscountInfoDiscountTotal,
                allDiscountInfoWithDiscount.Sum(i => i.SumAfterDiscount),
                allDiscountInfoWithDiscount.Sum(i => i.DiscountSum.GetValueOrFakeDefault()),
                DiscountOrderDiscountTotal
                );

            // Uses the three-argument overload, giving one cell without a discount sum.
            AddColumnTotal(Resources.PetroleumSessionReportDiscountInfoTotal,
                report.DiscountInfo.Sum(i => i.SumAfterDiscount),
                DiscountOrderTotal
                );

            return result;
        }

        /// <summary>
        /// Builds the label from the grade's local name, two spaces and the price via
        /// PetroleumReportHelper.NullSafeToString. Petrol is dereferenced, so only lines with a
        /// grade may be passed.
        /// </summary>
        [NotNull] 
        private static string GetColumnDiscountName([NotNull] PetroleumSessionReportDiscountInfo discountInfo)
        {
            return discountInfo.Petrol.NameLocal + "  " + PetroleumReportHelper.NullSafeToString(discountInfo.PetrolPrice);
        }

        /// <summary>
        /// Adapts one goods line; its key is 2 followed by the discount name, so every named
        /// discount shares the 2 prefix.
        /// </summary>
        private void AddGoodsDiscount([NotNull] PetroleumSessionReportDiscountInfo discountInfo)
        {
            AddGoodsDiscount(discountInfo.DiscountName, discountInfo.SumAfterDiscount, discountInfo.DiscountSum.GetValueOrFakeDefault(), DiscountOrderDiscount + discountInfo.DiscountName);
        }

        /// <summary>
        /// Writes one cell for an unnamed discount, keyed 1 whatever discountOrder says, or two
        /// cells for a named one: sum after discount and discount sum, both carrying discountOrder.
        /// </summary>
        private void AddGoodsDiscount([CanBeNull] string discountName, decimal sumAfterDiscount, decimal discountSum, [NotNull] string discountOrder)
        {
            if (string.IsNullOrEmpty(discountName))
            {
                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = Resources.PetroleumSessionReportDiscountInfoGoods,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = Resources.PetroleumSessionReportDiscountInfoWithoutDiscount,
                    Amount = sumAfterDiscount,
                    DiscountOrder = DiscountOrderWithoutDiscount
                });
            }
            else
            {
                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = Resources.PetroleumSessionReportDiscountInfoGoods,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = discountName,
                    DiscountItem = Resources.PetroleumSessionReportDiscountInfoSumAfterDiscount,
                    Amount = sumAfterDiscount,
                    DiscountOrder = discountOrder
                });

                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = Resources.PetroleumSessionReportDiscountInfoGoods,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = discountName,
                    DiscountItem = Resources.PetroleumSessionReportDiscountInfoDiscountSum,
                    Amount = discountSum,
                    DiscountOrder = discountOrder
                });
            }
        }

        /// <summary>
        /// Adds one cell to the grand-total column with no DiscountItem label.
        /// </summary>
        private void AddColumnTotal([NotNull] string discountName, decimal amount, [NotNull] string discountOrder)
        {
            result.Add(new SessionReportDiscountInfo
            {
                ColumnName = Resources.PetroleumSessionReportDiscountInfoTotal,
                ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                Discount = discountName,
                Amount = amount,
                DiscountOrder = discountOrder
            });
        }

        /// <summary>
        /// A named discount gets a sum-after-discount cell and a discount-sum cell; an unnamed one
        /// falls back to a single cell labelled without discount, keyed 1, and discountSum is
        /// dropped.
        /// </summary>
        private void AddColumnTotal([NotNull] string discountName, decimal sumAfterDiscount, decimal discountSum, [NotNull] string discountOrder)
        {
            if (string.IsNullOrEmpty(discountName))
            {
                AddColumnTotal(Resources.PetroleumSessionReportDiscountInfoWithoutDiscount, sumAfterDiscount, DiscountOrderWithoutDiscount);
            }
            else
            {
                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = Resources.PetroleumSessionReportDiscountInfoTotal,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = discountName,
                    DiscountItem = Resources.PetroleumSessionReportDiscountInfoSumAfterDiscount,
                    Amount = sumAfterDiscount,
                    DiscountOrder = discountOrder
                });

                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = Resources.PetroleumSessionReportDiscountInfoTotal,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = discountName,
                    DiscountItem = Resources.PetroleumSessionReportDiscountInfoDiscountSum,
                    Amount = discountSum,
                    DiscountOrder = discountOrder
                });
            }
        }

        /// <summary>
        /// Adapts one petrol line to a Discount-type call, with its grade and price as the column
        /// and 2 plus its name as the key.
        /// </summary>
        private void AddPetrolDiscount([NotNull] PetroleumSessionReportDiscountInfo discountInfo)
        {
            AddPetrolDiscount(DiscountItemType.Discount, GetColumnDiscountName(discountInfo), discountInfo.DiscountName, discountInfo.Amount.GetValueOrFakeDefault(), discountInfo.SumAfterDiscount, discountInfo.DiscountSum.GetValueOrFakeDefault(), DiscountOrderDiscount + discountInfo.DiscountName);
        }

        /// <summary>
        /// Total type or an empty name gives two cells, liters and sum; otherwise three cells. In
        /// the two-cell case a Total keeps the passed label and key, while an unnamed discount is
        /// relabelled without discount and keyed 1. Example: an unnamed line of 20 liters for 1000
        /// gives cells 20 and 1000 keyed 1; a named one also adds its discount sum.
        /// </summary>
        private void AddPetrolDiscount(DiscountItemType type, [NotNull] string columnName, [CanBeNull] string discountName, decimal amount, decimal sumAfterDiscount, decimal discountSum, [NotNull] string discountOrder)
        {
            if (string.IsNullOrEmpty(discountName) || type == DiscountItemType.Total)
            {
                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = columnName,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoLiters,
                    Discount = type == DiscountItemType.Total ? discountName : Resources.PetroleumSessionReportDiscountInfoWithoutDiscount,
                    Amount = amount,
                    DiscountOrder = type == DiscountItemType.Total ? discountOrder : DiscountOrderWithoutDiscount
                });

                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = columnName,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = type == DiscountItemType.Total ? discountName : Resources.PetroleumSessionReportDiscountInfoWithoutDiscount,
                    Amount = sumAfterDiscount,
                    DiscountOrder = type == DiscountItemType.Total ? discountOrder : DiscountOrderWithoutDiscount
                });
            }
            else
            {
                // The liters cell and the next sum cell share the sum-after-discount item label;
                // only the third cell carries the discount sum.
                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = columnName,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoLiters,
                    Discount = discountName,
                    DiscountItem = Resources.PetroleumSessionReportDiscountInfoSumAfterDiscount,
                    Amount = amount,
                    DiscountOrder = discountOrder
                });

                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = columnName,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = discountName,
                    DiscountItem = Resources.PetroleumSessionReportDiscountInfoSumAfterDiscount,
                    Amount = sumAfterDiscount,
                    DiscountOrder = discountOrder
                });

                result.Add(new SessionReportDiscountInfo
                {
                    ColumnName = columnName,
                    ColumnDiscriprion = Resources.PetroleumSessionReportDiscountInfoSum,
                    Discount = discountName,
                    DiscountItem = Resources.PetroleumSessionReportDiscountInfoDiscountSum,
                    Amount = discountSum,
                    DiscountOrder = discountOrder
                });
            }
        }

        /// <summary>
        /// Discount and DiscountTotal lead to the same cell layout in AddPetrolDiscount; only Total
        /// changes it.
        /// </summary>
        internal enum DiscountItemType
        {
            Discount,
            DiscountTotal,
            Total
        }

        /// <summary>
        /// Shared output of every Add helper; GetDiscountInfo clears and returns it.
        /// </summary>
        [NotNull] private readonly List<SessionReportDiscountInfo> result = new List<SessionReportDiscountInfo>();

        /// <summary>
        /// Order keys compared as strings: 1 for without discount, 2 followed by a name for each
        /// named discount, 3 for discount totals and 4 for totals, so sorting by key keeps that
        /// sequence within a column.
        /// </summary>
        private const string DiscountOrderWithoutDiscount = "1";
        private const string DiscountOrderDiscount = "2";
        private const string DiscountOrderDiscountTotal = "3";
        private const string DiscountOrderTotal = "4";
    }
}
