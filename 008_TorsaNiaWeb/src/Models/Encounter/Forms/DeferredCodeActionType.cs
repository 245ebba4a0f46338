/*
 * Nine values naming the categories a deferred code action can apply to.
 */
namespace TorsaNia.Web.Models.Encounter.Forms
{
    public enum DeferredCodeActionType
    {
        Diagnosis,
        Procedure,
        Lab,
        Rad,
        Imm,
        InHouseMed,
        LocalInvMed,
        OutsideMed,
        MedFavorite
    }
}
