/*
 * Serves lab requisitions or specimen labels as printed output for a lab chosen by query string.
 * Process checks the printing preference, parses LabId and PrintLabel, loads the lab, and checks
 * the current user's access. It then finds the lab's requisition view, and each of these steps can
 * end with a 400, 403 or 404 response. The label path renders directly. The requisition path first
 * takes a lock on the lab's interface task and releases it in a finally block. The report class is
 * chosen by requisition type, and a type with no matching report gets a "not implemented" 400.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Interfaces.Transform.Lab;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.UI.Report;
using SelveMex.Common.UI.Report.Lab;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.IO;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;

namespace TorsaNia.Web.Report
{
	public class LabReqAdapter : BuiltInReportAdapterBase
	{
		private readonly IEntityFinder finder;
		private readonly DravivelUserBLL currentUser;
		private readonly IAccessCheck accessCheck;
		private readonly TransformLabViewSvc labViewSvc;
		private readonly IReportFactory reportFactory;
		private readonly LabReqPrinter labReqPrinter;

		public LabReqAdapter(IPrefMgr prefMgr, IHTTPResponseMaker responseMaker, IEntityFinder finder, [CurrentUser] DravivelUserBLL currentUser, IAccessCheck accessCheck, TransformLabViewSvc labViewSvc, IReportFactory reportFactory, LabReqPrinter labReqPrinter) : base(prefMgr, responseMaker)
		{
			this.finder = finder;
			this.currentUser = currentUser;
			this.accessCheck = accessCheck;
			this.labViewSvc = labViewSvc;
			this.reportFactory = reportFactory;
			this.labReqPrinter = labReqPrinter;
		}

		public override HttpResponseMessage Process(HttpRequestMessage request)
		{
			if (!CheckPref(request, PrefName.AllowPrinting_Lab, out HttpResponseMessage badResponse))
				return badResponse;

			// Both failure outputs come back through out parameters, so only the one for the step
			// that failed is non-null.
			var validate = ValidateParameters(request, out HttpResponseMessage badRequestResponse);
			if (!validate.Success)
				return badRequestResponse;

			var lv = LoadData(request, validate.LabId, out HttpResponseMessage notFoundResponse);
			if (lv == null)
				return notFoundResponse;

			// PrintLabel=false prints the requisition; true prints the specimen label.
			if (!validate.PrintLabel)
				return PrintProperReq(request, lv);

			return PrintLabel(request, lv);
		}

		private HttpResponseMessage PrintLabel(HttpRequestMessage request, TransformLabView lv)
		{
			var report = GetLabel(lv);
			if (report == null)
				return responseMaker.CreateBadRequestResponse(request, $"{lv.RequisitionType} is not implemented yet.");

			// InterfaceTaskId.Value throws InvalidOperationException if the view has no interface
			// task.
			var labTask = finder.Load<LabInterfaceTaskBLL>(lv.InterfaceTaskId.Value);

			return InternalPrint(stream =>
			{
				report.PrintToStream(labTask, stream);
			}, "Lab Label");
		}

		/// <summary>
		/// ReleaseLock in the finally runs on every exit after LockAndReport, including the
		/// edit-conflict return, the not-implemented return and any exception thrown while building
		/// the response.
		/// </summary>
		private HttpResponseMessage PrintProperReq(HttpRequestMessage request, TransformLabView lv)
		{
			var labTask = finder.Load<LabInterfaceTaskBLL>(lv.InterfaceTaskId.Value);

			try
			{
				var lockResult = labTask.LockAndReport();
				if (!lockResult.AcquiredLock)
					return responseMaker.CreateEditConflictResponse(request, labTask, lockResult);

				var report = GetReport(lv);
				if (report == null)
					return responseMaker.CreateBadRequestResponse(request, $"{lv.RequisitionType} is not implemented yet.");

				return InternalPrint(stream =>
				{
					labReqPrinter.PrintReq(report, labTask, r => r.PrintToStream(labTask, stream));
				}, "Lab Requisition");
			}
			finally
			{
				labTask.ReleaseLock();
			}
		}

		/// <summary>
		/// LabCorpIntegrated has a requisition report but no label here, so it falls into the same
		/// "not implemented" reply as unknown types. RequisitionType.Value throws if the type is
		/// null.
		/// </summary>
		private ILabReqReport GetLabel(TransformLabView labView)
		{
			switch (labView.RequisitionType.Value)
			{
				case RequisitionType.LabCorpIntegrated:
					return null;
				case RequisitionType.Standard:
					return reportFactory.Create<StandardSpecimenLabelILinkReport>();
				case RequisitionType.Quest:
					return reportFactory.Create<QuestSpecimenLabelILinkReport>();
				default:
					return null;
			}
		}

		private ILabReqReport GetReport(TransformLabView labView)
		{
			switch (labView.RequisitionType.Value)
			{
				case RequisitionType.LabCorpIntegrated:
					return reportFactory.Create<LabCorpReqReport>();
				case RequisitionType.Standard:
					return reportFactory.Create<StandardLabReqReport>();
				case RequisitionType.Quest:
					return reportFactory.Create<QuestReqReport>();
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns the requisition view, or null with the response to send: 404 for a missing lab,
		/// 403 for denied access, or 404 for a lab with no requisition.
		/// </summary>
		private TransformLabView LoadData(HttpRequestMessage request, int id, out HttpResponseMessage notFoundResponse)
		{
			notFoundResponse = null;

			var lab = finder.SafeLoad<LabBLL>(id);
			if (lab == null)
			{
				notFoundResponse = responseMaker.CreateNotFoundResponse<LabBLL>(request, id);
				return null;
			}

			if (!accessCheck.Lab(lab.LabId.Value, currentUser.DravivelUserId.Value, true, true))
			{
				notFoundResponse = responseMaker.CreateForbiddenResponse<LabBLL>(request, lab.LabId.Value);
				return null;
			}

			var lv = labViewSvc.GetTransformLabView(lab.LabId.Value);
			if (lv == null)
			{
				notFoundResponse = responseMaker.CreateNotFoundResponse(request, $"This lab is not associated with a requisition.");
				return null;
			}

			return lv;
		}

		/// <summary>
		/// Both keys are required. Int32.TryParse rejects missing or non-numeric LabId values.
		/// Boolean.TryParse accepts only "true" or "false" in any case, so PrintLabel=1 is
		/// rejected.
		/// </summary>
		public ParamResult ValidateParameters(HttpRequestMessage request, out HttpResponseMessage badRequestResponse)
		{
			badRequestResponse = null;
			var ret = new ParamResult();
			var qs = request.RequestUri.ParseQueryString();

			if (!Int32.TryParse(qs["LabId"], out ret.LabId))
			{
				badRequestResponse = responseMaker.CreateBadRequestResponse(request, "Invalid or missing LabId");
				return ret;
			}

			if (!Boolean.TryParse(qs["PrintLabel"], out ret.PrintLabel))
			{
				badRequestResponse = responseMaker.CreateBadRequestResponse(request, "Invalid or missing PrintLabel");
				return ret;
			}

			ret.Success = true;
			return ret;
		}

		/// <summary>
		/// LabId and PrintLabel are fields rather than properties because they are passed as out
		/// arguments to TryParse, which properties can't be. Success stays false unless both values
		/// parse.
		/// </summary>
		public class ParamResult
		{
			public bool Success { get; set; }
			public int LabId;
			public bool PrintLabel;
		}
	}
}
