
/*
 * Sets the endpoint to "TSpot" and relies on EntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class TSpotRepo : EntityRepoBase<TSpotModel>, ITSpotRepo
    {
        public TSpotRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "TSpot";
        }
    }
}
