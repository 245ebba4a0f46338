using System.Collections.Generic;
using System.Threading.Tasks;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Pages.Patient.Encounter;
using TorsaNia.UI.Pages.Patient.Images;
using TorsaNia.UI.Pages.Patient.Lab;
using TorsaNia.UI.Pages.Patient.Medication;
using TorsaNia.UI.Pages.Patient.Procedure;
using TorsaNia.UI.Pages.Patient.Radiology;
using TorsaNia.UI.Pages.Referral;

namespace TorsaNia.UI.Code.Dialogs;

/// <summary>
/// Handles the startup of Finder Dialogs.  Each dialog has a uniform set of parameters.  The properties
/// HideChartNote and IdsToExclude do not apply to all the dialogs.
/// </summary>
    public class FinderDialogSvc
{
    private readonly IDialogSvc dlgSvc;

    /// <summary>
    /// Every finder opens through IDialogSvc.ShowDlg, so a cancel returns null and a normal close
    /// returns the dialog's Data cast to the declared result type.
    /// </summary>
    public FinderDialogSvc(IDialogSvc dlgSvc)
    {
        this.dlgSvc = dlgSvc;
    }

    /// <summary>
    /// Startup the Encounter Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <param name="hideChartNote">If True Chart Notes are hidden from the user.</param>
    /// <param name="allowClickToSelect">IF True items can be selected without scrolling to the end.</param>
    /// <param name="idsToExclude">A list of item numbers that should not be show to the user. (For LinkencounterId).</param>
    /// <returns>A list of selected EncounterFinderViewModel</returns>
    public async Task<List<EncounterFinderViewModel>?> ShowEncounterFinderDlg(int patientId,
        bool hideChartNote = false, bool allowClickToSelect = false, List<int?>? idsToExclude = null)
    {
        // Keys are nameof the dialog's own properties, so renaming a property on the dialog keeps
        // the key in step; a null idsToExclude is passed through as a null value.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(EncounterFinderDlg.PatientId), patientId },
            { nameof(EncounterFinderDlg.HideChartNote), hideChartNote },
            { nameof(EncounterFinderDlg.AllowClickToSelect), allowClickToSelect },
            { nameof(EncounterFinderDlg.IdsToExclude), idsToExclude },
        };

        // The encounter finder asks for Medium, while the other finders use ShowDlg's default
        // Large size.
        return await dlgSvc.ShowDlg<EncounterFinderDlg, List<EncounterFinderViewModel>?>("Select an Encounter",
            paramValues, ModalDlgSizes.Medium);
    }

    /// <summary>
    /// Startup the Image Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <param name="idsToExclude">A list of item numbers that should not be show to the user.</param>
    /// <returns>The selected PatientImageViewModel</returns>
    public async Task<PatientImageViewModel?> ShowImageFinderDlg(int patientId, List<int?>? idsToExclude = null)
    {
        // Only PatientId is sent here, so the dialog's remaining parameters keep their defaults.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(PatientImageFinderDlg.PatientId), patientId },
        };

        // The result is a single image, not a list, and a cancel yields null.
        return await dlgSvc.ShowDlg<PatientImageFinderDlg, PatientImageViewModel?>("Select an Image",
            paramValues);
    }

    // ReSharper disable once InconsistentNaming
    public Task<ImmunizationModel?> ShowImmunizationFinderDlg(int patientId, List<int?>? idsToExclude = null)
    {
        throw new DravivelException("Not Implemented.");
    }


    /// <summary>
    /// Startup the Lab Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <param name="idsToExclude">A list of item numbers that should not be show to the user.</param>
    /// <returns>A list of selected LabFinderViewModel</returns>
    public async Task<List<LabFinderViewModel>?> ShowLabFinderDlg(int patientId, List<int?>? idsToExclude = null)
    {
        // PatientId is always sent; IdsToExclude may be sent as null.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(LabFinderDlg.PatientId), patientId },
            { nameof(LabFinderDlg.IdsToExclude), idsToExclude },
        };

        // A cancel yields null, and an empty list is passed back unchanged when the dialog returns
        // one.
        return await dlgSvc.ShowDlg<LabFinderDlg, List<LabFinderViewModel>?>("Select a Lab",
            paramValues);
    }

    /// <summary>
    /// Startup the Lab Result Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <returns>The selected LabResultModel.</returns>
    public async Task<LabResultModel?> ShowLabResultFinderDlg(int patientId)
    {
        // This uses the list dialog for results, which hands back a single LabResultModel rather
        // than a list.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(LabResultListDlg.PatientId), patientId },
        };

        return await dlgSvc.ShowDlg<LabResultListDlg, LabResultModel?>("Select a Lab Result", paramValues);
    }

    /// <summary>
    /// Startup the Medication Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <param name="showOutsideMeds">If True outside meds will be shown.</param>
    /// <param name="hideInactive">IF True inactive Medications are hiddent from the user.</param>
    /// <param name="idsToExclude">A list of item numbers that should not be show to the user.</param>
    /// <returns>A list of selected MedicationViewModels</returns>
    public async Task<List<MedicationViewModel>?> ShowMedicationFinderDlg(int patientId, bool showOutsideMeds = true,
        bool hideInactive = false, List<int?>? idsToExclude = null)
    {
        // With the defaults, outside meds are shown and inactive ones are not hidden.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(MedicationFinderDlg.PatientId), patientId },
            { nameof(MedicationFinderDlg.ShowOutsideMeds), showOutsideMeds },
            { nameof(MedicationFinderDlg.HideInactive), hideInactive },
            { nameof(MedicationFinderDlg.IdsToExclude), idsToExclude },
        };

        // If the dialog's Data is not a List<MedicationViewModel>, the cast inside ShowDlg throws
        // instead of returning null.
        return await dlgSvc.ShowDlg<MedicationFinderDlg, List<MedicationViewModel>?>("Select a Medication",
            paramValues);
    }

    /// <summary>
    /// Startup the Radiology Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <param name="idsToExclude">A list of item numbers that should not be show to the user.</param>
    /// <returns>A list of selected RadiologyFinderViewModels</returns>
    public async Task<List<RadiologyFinderViewModel>?> ShowRadiologyFinderDlg(int patientId,
        List<int?>? idsToExclude = null)
    {
        // Same parameter shape as the lab finder: the patient plus an optional exclusion list.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(RadiologyFinderDlg.PatientId), patientId },
            { nameof(RadiologyFinderDlg.IdsToExclude), idsToExclude },
        };

        return await dlgSvc.ShowDlg<RadiologyFinderDlg, List<RadiologyFinderViewModel>?>("Select a Radiology",
            paramValues);
    }

    /// <summary>
    /// Startup the Referral Inbound Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <returns>The selected ReferralInboundViewModel</returns>
    public async Task<ReferralInboundViewModel?> ShowReferralInboundFinderDlg(int patientId)
    {
        // The inbound and outbound referral finders take only the patient and each return a single
        // view model.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(ReferralInboundListDlg.PatientId), patientId },
        };

        return await dlgSvc.ShowDlg<ReferralInboundListDlg, ReferralInboundViewModel?>("Select an Inbound Referral",
            paramValues);
    }

    /// <summary>
    /// Startup the ReferralOutbound Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <returns>The selected ReferralOutboundViewModel</returns>
    public async Task<ReferralOutboundViewModel?> ShowReferralOutboundFinderDlg(int patientId)
    {
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(ReferralOutboundListDlg.PatientId), patientId },
        };

        return await dlgSvc.ShowDlg<ReferralOutboundListDlg, ReferralOutboundViewModel?>(
            "Select an Outbound Referral", paramValues);
    }

    // ReSharper disable once InconsistentNaming
    public Task<PatientFormViewModel?> ShowPatientFormFinderDlg(int patientId, List<int?>? idsToExclude = null)
    {
        throw new DravivelException("Not Implemented.");
    }

    /// <summary>
    /// Startup the Procedure Finder
    /// </summary>
    /// <param name="patientId">The Number of the Patient.</param>
    /// <param name="idsToExclude">A list of item numbers that should not be show to the user.</param>
    /// <returns>The selected PatientProcedureViewModel</returns>
    public async Task<PatientProcedureViewModel?> ShowProcedureFinderDlg(int patientId,
        List<int?>? idsToExclude = null)
    {
        // Only PatientId is sent to ProcedureFinderDlg.
        var paramValues = new Dictionary<string, object?>
        {
            { nameof(ProcedureFinderDlg.PatientId), patientId },
        };

        return await dlgSvc.ShowDlg<ProcedureFinderDlg, PatientProcedureViewModel?>("Select a Procedure",
            paramValues);
    }

    public Task<RadiologyFinderViewModel?> ShowTreatmentPlanFinderDlg(int patientId,
        List<int?>? idsToExclude = null)
    {
        throw new DravivelException("Not Implemented.");
    }
}
