/*
 * Model for one task assignee, built from the assignee entity through the base constructor and
 * written back to an entity with Mapper.MapAll.
 */
using SelveMex.Common.BLL.Task;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Task
{
    [TypeScriptCodeGen]
    public class TaskDravivelUserModel : TaskDravivelUserModelBase
    {
        public TaskDravivelUserModel()
        {
        }

        public TaskDravivelUserModel(TaskDravivelUserBLL bllObj)
            : base(bllObj)
        {
        }

        protected override void InternalMapToEntity(TaskDravivelUserBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }
    }
}
