/*
 * Holds an encounter note id, its row version, and a list of ReorderDiagModel entries. The note id
 * and row version use the same skip-if-unchanged setters that call OnPropertyChanged, and both are
 * Required. The list is a plain auto-property with no change check or notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Json;

using TorsaNia.UI.Code.Data.Encounter.Diagnosis;

namespace TorsaNia.UI.Code.Data
{
    public class ReorderDiagsModelBase : ModelBase
    {
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;

        /// <summary>
        /// Only null fails this Required check on the nullable id; 0 passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note Id")]
        [Required(ErrorMessage="Encounter Note Id is required")]
        public virtual int? EncounterNoteId
        {
            get
            {
                return _encounterNoteId;
            } 
            set
            {
                if (value == _encounterNoteId)
                {
                    return;
                }
                _encounterNoteId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// This Required check applies to a string, so null, "" and whitespace-only text all fail.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "ChartNote Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("ChartNote Row Version")]
        [Required(ErrorMessage="ChartNote Row Version is required")]
        public virtual string EncounterNoteRowVersion
        {
            get
            {
                return _encounterNoteRowVersion;
            } 
            set
            {
                if (value == _encounterNoteRowVersion)
                {
                    return;
                }
                _encounterNoteRowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// The list starts empty, so reading it on a new instance never returns null unless a
        /// caller assigns null. Adding, removing or reordering entries, or replacing the list,
        /// calls no OnPropertyChanged, and no attribute checks the entries or their count.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diags", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Diags")]
        public virtual List<ReorderDiagModel> Diagnoses
        {
            get; set;
        } = new List<ReorderDiagModel>();
    }
}
