/*
 * Repository contract for PrivateNoteModel, adding nothing to IEntityRepoBase.
 */
namespace TorsaNia.UI.Code.Data.PrivateNote;

public interface IPrivateNoteRepo : IEntityRepoBase<PrivateNoteModel>
{
}
