/*
 * Prepares a discontinue request from a medication, copying its identity, reason, note, stop date
 * and row version when one is given.
 */
using System;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Encounter.Medications;

/// <summary>
///  Presentation model: MedDiscontinueModel
/// </summary>
public sealed class MedDiscontinueModel : MedDiscontinueModelBase
{
    public MedDiscontinueModel(MedicationModel med)
    {
        UpdateEncounterNote = false;

        if (med != null)
        {
            MedicationId = med.MedicationId;
            Description = med.Description;
            DiscontinuedReason = med.DiscontinuedReason;
            InternalNote = med.InternalNote;
            StopDate = med.StopDate;
            RowVersion = med.RowVersion;
        }
        
        // With no medication or no prior reason, the stop date becomes the current time and
        // replaces the copied value.
        StopDate = med == null || med.DiscontinuedReason.IsNullOrEmpty() ? DateTime.Now : med.StopDate;
    }
}
