/*
 * Supplies the steps shared by the petroleum session report builders: the header properties and
 * the income and expense document rows. The header joins the distinct names of managers, users and
 * chief cashiers, plus the session and cash numbers, each list joined with ", ". It then loads the
 * department by id for the legal entity name, department name and address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.PrintTemplates.Properties;

namespace Brarovo.UI.PrintTemplates.Reports.PetroleumSessionReport
{
	internal class PetroleumSessionReportBuilder
	{
		protected static PetroleumSessionReportProperties GetReportProperties(Data.PetroleumSessionReportFull reportFull)
		{
			// Managers are made distinct first and then sorted, while the user lists are sorted
			// first and then made distinct.
			var managersNames = reportFull.Sessions.Select(s => s.Manager.NameLocal)
										 .Distinct()
										 .OrderBy(s => s)
										 .Join(", ");

			var usersNames = reportFull.Users == null 
				? string.Empty 
				: reportFull.Users
						.Select(s => s.NameLocal)
						.OrderBy(s => s)
						.Distinct()
						.Join(", ");

			var chiefCashiersNames = reportFull.CurrentReport.Users
											  .Select(s => s.NameLocal)
											  .OrderBy(s => s)
											  .Distinct()
											  .Join(", ");

			// No previous report means no previous chief cashiers, so that field is an empty
			// string.
			var previousChiefCashiersNames = reportFull.PreviousReport == null
				? string.Empty
				: reportFull.PreviousReport.Users
											  .Select(s => s.NameLocal)
											  .OrderBy(s => s)
											  .Distinct()
											  .Join(", ");

			var sessions = reportFull.Sessions.Select(s => s.Number.ToString())
										 .Distinct()
										 .Join(", ");

			var cashNumbers = reportFull.Sessions.Select(s => s.CashNumber.ToString())
										 .Distinct()
										 .Join(", ");

			var department = EntityManager.INSTANCE.Get<Department>(reportFull.DepartmentId);
			
			var jurPersonName = department.GetJurPerson().NameLocal;
			var departmentName = department.NameLocal;
			var reportNumber = reportFull.CurrentReport.Number;
			var reportDate = reportFull.CurrentReport.Date;

            // The current report date is passed twice, in two positions of the constructor.
            return new PetroleumSessionReportProperties(
				cashNumbers,
				jurPersonName,
                departmentName,
				reportDate,
				reportNumber,
				reportDate,
				sessions,
                GetSessionStart(reportFull),
				usersNames,
				managersNames,
				department.Address,
				chiefCashiersNames,
				previousChiefCashiersNames);
		}


		private static DateTime GetSessionStart(PetroleumSessionReportFull reportFull)
		{
			// The session starts at the previous report's date, or without one at the earliest
			// session open date.
			return reportFull.PreviousReport != null ? reportFull.PreviousReport.Date :
						reportFull.Sessions.Select(s => s.OpenDate.GetValueOrFakeDefault()).Min();
		}

		protected static List<PetroleumSessionReportIncomeExpenceItem> GetPetroleumSessionReportIncomeExpenceItems(PetroleumSessionReportFull report)
		{
			return report.IncomesAndExpences.Select(i =>
			{
				// The tank number comes from the current report's first vessel holding the
				// document's petrol type.
				var vessel = report.CurrentReport.Vessels != null ? 
					report.CurrentReport.Vessels.FirstOrDefault(v => v.PetrolType == i.Petrol) : null;

				if (vessel == null)
				{
					// When the current report has no such vessel, any not-deleted vessel of that
					// petrol is used, and First throws if none exists.
					vessel = EntityManager.INSTANCE.GetAllNotDeleted<PetrolVessel>().First(v => v.PetrolType == i.Petrol);
				}

				return new PetroleumSessionReportIncomeExpenceItem
				{
					Date = i.Date.GetValueOrFakeDefault(),
					Type = GetTypeString(i.Type),
					PetrolName = i.Petrol.NameLocal,
					Partner = i.Supplier.NameLocal,
					Document = i.DocumentNumber,
					Tank = vessel.Number,
					Volume = i.Volume,
					VolumeFact = i.VolumeFact,
					Weight = i.Weight,
					WeightFact = i.WeightFact,
					Density = i.Density,
					Temperature = i.Temperature
				};
			}).ToList();
		}
        
		private static string GetTypeString(DocumentType type)
		{
            // Only incoming and outgoing invoices have a label, and any other document type throws
            // BrarovoException.
            if (type == DocumentType.INCOMING_INVOICE)
            {
                return Resources.PetroleumSessionReportIncome;
            }
            if (type == DocumentType.OUTGOING_INVOICE)
            {
                return Resources.PetroleumSessionReportOutcome;
            }
            throw new BrarovoException("Unknown document type");
		}
	}
}
