/*
 * Declares showing a label by name and label id for an entity id.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Label;

public interface ILabelSvc
{
    Task ShowLabel(string labelName, int labelId, int entityId);
}
