/*
 * Holds a diagnosis id and an encounter sequence as nullable, change-checked properties. Each
 * setter skips an unchanged value and otherwise stores it, then calls OnPropertyChanged. Both
 * properties are Required, so validation fails while either is null.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data
{
    public class ReorderDiagModelBase : ModelBase
    {
        private int? _diagnosisId;
        private int? _encounterSeq;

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
        /// Only null fails here: a sequence of 0 or a negative number passes, and nothing here
        /// compares it with the sequences of other diagnoses.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Sequence", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Sequence")]
        [Required(ErrorMessage="Encounter Sequence is required")]
        public virtual int? EncounterSeq
        {
            get
            {
                return _encounterSeq;
            } 
            set
            {
                if (value == _encounterSeq)
                {
                    return;
                }
                _encounterSeq = value;
                OnPropertyChanged(value);
            }
        }
    }
}
