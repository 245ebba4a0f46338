/*
 * Declares a patient-log repository over the generic entity repo, adding no members.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientLogRepo : IEntityRepoBase<PatientLogModel>
{
}
