/*
 * Declares the asynchronous calls for reading and changing immunization records, each returning a
 * RepoServiceResult wrapper. AddImmunization, UpdateImmunization, UpdateFromPatWp and
 * DeleteImmunization return the whole EncounterModel. The off-site add and update return a single
 * ImmunizationModel. DeleteOffSiteImm and FillImmunization return a NoValueResponse.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Immunizations;

using Immunization;
using System.Threading.Tasks;

public interface IImmunizationRepo
{
    Task<RepoServiceResult<ImmunizationModel>> Get(int immuId);
    Task<RepoServiceResult<ImmunizationModel>> GetFromPatWp(int immuId);
    Task<RepoServiceResult<PatientWPImmunizationsPackageModel>> GetForPatient(int patId);
    Task<RepoServiceResult<ImmunizationModel>> NewFromCode(int immunCodeId, int encounterId);
    /// <summary>
    /// Takes one series model but returns a list, so a single call can yield several
    /// ImmunizationModel entries.
    /// </summary>
    Task<RepoServiceResult<List<ImmunizationModel>>> AddVaccineSeries(AddVaccineSeriesModel addModel);
    Task<RepoServiceResult<ImmunizationModel>> AddOffSiteImm(AddUpdateOffSiteImmModel addModel);
    Task<RepoServiceResult<ImmunizationModel>> UpdateOffSiteImm(AddUpdateOffSiteImmModel addModel);
    Task<RepoServiceResult<NoValueResponse>> DeleteOffSiteImm(int immId);
    Task<RepoServiceResult<EncounterModel>> AddImmunization(AddUpdateImmunizationModel addImmunizationsModel);
    Task<RepoServiceResult<EncounterModel>> UpdateImmunization(AddUpdateImmunizationModel updateImmunizationModel);
    Task<RepoServiceResult<EncounterModel>> UpdateFromPatWp(AddUpdateImmunizationModel updateImmunization);
    Task<RepoServiceResult<EncounterModel>> DeleteImmunization(DeleteImmunizationModel deleteImmunizationModel);
    Task<RepoServiceResult<NoValueResponse>> FillImmunization(FillImmunizationModel fillImmunizationModel);
}
