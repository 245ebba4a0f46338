/*
 * Describes one kit item row: its ids, medication sig, quantity, days supply, discontinue and fill
 * state, clinical code text, and a list of expiration dates, held as ModelBase properties with
 * DataAnnotations rules. Each setter compares the new value with its field and returns when they
 * are equal; otherwise it stores the value before calling OnPropertyChanged with the value and the
 * property name. The ids, quantity and days supply are non-nullable value types, so they start at
 * zero and always satisfy Required. ExpirationDates is the only collection and is compared by
 * reference, so changes made inside the list never pass through the setter.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    #region Classes
    public class KitItemFinderViewModelBase : ModelBase
    {
        /// <summary>
        /// A fresh instance holds 0 here, and Required never fails on an int, so 0 passes
        /// validation.
        /// </summary>
        private int _kitItemId;

        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Item Id", Description = "The unique number of the Kit Item Record.", Hint = "The unique number of the Kit Item Record.", ParentTable = "")]
        [DisplayName("Kit Item Id")]
        [Required(ErrorMessage = "Kit Item Id is required")]
        public virtual int KitItemId
        {
            get
            {
                return _kitItemId;
            }
            set
            {
                if (value == _kitItemId)
                {
                    return;
                }
                _kitItemId = value;
                OnPropertyChanged((object)value, nameof(KitItemId));
            }
        }
        private int _kitId;

        /// <summary>
        /// KitId also starts at 0 with no range rule attached; nothing in this class checks it
        /// against any kit.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kit Id", Description = "", Hint = "", ParentTable = "KIT")]
        [DisplayName("Kit Id")]
        [Required(ErrorMessage = "Kit Id is required")]
        public virtual int KitId
        {
            get
            {
                return _kitId;
            }
            set
            {
                if (value == _kitId)
                {
                    return;
                }
                _kitId = value;
                OnPropertyChanged((object)value, nameof(KitId));
            }
        }
        private int _clinicalCodeId;

        /// <summary>
        /// Same as the other ids: zero by default, and negative values pass validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "CLINICAL_CODE")]
        [DisplayName("Clinical Code Id")]
        [Required(ErrorMessage = "Clinical Code Id is required")]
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
                OnPropertyChanged((object)value, nameof(ClinicalCodeId));
            }
        }
        /// <summary>
        /// A string field is null until assigned, so the Required rule on Sig fails on a fresh
        /// instance; empty or whitespace text also fails.
        /// </summary>
        private string _sig;

        /// <summary>
        /// Sig has no [MaxLength] attribute, so validation accepts text of any length.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sig", Description = "Medication Sig.", Hint = "Medication Sig.", ParentTable = "")]
        [DisplayName("Sig")]
        [Required(ErrorMessage = "Sig is required")]
        public virtual string Sig
        {
            get
            {
                return _sig;
            }
            set
            {
                if (value == _sig)
                {
                    return;
                }
                _sig = value;
                OnPropertyChanged(value, nameof(Sig));
            }
        }
        private decimal _quantity;

        /// <summary>
        /// Scale = 3 is only PropertyDescription metadata; no DataAnnotations attribute limits
        /// digits, so 1.23456m passes validation.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 8, Scale = 3, LogicalFieldType = LogicalFieldType.None, Label = "Quantity", Description = "The Quantity fo the Medication.", Hint = "The Quantity fo the Medication.", ParentTable = "")]
        [DisplayName("Quantity")]
        [Required(ErrorMessage = "Quantity is required")]
        public virtual decimal Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                // decimal == compares numeric value and ignores trailing zeros, so setting 2.50m
                // over 2.5m returns early and the stored value keeps the scale of 2.5m.
                if (value == _quantity)
                {
                    return;
                }
                _quantity = value;
                OnPropertyChanged((object)value, nameof(Quantity));
            }
        }
        private int _daysSupply;

        /// <summary>
        /// DaysSupply is 0 by default, and no range rule is attached, so 0 or a negative value
        /// passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Days Supply", Description = "The Days Supply specified for the Medication Order.", Hint = "The Days Supply specified for the Medication Order.", ParentTable = "")]
        [DisplayName("Days Supply")]
        [Required(ErrorMessage = "Days Supply is required")]
        public virtual int DaysSupply
        {
            get
            {
                return _daysSupply;
            }
            set
            {
                if (value == _daysSupply)
                {
                    return;
                }
                _daysSupply = value;
                OnPropertyChanged((object)value, nameof(DaysSupply));
            }
        }
        private bool _discontinued;

        /// <summary>
        /// Discontinued and DiscontinuedReason are independent: setting one never touches the
        /// other, so a reason can remain after Discontinued goes back to false.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontinued", Description = "Discontinued", Hint = "Discontinued", ParentTable = "")]
        [DisplayName("Discontinued")]
        [Required(ErrorMessage = "Discontinued is required")]
        public virtual bool Discontinued
        {
            get
            {
                return _discontinued;
            }
            set
            {
                if (value == _discontinued)
                {
                    return;
                }
                _discontinued = value;
                OnPropertyChanged((object)value, nameof(Discontinued));
            }
        }
        private string? _discontinuedReason;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Discontiuned Reason", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Discontiuned Reason")]
        public virtual string? DiscontinuedReason
        {
            get
            {
                return _discontinuedReason;
            }
            set
            {
                if (value == _discontinuedReason)
                {
                    return;
                }
                _discontinuedReason = value;
                OnPropertyChanged(value, nameof(DiscontinuedReason));
            }
        }
        private bool _filled;

        /// <summary>
        /// Filled defaults to false and has no validation rule.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Filled", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Filled")]
        public virtual bool Filled
        {
            get
            {
                return _filled;
            }
            set
            {
                if (value == _filled)
                {
                    return;
                }
                _filled = value;
                OnPropertyChanged((object)value, nameof(Filled));
            }
        }
        private string _description;

        /// <summary>
        /// Description starts null and so fails Required until set; 2,000 characters passes and
        /// 2,001 fails MaxLength.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "The description associated with the Clinical Code.", Hint = "The description associated with the Clinical Code.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(2000, ErrorMessage = "Description exceeds maximum length of 2000")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value == _description)
                {
                    return;
                }
                _description = value;
                OnPropertyChanged(value, nameof(Description));
            }
        }
        private string? _code;

        /// <summary>
        /// Code is optional; null passes, and more than 40 characters fails.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "The Clinical Code that can be used for reporting and billing.", Hint = "The Clinical Code that can be used for reporting and billing.", ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(40, ErrorMessage = "Code exceeds maximum length of 40")]
        public virtual string? Code
        {
            get
            {
                return _code;
            }
            set
            {
                if (value == _code)
                {
                    return;
                }
                _code = value;
                OnPropertyChanged(value, nameof(Code));
            }
        }
        /// <summary>
        /// Starts as an empty list rather than null, so readers see Count 0 until another list or
        /// null is assigned.
        /// </summary>
        private List<DateTime>? _expirationDates = new List<DateTime>();

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration Dates", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Expiration Dates")]
        public virtual List<DateTime>? ExpirationDates
        {
            get
            {
                return _expirationDates;
            }
            set
            {
                // == on a List is reference equality: assigning a different list with the same
                // dates notifies, while assigning the same instance returns early even if its
                // contents changed.
                if (value == _expirationDates)
                {
                    return;
                }
                _expirationDates = value;
                // The same list reference that was stored is passed on, so later edits to that
                // list are visible to anything that kept it.
                OnPropertyChanged(value, nameof(ExpirationDates));
            }
        }
    }
    #endregion Classes
}
