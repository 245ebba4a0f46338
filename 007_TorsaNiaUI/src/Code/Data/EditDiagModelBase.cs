/*
 * Holds six values as change-checked properties: an encounter note id and its row version, a
 * diagnosis id and its row version, and a certainty and specifiers. Each setter returns when the
 * value is unchanged; otherwise it stores the value and then calls OnPropertyChanged. Required
 * attributes make both ids and the encounter note row version mandatory for validation, while the
 * diagnosis RowVersion, Certainty and Specifiers may stay null.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data
{
    public class EditDiagModelBase : ModelBase
    {
        /// <summary>
        /// All six fields start as null, so a new instance fails validation on EncounterNoteId,
        /// EncounterNoteRowVersion and DiagnosisId until they are set.
        /// </summary>
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private int? _diagnosisId;
        private string _rowVersion;
        private DiagnosisCertainty? _certainty;
        private string _specifiers;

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
        /// Because this Required applies to a string, null, "" and whitespace all fail; no
        /// MaxLength attribute is applied, so the length is not checked.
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
        /// Only null fails this check, so a DiagnosisId of 0 passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnosis Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Diagnosis Id")]
        [Required(ErrorMessage="Diagnosis Id is required")]
        public virtual int? DiagnosisId
        {
            get
            {
                return _diagnosisId;
            } 
            set
            {
                if (value == _diagnosisId)
                {
                    return;
                }
                _diagnosisId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Declared virtual and not override, with its own field; unlike EncounterNoteRowVersion it
        /// has no Required attribute, so null passes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public virtual string RowVersion
        {
            get
            {
                return _rowVersion;
            } 
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// A nullable enum with no validation attribute; null passes, and only assigning a
        /// different value or null after a value notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Certainty", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Certainty")]
        public virtual DiagnosisCertainty? Certainty
        {
            get
            {
                return _certainty;
            } 
            set
            {
                if (value == _certainty)
                {
                    return;
                }
                _certainty = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// No MaxLength attribute is applied here, so this model accepts specifiers of any length,
        /// while DiagnosisModelBase limits its Specifiers to 2,000 characters.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Specifiers", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Specifiers")]
        public virtual string Specifiers
        {
            get
            {
                return _specifiers;
            } 
            set
            {
                if (value == _specifiers)
                {
                    return;
                }
                _specifiers = value;
                OnPropertyChanged(value);
            }
        }
    }
}
