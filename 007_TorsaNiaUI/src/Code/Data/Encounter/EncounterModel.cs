/*
 * Extends the encounter data with attached forms, typed access to its clinical code lists, form
 * lookup by context string, and display helpers. The first indexer maps a code type to one of five
 * lists: immunizations, labs, radiology orders, procedures or medications. The second indexer
 * takes a search type and forwards to the first, but it maps only four of those lists. Getters
 * build new lists, so editing a returned list does not change the encounter; changes must be
 * written back through a setter.
 */
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Encounter.Procedures;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Encounter;

public class EncounterModel : EncounterModelBase
{
    public List<FormModel> Forms { get; set; } = new();

    /// <summary>
    /// An unmapped type reads as an empty list. A stored list that is null also reads as empty
    /// rather than null.
    /// </summary>
    public List<IAppliedClinicalCode> this[ClinicalCodeType type]
    {
        get
        {
            return type switch
            {
                ClinicalCodeType.Immunization => Immunizations?.Cast<IAppliedClinicalCode>().ToList() ?? [],
                ClinicalCodeType.Laboratory => Labs?.Cast<IAppliedClinicalCode>().ToList() ?? [],
                ClinicalCodeType.Radiology => RadiologyOrders?.Cast<IAppliedClinicalCode>().ToList() ?? [],
                ClinicalCodeType.Procedure => Procedures?.Cast<IAppliedClinicalCode>().ToList() ?? [],
                ClinicalCodeType.Medication => Medications?.Cast<IAppliedClinicalCode>().ToList() ?? [],
                _ => []
            };
        }
        // Setting an unmapped type does nothing. Cast throws if any element is not the target
        // model type, and a null value throws.
        set
        {
            switch (type)
            {
                case ClinicalCodeType.Immunization:
                    Immunizations = value.Cast<ImmunizationModel>().ToList();
                    break;

                case ClinicalCodeType.Laboratory:
                    Labs = value.Cast<LabModel>().ToList();
                    break;

                case ClinicalCodeType.Radiology:
                    RadiologyOrders = value.Cast<RadiologyModel>().ToList();
                    break;

                case ClinicalCodeType.Procedure:
                    Procedures = value.Cast<ProcedureModel>().ToList();
                    break;

                case ClinicalCodeType.Medication:
                    Medications = value.Cast<MedicationModel>().ToList();
                    break;
            }
        }
    }

    /// <summary>
    /// Only four search types are mapped here. Any other value reads as empty and is ignored on
    /// write.
    /// </summary>
    public List<IAppliedClinicalCode> this[ClinicalCodeSearchType type]
    {
        get
        {
            return type switch
            {
                ClinicalCodeSearchType.Immunization => this[ClinicalCodeType.Immunization],
                ClinicalCodeSearchType.Laboratory => this[ClinicalCodeType.Laboratory],
                ClinicalCodeSearchType.Radiology => this[ClinicalCodeType.Radiology],
                ClinicalCodeSearchType.Procedure => this[ClinicalCodeType.Procedure],
                _ => []
            };
        }
        set
        {
            switch (type)
            {
                case ClinicalCodeSearchType.Immunization:
                    this[ClinicalCodeType.Immunization] = value;
                    break;

                case ClinicalCodeSearchType.Laboratory:
                    this[ClinicalCodeType.Laboratory] = value;
                    break;

                case ClinicalCodeSearchType.Radiology:
                    this[ClinicalCodeType.Radiology] = value;
                    break;

                case ClinicalCodeSearchType.Procedure:
                    this[ClinicalCodeType.Procedure] = value;
                    break;
            }
        }
    }

    /// <summary>
    /// Only the text before the first underscore is matched against each form's ContextString, so
    /// "A_B" looks up form "A". The first match wins when there are duplicates. Throws
    /// DravivelException when the string is null or empty, or when no form matches.
    /// </summary>
    public FormModel GetForm(string uniqueContextString)
    {
        if (string.IsNullOrEmpty(uniqueContextString))
            throw new DravivelException("Error processing FormObject command:  ContextString is empty.");

        var parts = uniqueContextString.Split('_');

        var frm = Forms.FirstOrDefault(f => f.ContextString == parts[0]);

        if (frm == null)
            throw new DravivelException("Could not find form with id: " + parts[0] + ".");

        return frm;
    }

    /// <summary>
    /// Shows the date with twelve-hour time and AM/PM, then the id in parentheses. It is null when
    /// there is no encounter date. Custom format strings take the date separator and AM/PM text
    /// from the current culture.
    /// </summary>
    public string DisplayText => EncounterDate != null
        ? EncounterDate.Value.ToString("MM/dd/yyyy hh:mm tt") + " (" + EncounterId + ")"
        : null;

    /// <summary>
    /// A null Locked or Finalized counts as false.
    /// </summary>
    public bool IsLockedOrFinalized => Locked.GetValueOrDefault() || Finalized.GetValueOrDefault();
}
