
/*
 * Sets the endpoint to "Qftg" and relies on EntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.Immunization
{
    public class QftgRepo : EntityRepoBase<QftgModel>, IQftgRepo
    {
        public QftgRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "Qftg";
        }
    }
}
