/*
 * Describes one saved appointment search: its name, its identifier, whether it is the default, who
 * and when to search for, an explicit start date range, and a list of division ids. Each property
 * keeps its value in a private field. Its setter returns early when the new value equals the
 * stored one, so OnPropertyChanged from ModelBase runs only on a real change. The
 * PropertyDescription and DisplayName attributes give each property its label, and every
 * PropertyDescription here sets Required to false.
 */
using System;
using System.Collections.Generic;

using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;

using TorsaNia.UI.Code.Data.Appointment;

namespace TorsaNia.UI.Code.Data
{
    public class AppointmentFinderSearchModelBase : ModelBase
    {
        #region Properties

        private string _name;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Name")]
        public virtual string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // Strings compare by content here, so assigning a new string with the same
                // characters raises no change, and setting null over null is also skipped.
                if (value == _name) return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        private string _id;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Id", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Id")]
        public virtual string Id
        {
            get
            {
                return _id;
            }

            set
            {
                if (value == _id) return;
                _id = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Default is a plain bool, so it is false until set, and setting false on a new instance
        /// returns early and raises nothing.
        /// </summary>
        private bool _default;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Default", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Default")]
        public virtual bool Default
        {
            get
            {
                return _default;
            }

            set
            {
                if (value == _default) return;
                _default = value;
                OnPropertyChanged(value);
            }
        }

        private DynamicUsersType? _dynamicSearchUsersType;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Whose", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Whose")]
        public virtual DynamicUsersType? DynamicSearchUsersType
        {
            get
            {
                return _dynamicSearchUsersType;
            }

            set
            {
                // The nullable enum comparison is lifted: null equals null, and null never equals
                // a set value, so clearing a set value to null raises a change.
                if (value == _dynamicSearchUsersType) return;
                _dynamicSearchUsersType = value;
                OnPropertyChanged(value);
            }
        }

        private DynamicDate? _dynamicSearchDate;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Date")]
        public virtual DynamicDate? DynamicSearchDate
        {
            get
            {
                return _dynamicSearchDate;
            }

            set
            {
                if (value == _dynamicSearchDate) return;
                _dynamicSearchDate = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _startDateFrom;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date From", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Date From")]
        public virtual DateTime? StartDateFrom
        {
            get
            {
                return _startDateFrom;
            }

            set
            {
                // When both values are null, they compare equal and the setter returns early; null
                // to any date, or any date to null, counts as a change.
                if (value == _startDateFrom) return;
                _startDateFrom = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _startDateTo;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date To", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Date To")]
        public virtual DateTime? StartDateTo
        {
            get
            {
                return _startDateTo;
            }

            set
            {
                // Nothing here checks that StartDateTo comes after StartDateFrom; the two are set
                // independently.
                if (value == _startDateTo) return;
                _startDateTo = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Starts as an empty list, so DivisionIds is null only if a caller assigns null.
        /// </summary>
        private List<int> _divisionIds = new List<int>();
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Page", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Page")]
        public virtual List<int> DivisionIds
        {
            get
            {
                return _divisionIds;
            }

            set
            {
                // List equality here is by reference. Assigning a different list with the same ids
                // still raises a change, while Add or Remove on the current list bypasses this
                // setter and raises nothing.
                if (value == _divisionIds) return;
                _divisionIds = value;
                OnPropertyChanged(value);
            }
        }

        #endregion
    }
}
