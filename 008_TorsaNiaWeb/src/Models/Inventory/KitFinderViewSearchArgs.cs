/*
 * Holds the optional filters for a paged kit finder search: template, kit id, name, assignment
 * state, active and discontinued flags, patient last name, bar code and create date. It extends
 * PagedSearchArgsBase and supplies two overrides: the KitFinderView field used as the unique field
 * and a default sort of name, then create date.
 */
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System.Collections.Generic;
using System.Web;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitFinderViewSearchArgs : PagedSearchArgsBase
    {
        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.KitTemplateId, Required=false)]
        public int? KitTempalteId { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.KitId, Required = false)]
        public int? KitId { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.Name, Required = false)]
        public string Name { get; set; }

        /// <summary>
        /// Unassigned has no KitBLL field behind it, so its whole description is spelled out
        /// inline: length 1, scale 0, no logical type, not required.
        /// </summary>
        [PropertyDescription(MaxLength = 1, Scale = 0, FieldName = "Unassigned", LogicalFieldType = LogicalFieldType.NoType, Label = "Unassigned", Required = false)]
        public bool? Unassigned { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.Active, Required = false)]
        public bool? Active { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.Discontinued, Required = false)]
        public bool? Discontinued { get; set; }

        [PropertyDescription(typeof(PatientBLL), PatientBLL.FieldNames.LastName, Required = false)]
        public string PatientLastName { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.BarCode)]
        public string BarCode { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.CreateDate)]
        public string CreateDate { get; set; }

        //UniqueField
        public override string UniqueField
        {
            // Uses the KitFinderView field name for KitId, not the KitBLL one that the KitId
            // filter is described by.
            get { return KitFinderView.FieldNames.KitId; }
        }

        //DefaultSortOrder
        protected override SortFields DefaultSortOrder
        {
            get
            {
                // Builds a new SortFields on every read, with Name first and CreateDate second,
                // both added as StringSortField entries.
                return new SortFields(
                    new List<SortField>() {
                        new StringSortField(KitFinderView.FieldNames.Name),
                        new StringSortField(KitFinderView.FieldNames.CreateDate)
                                          });
            }
        }
    }
}
