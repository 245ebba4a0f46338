/*
 * Produces a label for one record as a downloadable PDF. Process first runs CheckAccess, which
 * loads the record behind the label type and returns a 404 or 403 response when it is missing or
 * the current user lacks access, or null to go on. It then asks ILabelFactory for the report
 * matching the label type, prints it into a memory stream with the database handle and returns the
 * bytes as an attachment named after the label type. Both switches cover the same seven label
 * types and throw NotSupportedException for any other.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Labels;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.UI.Labels;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace TorsaNia.Web.Label
{
    /**                                                                                                                                                       
     * Calls the existing Label classes to follow the same procedure                                                                                           
     * as the main application does when it goes to create a label.                                                                                                             
     */
    public class LabelReportAdapter
    {
        /// <summary>
        /// Passed to the report when printing; the access checks do not use it.
        /// </summary>
        private readonly IDB db;
        private readonly ILabelFactory labelFactory;
        private readonly IAccessCheck accessCheck;
        /// <summary>
        /// Loads records by id; a null from SafeLoad is reported as 404 for the first record of
        /// each case.
        /// </summary>
        private readonly IEntityFinder finder;
        private readonly DravivelUserBLL currentUser;

        /// <summary>
        /// Builds the 404 and 403 responses returned by CheckAccess.
        /// </summary>
        public IHTTPResponseMaker Response { get; }

        public LabelReportAdapter(IDB db, ILabelFactory labelFactory, IAccessCheck accessCheck, 
            IHTTPResponseMaker response, IEntityFinder finder, [CurrentUser] DravivelUserBLL currentUser)
        {
            Response = response;
            this.db = db;
            this.labelFactory = labelFactory;
            this.accessCheck = accessCheck;
            this.finder = finder;
            this.currentUser = currentUser;
        }

        public HttpResponseMessage Process(HttpRequestMessage request, LabelBLL label, int entityId)
        {
            // Access is checked before the report is built, so a missing or denied record never
            // reaches the label factory.
            HttpResponseMessage response = CheckAccess(request, label, entityId);
            if (response != null) 
            {
                return response;
            }

            ILabelReport report = CreateReport(label, entityId);

            using (var stream = new MemoryStream())
            {
                // The whole PDF is written into memory, and ToArray copies it out so the stream
                // can be disposed when the using block ends, before the response is sent.
                report.PrintToStream(stream, db);
                var result = new HttpResponseMessage(System.Net.HttpStatusCode.OK);
                result.Content = new ByteArrayContent(stream.ToArray());
                result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/pdf");
                // An attachment disposition asks the client to download the file; its name is the
                // label type, for example Patient.pdf.
                result.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment")
                {
                    FileName = $"{label.LabelType}.pdf"
                }; 
                return result;
            }
        }

        /// <summary>
        /// entityId must be the id of the record type the label names, for example an appointment
        /// id for an Appointment label.
        /// </summary>
        private ILabelReport CreateReport(LabelBLL label, int entityId)
        {
            ILabelReport report;
            switch (label.LabelType)
            {
                case LabelType.Appointment:
                    report = labelFactory.CreateAppointmentLabel(entityId, label);
                    break;
                case LabelType.Patient:
                    report = labelFactory.CreatePatientLabel(entityId, label);
                    break;
                case LabelType.Encounter:
                    report = labelFactory.CreateEncounterLabel(entityId, label);
                    break;
                case LabelType.Medication:
                    report = labelFactory.CreateMedicationLabel(entityId, label);
                    break;
                case LabelType.MedicationFill:
                    report = labelFactory.CreateMedicationFillLabel(entityId, label);
                    break;
                case LabelType.Lab:
                    report = labelFactory.CreateLabLabel(entityId, label);
                    break;
                case LabelType.Radiology:
                    report = labelFactory.CreateRadiologyLabel(entityId, label);
                    break;
                default:
                    // An unlisted type already throws in CheckAccess's default branch, so this
                    // branch is reached only if the two switches cover different types.
                    throw new NotSupportedException($"Label type {label.LabelType} is not supported in TorsaNia.");
            }
            return report;
        }

        private HttpResponseMessage CheckAccess(HttpRequestMessage request, LabelBLL label, int entityId)
        {
            // Assumes the current user has an id; Value throws if DravivelUserId is null.
            int userId = currentUser.DravivelUserId.Value;
            // Each case loads the record named by entityId, returns 404 when it is missing, then
            // applies that type's access rule.
            switch (label.LabelType)
            {
                #region APPT
                case LabelType.Appointment:
                    {
                        var appt = finder.SafeLoad<PatientApptBLL>(entityId);
                        if (appt == null)
                        {
                            return Response.CreateNotFoundResponse(request, "Appointment", entityId);
                        }

                        // Appointment access is checked against the appointment's patient, with
                        // modify access required.
                        if (!accessCheck.Appointment(appt.PatientId.Value, entityId, userId, needModifyAccess: true))
                        {
                            return Response.CreateForbiddenResponse<PatientApptBLL>(request, entityId);
                        }
                    }
                    break;
                #endregion
                #region PATIENT
                case LabelType.Patient:
                    {
                        var patient = finder.SafeLoad<PatientBLL>(entityId);
                        if (patient == null)
                        {
                            return Response.CreateNotFoundResponse(request, "Patient", entityId);
                        }

                        // For a patient label entityId is the patient id itself, so only the
                        // restricted-patient check applies.
                        if (!accessCheck.RestrictedCheck(entityId, userId))
                        {
                            return Response.CreateForbiddenResponse<PatientBLL>(request, entityId);
                        }
                    }
                    break;
                #endregion

                case LabelType.Encounter:
                    {
                        var enc = finder.SafeLoad<EncounterBLL>(entityId);
                        if (enc == null)
                        {
                            return Response.CreateNotFoundResponse(request, "Encounter", entityId);
                        }

                        // Modify access is required and overrideIfRestricted is passed as true.
                        if (!accessCheck.Encounter(enc.EncounterId.Value, userId, needModifyAccess: true, overrideIfRestricted: true))
                        {
                            return Response.CreateForbiddenResponse<EncounterBLL>(request, entityId);
                        }
                    }
                    break;

                case LabelType.Medication:
                    {
                        var med = finder.SafeLoad<MedicationBLL>(entityId);
                        if (med == null)
                        {
                            return Response.CreateNotFoundResponse(request, "Medication", entityId);
                        }

                        // The medication's encounter is loaded only to supply the division id for
                        // the combined restricted-patient and division check.
                        var enc = finder.SafeLoad<EncounterBLL>(med.EncounterId.Value);

                        if (!accessCheck.RestrictedAndDivCheck(med.PatientId.Value, userId, enc.DivisionId.Value))
                        {
                            return Response.CreateForbiddenResponse<MedicationBLL>(request, entityId);
                        }
                    }
                    break;

                case LabelType.MedicationFill:
                    {
                        var fill = finder.SafeLoad<MedicationFillBLL>(entityId);
                        if (fill == null)
                        {
                            return Response.CreateNotFoundResponse(request, "Medication Fill", entityId);
                        }
                        // A fill is checked through its medication and that medication's
                        // encounter: the patient comes from the medication and the division from
                        // the encounter, as for a medication label.
                        var med = finder.SafeLoad<MedicationBLL>(fill.MedicationId.Value);
                        var enc = finder.SafeLoad<EncounterBLL>(med.EncounterId.Value);

                        if (!accessCheck.RestrictedAndDivCheck(med.PatientId.Value, userId, enc.DivisionId.Value))
                        {
                            return Response.CreateForbiddenResponse<MedicationFillBLL>(request, entityId);
                        }
                    }
                    break;

                case LabelType.Lab:
                    {
                        var lab = finder.SafeLoad<LabBLL>(entityId);
                        if (lab == null)
                        {
                            return Response.CreateNotFoundResponse(request, "Lab", entityId);
                        }

                        if (!accessCheck.Lab(lab.LabId.Value, userId, true, true))
                        {
                            return Response.CreateForbiddenResponse<LabBLL>(request, entityId);
                        }
                    }
                    break;

                case LabelType.Radiology:
                    {
                        var rad = finder.SafeLoad<RadiologyBLL>(entityId);
                        if (rad == null)
                        {
                            return Response.CreateNotFoundResponse(request, "Radiology", entityId);
                        }
                        // Radiology takes both the patient and the division from the record's
                        // encounter rather than from the radiology record.
                        var enc = finder.SafeLoad<EncounterBLL>(rad.EncounterId.Value);

                        if (!accessCheck.RestrictedAndDivCheck(enc.PatientId.Value, userId, enc.DivisionId.Value))
                        {
                            return Response.CreateForbiddenResponse<RadiologyBLL>(request, entityId);
                        }
                    }
                    break;

                default:
                    throw new NotSupportedException($"Label type {label.LabelType} is not supported in TorsaNia.");
            }
            return null; // null if we are good!
        }
    }
}
