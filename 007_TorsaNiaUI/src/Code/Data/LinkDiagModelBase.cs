/*
 * Holds an encounter id, a diagnosis id, a clinical code id, a code type and an Add flag as
 * change-checked properties. Each setter returns on an unchanged value; otherwise it stores the
 * value and calls OnPropertyChanged. The three nullable ids fail Required validation while null,
 * and the code type and flag always hold a value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data
{
    public class LinkDiagModelBase : ModelBase
    {
        /// <summary>
        /// The ids start as null, while _codeType starts at the enum's zero value and _add starts
        /// as false.
        /// </summary>
        private int? _encounterId;
        private int? _diagnosisId;
        private int? _clinicalCodeId;
        private ClinicalCodeType _codeType;
        private bool _add;

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Id")]
        [Required(ErrorMessage="Encounter Id is required")]
        public virtual int? EncounterId
        {
            get
            {
                return _encounterId;
            } 
            set
            {
                if (value == _encounterId)
                {
                    return;
                }
                _encounterId = value;
                OnPropertyChanged(value);
            }
        }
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
        /// Only null fails this Required check, so 0 passes like any other integer.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Clinical Code Id")]
        [Required(ErrorMessage="Clinical Code Id is required")]
        public virtual int? ClinicalCodeId
        {
            get
            {
                return _clinicalCodeId;
            } 
            set
            {
                if (value == _clinicalCodeId)
                {
                    return;
                }
                _clinicalCodeId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// CodeType is a non-nullable enum, so it always holds a value and this Required check
        /// cannot report it missing; an instance whose type was never set still carries the enum's
        /// zero value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Code Type")]
        [Required(ErrorMessage="Code Type is required")]
        public virtual ClinicalCodeType CodeType
        {
            get
            {
                return _codeType;
            } 
            set
            {
                if (value == _codeType)
                {
                    return;
                }
                _codeType = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// This flag starts as false, so setting false on a new instance returns at the equality
        /// check without notifying; only a move to true, or back again, notifies.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Add", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Add")]
        public virtual bool Add
        {
            get
            {
                return _add;
            } 
            set
            {
                if (value == _add)
                {
                    return;
                }
                _add = value;
                OnPropertyChanged(value);
            }
        }
    }
}
