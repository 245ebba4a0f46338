/*
 * Holds one set of vital-sign limits (weight, temperature, pulse, blood pressure, BMI,
 * respiration, oximetry, peak flow and an LMP day threshold), plus audit and row-version fields,
 * as a bindable model over the base entity type. Each property reads and writes its own private
 * nullable backing field. Every setter returns early when the new value equals the stored one, so
 * OnPropertyChanged runs only on a real change. The attributes on each property carry label, hint
 * and size metadata for code that reads them, but the setters enforce none of it. UniqueNumber and
 * the two static names give generic code a uniform way to reach the key and name the entity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class VitalRangeModelBase : EntityModelBase
    {
        #region Variables

        /// <summary>
        /// Every backing field is nullable, so an unset limit stays null and is kept distinct from
        /// a limit of zero.
        /// </summary>
        private int? _vitalRangeId;
        /// <summary>
        /// US and metric weights live in separate fields and nothing here converts one to the
        /// other. Setting WeightMinUs leaves WeightMinMetric as it was, and any agreement between
        /// the two is up to the code that assigns them.
        /// </summary>
        private int? _weightMinUs;
        private int? _weightMinMetric;
        private int? _weightMaxUs;
        private int? _weightMaxMetric;
        /// <summary>
        /// Temperatures are decimal rather than int, so fractional limits such as 98.6 are held
        /// exactly without binary rounding.
        /// </summary>
        private decimal? _tempMinUs;
        private decimal? _tempMinMetric;
        private decimal? _tempMaxUs;
        private decimal? _tempMaxMetric;
        private int? _pulseMin;
        private int? _pulseMax;
        private int? _systolicMin;
        private int? _systolicMax;
        private int? _diastolicMin;
        private int? _diastolicMax;
        private decimal? _bmiMin;
        private decimal? _bmiMax;
        private int? _respirationMin;
        private int? _respirationMax;
        private decimal? _oximetryMin;
        private decimal? _oximetryMax;
        private decimal? _peakflowMin;
        private decimal? _peakflowMax;
        /// <summary>
        /// A single upper bound with no matching minimum field.
        /// </summary>
        private int? _lmpMax;
        /// <summary>
        /// Audit fields recording who created, updated and deleted the record and when. This class
        /// writes them only through the property setters below.
        /// </summary>
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// Held as a string and compared with ordinary string equality in its setter.
        /// </summary>
        private string _rowVersion;

        #endregion

        #region Properties

        /// <summary>
        /// Key of the record. UniqueNumber reads and writes through this property, so both names
        /// always show the same value.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Vital Range ID", Description = "", Hint = "The Vital Range unique number.", ParentTable = "")][DisplayName("Vital Range ID")]
        public virtual int? VitalRangeId
        {
            get => _vitalRangeId;
            // The early return on equality makes repeated assignment of the same value silent.
            // Setting 5 when 5 is stored, or null when null is stored, skips OnPropertyChanged
            // entirely, and every setter in this class follows the same pattern.
            set { if (value == _vitalRangeId) { return; } _vitalRangeId = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// Minimum and maximum are independent properties, and no setter checks that a minimum
        /// stays at or below its maximum. For example, WeightMinUs = 300 with WeightMaxUs = 150 is
        /// accepted, and either can be assigned first.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Weight Min Us", Description = "", Hint = "The minimum Weight in US pounds.", ParentTable = "")][DisplayName("Weight Min Us")]
        public virtual int? WeightMinUs
        {
            get => _weightMinUs;
            set { if (value == _weightMinUs) { return; } _weightMinUs = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Weight Min Metric", Description = "", Hint = "The minimum metric Weight in kilograms.", ParentTable = "")][DisplayName("Weight Min Metric")]
        public virtual int? WeightMinMetric
        {
            get => _weightMinMetric;
            // Metric weights are typed as whole kilograms, so a fractional limit cannot be stored
            // here even though the temperature limits allow one.
            set { if (value == _weightMinMetric) { return; } _weightMinMetric = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Weight Max US", Description = "", Hint = "The maximum Weight in US pounds.", ParentTable = "")][DisplayName("Weight Max US")]
        public virtual int? WeightMaxUs
        {
            get => _weightMaxUs;
            set { if (value == _weightMaxUs) { return; } _weightMaxUs = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Weight Max Metric", Description = "", Hint = "The maximum metric Weight in kilograms.", ParentTable = "")][DisplayName("Weight Max Metric")]
        public virtual int? WeightMaxMetric
        {
            get => _weightMaxMetric;
            set { if (value == _weightMaxMetric) { return; } _weightMaxMetric = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// The metadata gives length 5 and scale 2 for the decimal limits, but the setter accepts
        /// any decimal value; checking it is left to whatever reads the attribute.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Temperature Min US", Description = "", Hint = "The minimum Temperature using the Fahrenheit scale.", ParentTable = "")][DisplayName("Temperature Min US")]
        public virtual decimal? TempMinUs
        {
            get => _tempMinUs;
            // Decimal equality ignores trailing zeros, so replacing 98.6 with 98.60 counts as
            // equal. The setter returns early and raises no change, even though the stored scale
            // would differ.
            set { if (value == _tempMinUs) { return; } _tempMinUs = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Temperature Min Metric", Description = "", Hint = "The minimum Temperature using the Celcius scale.", ParentTable = "")][DisplayName("Temperature Min Metric")]
        public virtual decimal? TempMinMetric
        {
            get => _tempMinMetric;
            set { if (value == _tempMinMetric) { return; } _tempMinMetric = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Temperature Max US", Description = "", Hint = "The maximum Temperature using the Fahrenheit scale.", ParentTable = "")][DisplayName("Temperature Max US")]
        public virtual decimal? TempMaxUs
        {
            get => _tempMaxUs;
            set { if (value == _tempMaxUs) { return; } _tempMaxUs = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Temperature Max Metric", Description = "", Hint = "The maximum Temperature using the Celcius scale.", ParentTable = "")][DisplayName("Temperature Max Metric")]
        public virtual decimal? TempMaxMetric
        {
            get => _tempMaxMetric;
            set { if (value == _tempMaxMetric) { return; } _tempMaxMetric = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// Pulse, blood pressure and respiration limits are whole numbers, unlike the decimal
        /// temperature, BMI, oximetry and peak-flow limits.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pulse Min", Description = "", Hint = "The minumum Pulse value.", ParentTable = "")][DisplayName("Pulse Min")]
        public virtual int? PulseMin
        {
            get => _pulseMin;
            set { if (value == _pulseMin) { return; } _pulseMin = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pulse Max", Description = "", Hint = "The maximum Pulse value.", ParentTable = "")][DisplayName("Pulse Max")]
        public virtual int? PulseMax
        {
            get => _pulseMax;
            set { if (value == _pulseMax) { return; } _pulseMax = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Systolic Min", Description = "", Hint = "The Blood Pressure Systolic minimum.", ParentTable = "")][DisplayName("Systolic Min")]
        public virtual int? SystolicMin
        {
            get => _systolicMin;
            set { if (value == _systolicMin) { return; } _systolicMin = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Systolic Max", Description = "", Hint = "The Blood Pressure Systolic maximum.", ParentTable = "")][DisplayName("Systolic Max")]
        public virtual int? SystolicMax
        {
            get => _systolicMax;
            set { if (value == _systolicMax) { return; } _systolicMax = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// Diastolic limits are stored apart from systolic ones, and nothing here ties a diastolic
        /// limit to its systolic counterpart.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diastolic Min", Description = "", Hint = "The Blood Pressure Diastolic minimum.", ParentTable = "")][DisplayName("Diastolic Min")]
        public virtual int? DiastolicMin
        {
            get => _diastolicMin;
            set { if (value == _diastolicMin) { return; } _diastolicMin = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diastolic Max", Description = "", Hint = "The Blood Pressure Diastolic maximum.", ParentTable = "")][DisplayName("Diastolic Max")]
        public virtual int? DiastolicMax
        {
            get => _diastolicMax;
            set { if (value == _diastolicMax) { return; } _diastolicMax = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// BMI limits are stored as given; nothing here derives them from the weight limits.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "BMI Min", Description = "", Hint = "The BMI minimum.", ParentTable = "")][DisplayName("BMI Min")]
        public virtual decimal? BmiMin
        {
            get => _bmiMin;
            set { if (value == _bmiMin) { return; } _bmiMin = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "BMI Max", Description = "", Hint = "The BMI maximum.", ParentTable = "")][DisplayName("BMI Max")]
        public virtual decimal? BmiMax
        {
            get => _bmiMax;
            set { if (value == _bmiMax) { return; } _bmiMax = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Respiration Min", Description = "", Hint = "The Respiration minimum.", ParentTable = "")][DisplayName("Respiration Min")]
        public virtual int? RespirationMin
        {
            get => _respirationMin;
            set { if (value == _respirationMin) { return; } _respirationMin = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Respiration Max", Description = "", Hint = "The Respiration maximum.", ParentTable = "")][DisplayName("Respiration Max")]
        public virtual int? RespirationMax
        {
            get => _respirationMax;
            set { if (value == _respirationMax) { return; } _respirationMax = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Oximetry Min", Description = "", Hint = "The Oximetry minimum.", ParentTable = "")][DisplayName("Oximetry Min")]
        public virtual decimal? OximetryMin
        {
            get => _oximetryMin;
            set { if (value == _oximetryMin) { return; } _oximetryMin = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Oximetry Max", Description = "", Hint = "The Oximetry maximum.", ParentTable = "")][DisplayName("Oximetry Max")]
        public virtual decimal? OximetryMax
        {
            get => _oximetryMax;
            set { if (value == _oximetryMax) { return; } _oximetryMax = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Peakflow Min", Description = "", Hint = "The Peakflow minimum.", ParentTable = "")][DisplayName("Peakflow Min")]
        public virtual decimal? PeakflowMin
        {
            get => _peakflowMin;
            set { if (value == _peakflowMin) { return; } _peakflowMin = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 5, Scale = 2, LogicalFieldType = LogicalFieldType.None, Label = "Peakflow Max", Description = "", Hint = "The Peakflow maximum.", ParentTable = "")][DisplayName("Peakflow Max")]
        public virtual decimal? PeakflowMax
        {
            get => _peakflowMax;
            set { if (value == _peakflowMax) { return; } _peakflowMax = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// A single day-count threshold. Per its hint, an LMP beyond this many days is shown in the
        /// abnormal-vitals color, and there is no lower bound for it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LMP Max", Description = "", Hint = "If the LMP exceeds the Maximum number of days entered it will appear in the Abnormal Vitals color.", ParentTable = "")][DisplayName("LMP Max")]
        public virtual int? LmpMax
        {
            get => _lmpMax;
            set { if (value == _lmpMax) { return; } _lmpMax = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// The DataAnnotations MaxLength of 60 is checked only when a validator runs over the
        /// object. The setter itself stores a longer string unchanged.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")][DisplayName("Create User")][MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get => _createUser;
            // String == compares contents, so assigning an equal string held in a different
            // instance still returns early. A change from null to an empty string does count as a
            // change.
            set { if (value == _createUser) { return; } _createUser = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")][DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get => _createDate;
            // DateTime equality compares ticks only, so assigning the same instant with a
            // different DateTimeKind is treated as no change and the stored Kind stays as it was.
            set { if (value == _createDate) { return; } _createDate = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")][DisplayName("Update User")][MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get => _updateUser;
            set { if (value == _updateUser) { return; } _updateUser = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")][DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get => _updateDate;
            set { if (value == _updateDate) { return; } _updateDate = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// Delete user and date are plain values here. Setting them does not remove the record or
        /// hide it from anything in this class.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")][DisplayName("Delete User")][MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get => _deleteUser;
            set { if (value == _deleteUser) { return; } _deleteUser = value; OnPropertyChanged(value); }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")][DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get => _deleteDate;
            set { if (value == _deleteDate) { return; } _deleteDate = value; OnPropertyChanged(value); }
        }

        /// <summary>
        /// Overrides the base member so the row version is stored in this class's own field and
        /// goes through the same change check as the other properties.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")][DisplayName("RowVersion")]
        public override string RowVersion
        {
            get => _rowVersion;
            set { if (value == _rowVersion) { return; } _rowVersion = value; OnPropertyChanged(value); }
        }

        #endregion

        #region Scratch Properties

        /// <summary>
        /// Mapped to VitalRangeId. See VitalRangeId for more details.
        /// </summary>
        public override int? UniqueNumber
        {
            // Forwards to VitalRangeId instead of keeping its own field, so a set goes through
            // that property's setter, its equality check and its OnPropertyChanged call. Because
            // VitalRangeId is virtual, an override in a derived class is used here too.
            get => VitalRangeId;
            set => VitalRangeId = value;
        }


        /// <summary>
        /// The user-friendly name of this table.
        /// </summary>
        public static string FriendlyName => "Vital Ranges";

        /// <summary>
        /// The unformatted table name.
        /// </summary>
        public static string EntityName => "VitalRange";


        #endregion
    }  // End of class

}  // End of namespace
