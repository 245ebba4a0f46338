/*
 * Combines a tag with its optional TaskTagCompletionTagBLL link into one model that exposes the
 * tag text, its id, its task type and whether it is required.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Task;

[TypeScriptCodeGen]
public class TaskTagHelperModel
{
  public TaskTagHelperModel(TaskTagCompletionTagBLL linkObject, TaskTagBLL tag)
  {
    // Without a link object the tag counts as required; tag itself is dereferenced here and must
    // not be null.
    this.Required = linkObject == null ? true : linkObject.Required;
    this.Tag = tag.Tag;
    this.TagId = tag.TaskTagId;
    this.TaskType = tag.TaskType;
  }


  [PropertyDescription(Label = "Task Type")]
  public TaskType? TaskType { get; set; }

  [PropertyDescription(Label = "Tag")]
  public string Tag { get; set; }

  [PropertyDescription(Label = "Required")]
  public bool? Required { get; set; }

  [PropertyDescription(Label = "Tag Id")]
  public int? TagId { get; set; }
}
