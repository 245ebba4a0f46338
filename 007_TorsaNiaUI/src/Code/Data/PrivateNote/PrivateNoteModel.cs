
/*
 * Pairs the private note model with a repo that inherits its entity calls from EntityRepoBase,
 * aimed at the PrivateNote endpoint.
 */
namespace TorsaNia.UI.Code.Data.PrivateNote
{

    public class PrivateNoteModel : PrivateNoteModelBase
    {
        public PrivateNoteModel()
        {
        }
    }

    public class PrivateNoteRepo : EntityRepoBase<PrivateNoteModel>, IPrivateNoteRepo
    {
        public PrivateNoteRepo(RepoUtil repoUtil) : base(repoUtil)
        {
            ServiceEndpoint = "PrivateNote";
        }
    }
}
