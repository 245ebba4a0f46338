/*
 * Prints a patient form as a PDF when the printing preference allows it and the form id parses,
 * exists and passes an access check. Forms tied to an appointment use the appointment report and
 * the appointment access rule. Other forms use the plain patient form report and a division check
 * or a restricted-patient check. Each failed step returns its own response.
 */
using System.IO;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Patient.Forms;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.UI.Report;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.UI.Report.Patient;

namespace TorsaNia.Web.Report
{
	public class PatientFormAdapter : BuiltInReportAdapterBase
	{
		private readonly IEntityFinder finder;
		private readonly DravivelUserBLL currentUser;
		private readonly IAccessCheck accessCheck;
		private readonly IReportFactory reportFactory;

		public PatientFormAdapter(IPrefMgr prefMgr, IHTTPResponseMaker responseMaker, IEntityFinder finder, [CurrentUser] DravivelUserBLL currentUser, IAccessCheck accessCheck, IReportFactory reportFactory) : base(prefMgr, responseMaker)
		{
			this.finder = finder;
			this.currentUser = currentUser;
			this.accessCheck = accessCheck;
			this.reportFactory = reportFactory;
		}

		public override HttpResponseMessage Process(HttpRequestMessage request)
		{
			if (!CheckPref(request, PrefName.AllowPrinting_PatForms, out HttpResponseMessage badResponse))
				return badResponse;

			if (!ValidateParameter(request, "patientFormId", out int id, out HttpResponseMessage badRequestResponse))
				return badRequestResponse;

			// SafeLoad returning null becomes a 404 that names the requested id.
			var pf = finder.SafeLoad<PatientFormBLL>(id);
			if (pf == null)
				return responseMaker.CreateNotFoundResponse<PatientFormBLL>(request, id);

			if (!CheckAccess(request, pf, out HttpResponseMessage forbiddenResponse))
				return forbiddenResponse;

			// The appointment report is given the appointment id and the plain report the patient
			// id, both together with the form id.
			if (pf.AppointmentId.HasValue)
			{
				var report = reportFactory.Create<PatientApptFormReport>();
				return InternalPrint(s => report.PrintToStream(s, pf.PatientFormId.Value, pf.AppointmentId.Value), "PatientForm");
			}
			else
			{
				var report = reportFactory.Create<PatientFormReport>();
				return InternalPrint(s => report.PrintToStream(s, pf.PatientFormId.Value, pf.PatientId.Value), "PatientForm");
			}
		}

		/// <summary>
		/// Picks one rule in priority order: appointment first, then division, then the
		/// restricted-patient check. A form with both an appointment and a division is checked only
		/// against the appointment. Every denial is a 403 that names the form id.
		/// </summary>
		private bool CheckAccess(HttpRequestMessage request, PatientFormBLL pf, out HttpResponseMessage forbiddenResponse)
		{
			forbiddenResponse = null;

			if (pf.AppointmentId.HasValue)
			{
				if (!accessCheck.Appointment(pf.PatientId.Value, pf.AppointmentId.Value, currentUser.DravivelUserId.Value, true))
				{
					forbiddenResponse = responseMaker.CreateForbiddenResponse<PatientFormBLL>(request, pf.PatientFormId.Value);
					return false;
				}
			}
			else if (pf.DivisionId.HasValue)
			{
				if (!accessCheck.RestrictedAndDivCheck(pf.PatientId.Value, currentUser.DravivelUserId.Value, pf.DivisionId.Value))
				{
					forbiddenResponse = responseMaker.CreateForbiddenResponse<PatientFormBLL>(request, pf.PatientFormId.Value);
					return false;
				}
			}
			else if (!accessCheck.RestrictedCheck(pf.PatientId.Value, currentUser.DravivelUserId.Value))
			{
				forbiddenResponse = responseMaker.CreateForbiddenResponse<PatientFormBLL>(request, pf.PatientFormId.Value);
				return false;
			}

			return true;
		}
	}
}
