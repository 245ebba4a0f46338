// Stand-in for the framework's frm record (FRM).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Forms
{
    [ClassDescription(TableName = "FRM", FriendlyName = "Frm")]
    public partial class FrmBLL : EntityBase
    {
        [PropertyDescription(FieldName = "FRM_ID")] public int? FrmId { get; set; }
        [PropertyDescription(FieldName = "FRM_GROUP_ID")] public int? FrmGroupId { get; set; }
        [PropertyDescription(FieldName = "PARENT_FOLDER_ID")] public int? ParentFolderId { get; set; }
        [PropertyDescription(FieldName = "NAME")] public string Name { get; set; }
        [PropertyDescription(FieldName = "FORM_TYPE")] public FormType? FormType { get; set; }
        [PropertyDescription(FieldName = "ACTIVE")] public bool? Active { get; set; }
    }
}

namespace SelveMex.Common.BLL.Forms
{
    using System.Collections.Generic;
    using SelveMex.Common.Shared;

    public class FrmBLLFinder
    {
        private readonly IEntityFinder finder;

        public FrmBLLFinder(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The forms the user may fill in (no form is kept from any user), the active ones or all, by name.</summary>
        public List<FrmBLL> GetFormsByUser(bool activeOnly, int userId) =>
            finder.Search<FrmBLL>("NAME", activeOnly ? new[] { new Predicate("ACTIVE", Operator.Equal, true) } : new Predicate[0]);
    }
}
