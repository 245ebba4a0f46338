/*
 * Update request for an outbound referral, built from a loaded ReferralOutboundModel. The main
 * constructor copies every editable referral field one by one. It turns each diagnosis into an
 * entry holding only its code id and sequence. When the encounter note is also to be updated, it
 * carries that note's id and row version. A new field on the referral model reaches the server
 * only if a line is added here.
 */
using System.Linq;

namespace TorsaNia.UI.Code.Data.Referral
{
  public sealed class UpdateReferralOutboundModel : UpdateReferralOutboundModelBase
  {
    /// <summary>
    /// Leaves every field at its default value.
    /// </summary>
    public UpdateReferralOutboundModel() { }

    public UpdateReferralOutboundModel(ReferralOutboundModel model, bool updateEncounterNote, Code.Data.Encounter.EncounterModel encounter)
    {
      // The id selects which referral the server updates. Everything below it is the new content.
      ReferralOutboundId = model.ReferralOutboundId;

      this.UpdateEncounterNote = updateEncounterNote;
      DateIssued = model.DateIssued;
      ScheduledApptDate = model.ScheduledApptDate;
      ReferredByProvider = model.ReferredByProvider;
      ReferredToProvider = model.ReferredToProvider;
      Urgency = model.Urgency;
      Scope = model.Scope;
      Note = model.Note;
      TransportType = model.TransportType;
      ValidStartDate = model.ValidStartDate;
      ValidEndDate = model.ValidEndDate;
      NumberOfVisits = model.NumberOfVisits;
      InsurancePlan = model.InsurancePlan;
      PlanPolicyNumber = model.PlanPolicyNumber;
      ActiveProblems = model.ActiveProblems;
      OtherClinicalData = model.OtherClinicalData;
      InjuryType = model.InjuryType;
      InjuryDetail = model.InjuryDetail;
      InjuryDate = model.InjuryDate;
      InjuryState = model.InjuryState;
      ProgressNotes = model.ProgressNotes;
      ProblemList = model.ProblemList;
      XrayCopies = model.XrayCopies;
      RadiologyReports = model.RadiologyReports;
      LaboratoryResults = model.LaboratoryResults;
      DrugLists = model.DrugLists;
      OtherRecords = model.OtherRecords;
      RecordStartDate = model.RecordStartDate;
      RecordEndDate = model.RecordEndDate;
      CallAfterVisit = model.CallAfterVisit;
      SendPeriodicReports = model.SendPeriodicReports;
      SendWrittenReport = model.SendWrittenReport;
      SeeNurseToSchedule = model.SeeNurseToSchedule;
      ScheduleOwnVisit = model.ScheduleOwnVisit;
      FollowUpDate = model.FollowUpDate;
      DeclinedToFollowup = model.DeclinedToFollowup;
      KeptAppointment = model.KeptAppointment;
      ReceivedResponse = model.ReceivedResponse;
      FlagForTracking = model.FlagForTracking;
      TrackingComments = model.TrackingComments;
      Active = model.Active;
      Restricted = model.Restricted;

      // A null Diagnoses list leaves this property at its default. A non-null list is rebuilt as
      // new objects, so later changes to model.Diagnoses do not reach this request.
      if (model.Diagnoses != null)
      {
        this.Diagnoses = model.Diagnoses.Select(d => new AddUpdateReferralDiagnosisModel()
        {
          DiagnosticCodeId = d.DiagnosticCodeId,
          Sequence = d.Sequence
        }).ToList();
      }

      // The encounter is read only when updateEncounterNote is true, so callers may pass null
      // otherwise. Passing null while it is true throws a NullReferenceException.
      if (updateEncounterNote)
      {
        this.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
        this.EncounterNoteId = encounter.EncounterNoteId;
      }
    }

  }
}
