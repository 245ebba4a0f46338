/*
 * Provides read-only access to patient forms. The endpoints fetch one form's content, list a
 * patient's forms, pick the forms that can show in an encounter, and count the forms tied to an
 * appointment. Each action first loads what it needs through the finder, then asks IAccessCheck
 * about the current user's id. On failure it returns a not-found or forbidden response. The
 * listing and counting actions all query PatientFormViewSvc by patient id and filter or project
 * the results in memory. Every route requires the PatientFormsAdd preference.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Patient.Forms;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Forms;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    public class PatientFormViewController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly PatientFormViewSvc formViewSvc;
        private readonly IAccessCheck accessCheck;
        /// <summary>
        /// Supplied through the [CurrentUser] parameter. Every access check in this class reads
        /// DravivelUserId.Value, so that id must be set.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly IEntityFinder finder;
        private readonly IPrefMgr prefMgr;

        public PatientFormViewController(
            IHTTPResponseMaker responseMaker,
            PatientFormViewSvc formViewSvc,
            IAccessCheck accessCheck,
            [CurrentUser] DravivelUserBLL currentUser,
            IEntityFinder finder,
            IPrefMgr prefMgr)
        {
            this.responseMaker = responseMaker;
            this.formViewSvc = formViewSvc;
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
            this.finder = finder;
            this.prefMgr = prefMgr;
        }

        [HttpGet]
        [Route("api/PatientFormView/{patientFormId:int}")]
        [PrefAccess(PrefName.PatientFormsAdd)]
        public HttpResponseMessage Get([FromUri] int patientFormId)
        {
            // A missing form returns 404 before any access check runs.
            var form = finder.SafeLoad<PatientFormBLL>(patientFormId);
            if (form == null)
            {
                return responseMaker.CreateNotFoundResponse(Request, "Patient form not found.");
            }
            // Relies on each loaded form having a PatientId, because the patient check needs its
            // value.
            if (!accessCheck.RestrictedCheck(form.PatientId.Value, currentUser.DravivelUserId.Value))
            {
                return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this patient form.");
            }

            // Only the form content (form.Form), wrapped in FormWrapper, is returned, not the rest
            // of the PatientFormBLL record.
            return responseMaker.CreateOkResponse(Request, new FormWrapper(form.Form));
        }

        [HttpGet]
        [Route("api/PatientFormView/patient/{patientId:int}")]
        [PrefAccess(PrefName.PatientFormsAdd)]
        public HttpResponseMessage GetForPatient([FromUri] int patientId)
        {
            // This route runs no existence check on the patient; it checks only restricted access.
            if (!accessCheck.RestrictedCheck(patientId, currentUser.DravivelUserId.Value))
            {
                return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this patient.");
            }

            // ToList runs the search once, and the results are then projected into view models.
            var forms = formViewSvc.Search(new PatientFormSearchArgs { PatientId = patientId }).ToList();
            return responseMaker.CreateOkResponse(Request, forms.Select(x =>
            {
                return new PatientFormViewModel(x);
            }));
        }

        [HttpGet]
        [Route("api/PatientFormView/patient/{patientId:int}" +
                "/PotentialEncounterForms/{appointmentId:int?}")]
        [PrefAccess(PrefName.PatientFormsAdd)]
        public HttpResponseMessage GetPotentialEncounterForms([FromUri] int patientId,
            [FromUri] int? appointmentId = null)
        {
            // Without an appointment, the patient must exist and pass the restricted check. With
            // one, the appointment must exist, belong to this patient, and pass the appointment
            // read check.
            if (appointmentId == null)
            {
                var patient = finder.SafeLoad<PatientBLL>(patientId);
                if (patient == null)
                {
                    return responseMaker.CreateNotFoundResponse<PatientBLL>(Request, patientId);
                }

                if (!accessCheck.RestrictedCheck(patient.PatientId.Value, currentUser.DravivelUserId.Value))
                {
                    return responseMaker.CreateForbiddenResponse<PatientBLL>(Request, patientId);
                }                
            }
            else
            {
                var appt = finder.SafeLoad<PatientApptBLL>(appointmentId.Value);
                // An appointment belonging to another patient gets the same 404 as a missing one.
                if (appt == null || appt.PatientId != patientId)
                {
                    return responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, appointmentId.Value);
                }

                if (!accessCheck.Appointment(appt.PatientId.Value, appointmentId.Value, currentUser.DravivelUserId.Value, read: true))
                {
                    return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appointmentId.Value);
                }
            }

            // For example, with appointmentId 5: a form on appointment 5 is kept, a form on
            // appointment 7 is dropped, and a form with no appointment is kept only if
            // DisplayPatientFormsInEncounter is on. With no appointmentId, only forms without an
            // appointment can pass.
            var forms = formViewSvc.Search(new PatientFormSearchArgs { PatientId = patientId }).Where(x =>
            {
                if (appointmentId != null)
                {
                    if (x.AppointmentId == appointmentId)
                    {
                        return true;
                    }
                }

                if (x.AppointmentId == null)
                {
                    // The preference is read for every form that has no appointment.
                    return prefMgr.Clinical.DisplayPatientFormsInEncounter;
                }

                return false;
            });

            return responseMaker.CreateOkResponse(Request, forms.Select(x =>
            {
                return new PatientFormViewModel(x);
            }));
        }

        [HttpGet]
        [Route("api/PatientFormView/appointment/{appointmentId:int}/AppointmentFormCount")]
        [PrefAccess(PrefName.PatientFormsAdd)]
        public HttpResponseMessage GetAppointmentFormCount([FromUri] int appointmentId)
        {
            var appt = finder.SafeLoad<PatientApptBLL>(appointmentId);
            // An appointment without a patient is treated as not found, because the access check
            // and the search below both need PatientId.Value.
            if (appt == null || appt.PatientId == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, appointmentId);
            }

            if (!accessCheck.Appointment(appt.PatientId.Value, appointmentId, currentUser.DravivelUserId.Value, read: true))
            {
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appointmentId);
            }

            // All of the patient's forms are fetched and then filtered in memory down to those on
            // this appointment.
            var forms = formViewSvc.Search(new PatientFormSearchArgs { PatientId = appt.PatientId.Value }).Where(x =>
            {
                return (x.AppointmentId == appointmentId);
            });

            // The count is sent as a single-value object; two matching forms give Value = 2.
            return responseMaker.CreateOkResponse(Request, new TorsaNia.Shared.Models.Common.SingleValueResponse<int>
            {
                Value = forms.Count()
            });
        }
    }
}
