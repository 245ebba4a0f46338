
/*
 * Sets the endpoint to "ChestXRay" and defines no calls beyond those of EntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class ChestXRayRepo : EntityRepoBase<ChestXRayModel>, IChestXRayRepo
    {
        public ChestXRayRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "ChestXRay";
        }
    }
}
