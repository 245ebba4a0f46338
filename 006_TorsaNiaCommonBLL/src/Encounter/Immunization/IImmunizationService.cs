/*
 * Immunization operations: add or update with an isNew flag and a resolved ImmunizationCodeBLL,
 * delete, fill, quick-add vaccines for a patient, and add or update an off-site immunization.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Immunization;

namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public interface IImmunizationService
    {
        EncounterResponse AddOrUpdate(
            AddUpdateImmunizationArg arg, 
            DravivelUserBLL currentUser,
            bool isNew,
            ImmunizationCodeBLL code);

        EncounterResponse DeleteImmunization(
            DeleteImmunizationArg arg, 
            DravivelUserBLL currentUser);

        FillImmResponse Fill(
            FillImmunizationArg arg, 
            DravivelUserBLL currentUser);

        /// <summary>
        /// Takes an IVaccineQuickArg, which supplies a patient id and its vaccine entries.
        /// </summary>
        QuickAddResponse QuickAdd(IVaccineQuickArg quickArg);

        VaccinationResponse AddUpdateOffSiteImm(AddUpdateOffSiteImmArg model);
    }
}
