/*
 * Holds a clinical code id and a code type as change-checked properties. Each setter returns on an
 * unchanged value; otherwise it stores the value and calls OnPropertyChanged. Neither property has
 * a validation attribute.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data
{
    public class GetLinkedDiagsModelBase : ModelBase
    {
        /// <summary>
        /// Both fields are non-nullable, so a new instance starts at 0 and the enum's zero value;
        /// assigning 0 to a new instance counts as no change and raises no notification.
        /// </summary>
        private int _clinicalCodeId;
        private ClinicalCodeType _codeType;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Clinical Code Id")]
        public virtual int ClinicalCodeId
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
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Code Type")]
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
    }
}
