/*
 * Web model for a TaskTagCompletionTagBLL, built from one by the base constructor, that adds two
 * display-name strings and writes its values back onto an entity.
 */
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.Task
{
  [TypeScriptCodeGen]
  public class TaskTagCompletionTagModel : TaskTagCompletionTagModelBase
  {
    public TaskTagCompletionTagModel()
    {
    }

    public TaskTagCompletionTagModel(TaskTagCompletionTagBLL bllObj)
      : base(bllObj)
    {
    }

    [PropertyDescription(Label = "Task Type")]
    public string TaskTypeName { get; set; }

    [PropertyDescription(Label = "Tag")]
    public string TaskTagName { get; set; }

    protected override void InternalMapToEntity(TaskTagCompletionTagBLL entity)
    {
      // Copies every property that Mapper.MapAll matches from this model onto the entity.
      Mapper.MapAll(this, entity, MapDirection.MapFromThisToEntity);
    }
  }
}
