/*
 * Exposes the fields of a group appointment series business object as model properties, reading
 * each one from the wrapped object only on its first get. Every property pairs a backing field
 * with a flag: the getter copies the business value in once and marks the flag, and the setter
 * stores its value and marks the flag too. After either call the property stops consulting the
 * business object. A model built without a business object returns only what was set, or null, and
 * the series id also serves as the unique number.
 */
using System;
using System.Collections.Generic;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models {
    public class GroupAppointmentSeriesModelBase : EntityModelBase<GroupAppointmentSeriesBLL> {
        /// <summary>
        /// These backing fields are only meaningful once the matching init flag below is true, or
        /// when no business object is wrapped.
        /// </summary>
        private Nullable<Int32> _maximumslots;
        private String _note;
        private Nullable<Int32> _appointmentseriesid;
        private String _name;
        private Nullable<Boolean> _active;
        private Byte[] _recurrencepatternstorage;
        private Nullable<Boolean> _showinlist;
        private Nullable<Int32> _divisionid;
        private String _createuser;
        private Nullable<DateTime> _createdate;
        private String _updateuser;
        private Nullable<DateTime> _updatedate;
        private String _deleteuser;
        private Nullable<DateTime> _deletedate;
        
        /// <summary>
        /// The getters read from this business object. It stays null under the parameterless
        /// constructor, which turns off every lazy read.
        /// </summary>
        protected readonly GroupAppointmentSeriesBLL bllObj; 
        
        /// <summary>
        /// There is one flag per property, false until its first get or any set. Once a flag is
        /// true, its backing field is the property's value even when that field holds null.
        /// </summary>
        private bool initmaximumslots;
        private bool initnote;
        private bool initappointmentseriesid;
        private bool initname;
        private bool initactive;
        private bool initrecurrencepatternstorage;
        private bool initshowinlist;
        private bool initdivisionid;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// This constructor leaves bllObj null, so every property starts as null and changes only
        /// through its setter.
        /// </summary>
        protected GroupAppointmentSeriesModelBase() {
        }

        /// <summary>
        /// The reference is kept here as well as passed to the base constructor because the
        /// property getters read through this field.
        /// </summary>
        protected GroupAppointmentSeriesModelBase(GroupAppointmentSeriesBLL bllObj):base(bllObj) {
            this.bllObj = bllObj;
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Slots", Hint = "The Maximum Number of Patients that should be associated with a Group Appointment within the Series.", Required = true, Scale = 0)]
        public virtual Nullable<Int32> MaximumSlots {
            get {
                // The flag is set before the read, so the business value is fetched at most once.
                // If that read throws, later gets return the still-unset field without trying
                // again.
                if ((bllObj != null) && (!this.initmaximumslots)) {
                    this.initmaximumslots = true;

                    // The copy is a snapshot: changes to the business object after this first get
                    // are not seen by this property.
                    this._maximumslots = bllObj.MaximumSlots;
                }
                return _maximumslots;
            }
            set {
                // Marking the flag here makes a value set before any get win over the business
                // value. For example, setting null and then reading returns null, not the slot
                // count held by the business object.
                _maximumslots = value;

                this.initmaximumslots = true;
            }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label = "Note", Hint = "A general Note related to the Appointment Series.", Required = false, Scale = 0)]
        public virtual String Note {
            get {
                // A null Note on the business object is cached as null too, since the flag, not
                // the value, decides whether to read again.
                if ((bllObj != null) && (!this.initnote)) {
                    this.initnote = true;

                    this._note = bllObj.Note;
                }
                return _note;
            }
            set {
                _note = value;

                this.initnote = true;
            }
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Series Id", Hint = "The unique number of the Appointment Series.", Required = false, Scale = 0)]
        public virtual Nullable<Int32> AppointmentSeriesId {
            get {
                // This value also backs UniqueNumber, so the first read of the unique number
                // triggers this one-time copy.
                if ((bllObj != null) && (!this.initappointmentseriesid)) {
                    this.initappointmentseriesid = true;

                    this._appointmentseriesid = bllObj.AppointmentSeriesId;
                }
                return _appointmentseriesid;
            }
            set {
                // Assigning a new id here changes UniqueNumber as well, because that override
                // reads this property rather than the field.
                _appointmentseriesid = value;

                this.initappointmentseriesid = true;
            }
        }

        [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.None, Label = "Name", Hint = "The name of the Appointment Series.", Required = true, Scale = 0)]
        public virtual String Name {
            get {
                if ((bllObj != null) && (!this.initname)) {
                    this.initname = true;

                    this._name = bllObj.Name;
                }
                return _name;
            }
            set {
                _name = value;

                this.initname = true;
            }
        }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.None, Label = "Active", Hint = "Indicates if the Appointment Series is active.", Required = false, Scale = 0)]
        public virtual Nullable<Boolean> Active {
            get {
                if ((bllObj != null) && (!this.initactive)) {
                    this.initactive = true;

                    // A null Active from the business object is kept as null; no default of true
                    // or false is substituted.
                    this._active = bllObj.Active;
                }
                return _active;
            }
            set {
                _active = value;

                this.initactive = true;
            }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label = "Reccurrence Pattern Storage", Hint = "The Recurrence Pattern associated with the Appointment Series.", Required = false, Scale = 0)]
        public virtual Byte[] RecurrencePatternStorage {
            get {
                if ((bllObj != null) && (!this.initrecurrencepatternstorage)) {
                    this.initrecurrencepatternstorage = true;

                    // The model keeps whatever array reference the business object returns and
                    // makes no copy of its own.
                    this._recurrencepatternstorage = bllObj.RecurrencePatternStorage;
                }
                return _recurrencepatternstorage;
            }
            set {
                // The given array is stored as is, so later changes the caller makes to that array
                // show through this property.
                _recurrencepatternstorage = value;

                this.initrecurrencepatternstorage = true;
            }
        }

        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.None, Label = "Show In List", Hint = "Show in Series List", Required = true, Scale = 0)]
        public virtual Nullable<Boolean> ShowInList {
            get {
                if ((bllObj != null) && (!this.initshowinlist)) {
                    this.initshowinlist = true;

                    this._showinlist = bllObj.ShowInList;
                }
                return _showinlist;
            }
            set {
                _showinlist = value;

                this.initshowinlist = true;
            }
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Division", Hint = "The Division that the Group Appointment Series is associated with.", Required = false, Scale = 0)]
        public virtual Nullable<Int32> DivisionId {
            get {
                if ((bllObj != null) && (!this.initdivisionid)) {
                    this.initdivisionid = true;

                    this._divisionid = bllObj.DivisionId;
                }
                return _divisionid;
            }
            set {
                _divisionid = value;

                this.initdivisionid = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual String CreateUser {
            get {
                if ((bllObj != null) && (!this.initcreateuser)) {
                    this.initcreateuser = true;

                    // The audit fields below follow the same once-only copy. No setter in this
                    // class writes back to bllObj, so setting any of them affects only this model.
                    this._createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set {
                _createuser = value;

                this.initcreateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual Nullable<DateTime> CreateDate {
            get {
                if ((bllObj != null) && (!this.initcreatedate)) {
                    this.initcreatedate = true;

                    this._createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set {
                _createdate = value;

                this.initcreatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual String UpdateUser {
            get {
                if ((bllObj != null) && (!this.initupdateuser)) {
                    this.initupdateuser = true;

                    this._updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set {
                _updateuser = value;

                this.initupdateuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual Nullable<DateTime> UpdateDate {
            get {
                if ((bllObj != null) && (!this.initupdatedate)) {
                    this.initupdatedate = true;

                    this._updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set {
                _updatedate = value;

                this.initupdatedate = true;
            }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual String DeleteUser {
            get {
                if ((bllObj != null) && (!this.initdeleteuser)) {
                    this.initdeleteuser = true;

                    this._deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set {
                _deleteuser = value;

                this.initdeleteuser = true;
            }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual Nullable<DateTime> DeleteDate {
            get {
                if ((bllObj != null) && (!this.initdeletedate)) {
                    this.initdeletedate = true;

                    this._deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set {
                _deletedate = value;

                this.initdeletedate = true;
            }
        }

        /// <summary>
        /// The series id is returned through its property, so on a wrapped business object the
        /// first access loads the id. With no business object and no id set, the result is null.
        /// </summary>
        public override int? UniqueNumber => AppointmentSeriesId;
    }
}
