/*
 * Declares a patient-address repository over the generic paged repo, adding no members.
 */
namespace TorsaNia.UI.Code.Data.Patient;

public interface IPatientAddressRepo : IPagedEntityRepoBase<PatientAddressModel, PatientAddressSearchArgsModel>
{
}
