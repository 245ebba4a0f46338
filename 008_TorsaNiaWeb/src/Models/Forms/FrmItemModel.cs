/*
 * Builds a tree of form folders and forms. Build starts from each folder that has no
 * ParentFolderId, and the folder constructor recursively adds that folder's child folders and then
 * its forms, each group sorted by Name. RemoveEmptyFolders can then prune any folder whose subtree
 * holds no form, using IsFolderWithoutForms and HasNonFolderDescendant to decide.
 */
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Web.Models.Forms
{
    [TypeScriptCodeGen]
    public class FrmItemModel : ModelBase
    {
        [PropertyDescription(Label = "Items")]
        [TypeScriptCodeGenReferenceAttribute("FrmItemModel", "", false)]
        public List<FrmItemModel> Items { get; } = new List<FrmItemModel>();

        public FrmItemModel(FrmBLL frm)
        {
            // FrmId is nullable, and .Value throws when it has no value.
            Id = frm.FrmId.Value;
            Name = frm.Name;
            IsFolder = false;
        }

        public FrmItemModel(FrmGroupBLL groupBLL, List<FrmGroupBLL> allFolders, List<FrmBLL> allForms)
        {
            Id = groupBLL.FrmGroupId.Value;
            Name = groupBLL.Name;
            IsFolder = true;

            // Child folders are added before forms, so every subfolder comes before every form in
            // Items.
            foreach (FrmGroupBLL frmGroupBLL in allFolders.Where(f => f.ParentFolderId == groupBLL.FrmGroupId).OrderBy(f => f.Name))
            {
                Items.Add(new FrmItemModel(frmGroupBLL, allFolders, allForms));
            }

            foreach (FrmBLL frmBLL in allForms.Where(f => f.FrmGroupId == groupBLL.FrmGroupId).OrderBy(f => f.Name))
            {
                Items.Add(new FrmItemModel(frmBLL));
            }
        }

        public static List<FrmItemModel> Build(List<FrmGroupBLL> allFolders, List<FrmBLL> allForms)
        {
            List<FrmItemModel> items = new List<FrmItemModel>();

            // The root folders keep their order from allFolders, and only the levels below them
            // are sorted by name. A form is reached only through a folder whose FrmGroupId matches
            // the form's.
            foreach (FrmGroupBLL frmGroup in allFolders.Where(f => !f.ParentFolderId.HasValue))
            {
                items.Add(new FrmItemModel(frmGroup, allFolders, allForms));
            }

            return items;
        }

        public static void RemoveEmptyFolders(List<FrmItemModel> items)
        {
            if (items == null || items.Count == 0)
            {
                return;
            }

            foreach (FrmItemModel item in items)
            {
                if (item.Items.Count > 0)
                {
                    // Example: folder A holds only folder B, and B has no forms. B is removed from
                    // A.Items, then A, with no form anywhere below it, is removed from items.
                    RemoveEmptyFolders(item.Items);
                }
            }

            // Only folders can be removed, because IsFolderWithoutForms returns false for a form
            // at this level.
            items.RemoveAll(IsFolderWithoutForms);
        }

        private static bool IsFolderWithoutForms(FrmItemModel item)
        {
            if (!item.IsFolder)
            {
                return false;
            }

            return !HasNonFolderDescendant(item);
        }

        /// <summary>
        /// Searches depth first and returns at the first form it finds, so a folder with a form
        /// anywhere below it counts as non-empty.
        /// </summary>
        private static bool HasNonFolderDescendant(FrmItemModel item)
        {
            foreach (FrmItemModel child in item.Items)
            {
                if (!child.IsFolder)
                {
                    return true;
                }

                if (HasNonFolderDescendant(child))
                {
                    return true;
                }
            }

            return false;
        }

        [PropertyDescription(Label = "Id")]
        public int Id { get; set; }

        [PropertyDescription(Label = "Name")]
        public string Name { get; set; }

        [PropertyDescription(Label = "Is Folder")]
        public bool IsFolder { get; set; }
    }
}
