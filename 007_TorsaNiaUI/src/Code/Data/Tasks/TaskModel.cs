/*
 * Task model with a helper that unlinks the task from its source object.
 */
namespace TorsaNia.UI.Code.Data.Tasks;

public class TaskModel : TaskModelBase
{
    public void ClearLinkedObjectInfo()
    {
        // Detail text becomes an empty string, not null, while each linked id below becomes null.
        LinkedObjectDetails = "";
        PatientImageId = null;
        EncounterId = null;
        LabId = null;
        LabResultId = null;
        ImmunizationId = null;
        ProcedureId = null;
        RadiologyId = null;
        ReferralOutboundId = null;
        ReferralInboundId = null;
        MedicationId = null;
        PatientFormId = null;
    }
}
