/*
 * Returns a label as raw bytes for a label id and an entity id.
 */
namespace TorsaNia.UI.Code.Data.Label;

public interface ILabelRepo
{
    Task<RepoServiceResult<byte[]>> GetLabel(int labelId, int entityId);
}
