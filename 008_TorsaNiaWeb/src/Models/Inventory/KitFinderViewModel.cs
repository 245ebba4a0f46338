/*
 * Flattens one KitFinderView row into a client model that holds a kit together with its patient
 * fields. The copy constructor moves all thirteen values across one to one, and the parameterless
 * constructor leaves them at their defaults. Most properties take their descriptions from KitBLL
 * or PatientBLL field metadata rather than from literal labels, so those descriptions follow the
 * shared field definitions.
 */
using System;
using System.Web;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.Patient;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace TorsaNia.Web.Models.Inventory
{
    [TypeScriptCodeGen]
    public class KitFinderViewModel
    {
        public KitFinderViewModel() { }
        /// <summary>
        /// A null k throws NullReferenceException on the first read; null values inside k, such as
        /// AssignedDate or PatientId, are copied through as null.
        /// </summary>
        public KitFinderViewModel(KitFinderView k)
        {
            KitId = k.KitId;
            KitTemplateId = k.KitTemplateId;
            Name = k.Name;
            Active = k.Active;
            Discontinued = k.Discontinued;
            Note = k.Note;
            BarCode = k.BarCode;
            AssignedDate = k.AssignedDate;
            PatientId = k.PatientId;
            FirstName = k.FirstName;
            LastName = k.LastName;
            PatientDisplayName = k.PatientDisplayName;
            CreateDate = k.CreateDate;
        }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.KitId)]
        public int? KitId { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.KitTemplateId)]
        public int? KitTemplateId { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.Name)]
        public string Name { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.Active)]
        public bool Active { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.Discontinued)]
        public bool Discontinued { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.Note)]
        public string Note { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.BarCode)]
        public string BarCode { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.AssignedDate)]
        public DateTime? AssignedDate { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.CreateDate)]
        public DateTime? CreateDate { get; set; }

        [PropertyDescription(typeof(KitBLL), KitBLL.FieldNames.PatientId)]
        public int? PatientId { get; set; }

        /// <summary>
        /// First and last name take their descriptions from PatientBLL field names, unlike the
        /// KitBLL-described kit fields above.
        /// </summary>
        [PropertyDescription(typeof(PatientBLL), PatientBLL.FieldNames.FirstName)]
        public string FirstName { get; set; }

        [PropertyDescription(typeof(PatientBLL), PatientBLL.FieldNames.LastName)]
        public string LastName { get; set; }

        /// <summary>
        /// No BLL field backs this property, so its label is given as a literal.
        /// </summary>
        [PropertyDescription(Label = "Patient Display Name")]
        public string PatientDisplayName { get; set; }
    }
}
