/*
 * Read-only display row for one patient image, filled from a PatientImageView. Every property
 * except the three permission flags is mapped from the view. CanEdit, CanDelete and CanPrint
 * therefore stay false until the caller sets them.
 */
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.PatientImage
{
    [TypeScriptCodeGen]
    public class PatientImageViewModel : ModelBase
    {
        public PatientImageViewModel()
        {
        }

        public PatientImageViewModel(PatientImageView finderView)
        {
            // FromObject copies from the view into this model. The flags are excluded so the
            // mapping cannot set them, which leaves deciding them to the caller.
            Mapper.MapAllExcept(this, finderView, MapDirection.FromObject, new List<string>
            {
                nameof(this.CanEdit),
                nameof(this.CanDelete),
                nameof(this.CanPrint)
            });
        }

        [PropertyDescription(Label = "Patient Id")]
        public int PatientId { get; set; }

        [PropertyDescription(Label = "Patient Image Id")]
        public int PatientImageId { get; set; }

        [PropertyDescription(Label = "Assignment")]
        public string Assigned { get; set; }

        [PropertyDescription(Label = "Assignment Details")]
        public string AssignmentDetails { get; set; }

        [PropertyDescription(Label = "Type")]
        public string ImageTypeName { get; set; }

        /// <summary>
        /// This holds the type's id, while ImageTypeName above holds its display text.
        /// </summary>
        [PropertyDescription(Label = "Type Id")]
        public int ImgTypeId { get; set; }

        [PropertyDescription(Label = "Tag")]
        public string TagName { get; set; }

        [PropertyDescription(Label = "Created")]
        public DateTime CreateDate { get; set; }

        [PropertyDescription(Label = "Signoff Status")]
        public string SignOffStatus { get; set; }

        [PropertyDescription(Label = "Review Note")]
        public string ReviewNote { get; set; }

        [PropertyDescription(Label = "Indexing Note")]
        public string IndexingNote { get; set; }

        [PropertyDescription(Label = "Chart Note Details")]
        public string ChartNoteAssociationDetails { get; set; }

        /// <summary>
        /// The three permission flags below start false because the constructor skips them.
        /// </summary>
        [PropertyDescription(Label = "Can Edit")]
        public bool CanEdit { get; set; }

        [PropertyDescription(Label = "Can Print")]
        public bool CanPrint { get; set; }

        [PropertyDescription(Label = "Can Delete")]
        public bool CanDelete { get; set; }
    }
}
