/*
 * Carries the values for adding or changing one immunization entry: identifiers, row versions,
 * clinical details such as dose, route, site, lot and VIS data, billing flags and lot allocation
 * choices. Every property except LotAllocation keeps a private backing field. Its setter returns
 * early when the new value equals the stored one, and otherwise stores it and passes the value and
 * the property's name to OnPropertyChanged from ModelBase. DataAnnotations attributes mark the
 * required inputs, and PropertyDescription repeats each property's required flag and label.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// All properties are public and virtual, so derived models can override the accessors; an
    /// override that does not call the base setter skips both the equality check and the
    /// OnPropertyChanged call.
    /// </summary>
    public class AddUpdateImmunizationModelBase : ModelBase
    {
        /// <summary>
        /// Nullable backing fields start as null, so an untouched id, date or flag reads as null
        /// rather than 0, DateTime.MinValue or false, which lets the Required checks tell an unset
        /// value from a real one.
        /// </summary>
        private int? _encounterNoteId;
        private string _encounterNoteRowVersion;
        private int? _immunizationId;
        private string _rowVersion;
        private int? _clinicalCodeId;
        private string _reason;
        private DateTime? _date;
        private BillStatus? _billStatus;
        private bool? _showOnStatement;
        private string _dose;
        private string _units;
        private string _route;
        private string _site;
        private string _manufacturer;
        private string _lot;
        private DateTime? _expiration;
        private bool? _vISProvided;
        private DateTime? _vISDate;
        private string _nDCCode;
        private int? _doseNumber;
        private bool? _seriesComplete;
        private WhiteboardStatus? _whiteboardStatus;
        private string _note;
        /// <summary>
        /// Starts as an empty list, so reading Modifiers on a fresh instance never yields null;
        /// only assigning null through the setter can make it null.
        /// </summary>
        private List<string> _modifiers = new List<string>();
        private bool? _updateEncounterNote;
        /// <summary>
        /// Unlike the other flags this one is a plain bool, so it defaults to false and can never
        /// be null.
        /// </summary>
        private bool _allocateLater;
        private string _actionGuid;

        /// <summary>
        /// Required on an int? fails only when the value is null; 0 or a negative id still passes.
        /// On every property in this class the PropertyDescription Required flag agrees with the
        /// presence of [Required], so change both together.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Encounter Note Id")]
        [Required(ErrorMessage = "Encounter Note Id is required")]
        public virtual int? EncounterNoteId
        {
            get
            {
                return _encounterNoteId;
            }
            set
            {
                // Lifted nullable comparison: null equals null, and null against 5 is unequal. So
                // setting 5 over null, or null over 5, stores and notifies, while setting 5 over 5
                // returns without notifying.
                if (value == _encounterNoteId) 
                    return;
                _encounterNoteId = value;
                // Runs after the field is updated, so anything OnPropertyChanged reads back from
                // the property already sees the new value.
                OnPropertyChanged(value, "EncounterNoteId");
            }
        }

        /// <summary>
        /// Label, DisplayName and error text are the same as RowVersion's, so a message reading
        /// "Row Version is required" may come from either property.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Row Version")]
        [Required(ErrorMessage = "Row Version is required")]
        public virtual string EncounterNoteRowVersion
        {
            get
            {
                return _encounterNoteRowVersion;
            }
            set
            {
                // String == compares contents ordinally, so assigning an equal string built
                // elsewhere does not notify, but a change of case does.
                if (value == _encounterNoteRowVersion) 
                    return;
                _encounterNoteRowVersion = value;
                OnPropertyChanged(value, "EncounterNoteRowVersion");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Immunization Id")]
        [Required(ErrorMessage = "Immunization Id is required")]
        public virtual int? ImmunizationId
        {
            get
            {
                return _immunizationId;
            }
            set
            {
                if (value == _immunizationId) 
                    return;
                _immunizationId = value;
                OnPropertyChanged(value, "ImmunizationId");
            }
        }

        /// <summary>
        /// Stored and compared as an opaque string; the setter neither parses nor normalizes it, so
        /// it is handed back exactly as received.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Row Version")]
        [Required(ErrorMessage = "Row Version is required")]
        public virtual string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (value == _rowVersion) 
                    return;
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// Required only rules out null; whether the id matches a known code is not checked in this
        /// class.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Clinical Code Id")]
        [Required(ErrorMessage = "Clinical Code Id is required")]
        public virtual int? ClinicalCodeId
        {
            get
            {
                return _clinicalCodeId;
            }
            set
            {
                if (value == _clinicalCodeId) 
                    return;
                _clinicalCodeId = value;
                OnPropertyChanged(value, "ClinicalCodeId");
            }
        }

        /// <summary>
        /// With default settings Required rejects null, empty and whitespace-only strings, so a
        /// Reason of three spaces fails validation even though the setter stores it and notifies.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reason", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Reason")]
        [Required(ErrorMessage = "Reason is required")]
        public virtual string Reason
        {
            get
            {
                return _reason;
            }
            set
            {
                if (value == _reason) 
                    return;
                _reason = value;
                OnPropertyChanged(value, "Reason");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Date")]
        [Required(ErrorMessage = "Date is required")]
        public virtual DateTime? Date
        {
            get
            {
                return _date;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so replacing a local 10:00
                // with a UTC 10:00 counts as no change, and the stored value keeps its old Kind.
                if (value == _date) 
                    return;
                _date = value;
                OnPropertyChanged(value, "Date");
            }
        }

        /// <summary>
        /// Not required, so null is a valid state distinct from every BillStatus member; its label
        /// reads Billable rather than the property name.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Billable", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Billable")]
        public virtual BillStatus? BillStatus
        {
            get
            {
                return _billStatus;
            }
            set
            {
                // Nullable enum comparison matches on the underlying value, so an undefined
                // numeric cast is stored and notified like any other value.
                if (value == _billStatus) 
                    return;
                _billStatus = value;
                OnPropertyChanged(value, "BillStatus");
            }
        }

        /// <summary>
        /// Three states, null, true and false, each counted as a separate value by the setter's
        /// comparison.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Show On Statement", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Show On Statement")]
        public virtual bool? ShowOnStatement
        {
            get
            {
                return _showOnStatement;
            }
            set
            {
                if (value == _showOnStatement) 
                    return;
                _showOnStatement = value;
                OnPropertyChanged(value, "ShowOnStatement");
            }
        }

        /// <summary>
        /// Dose, Route and Site are required strings, so each must be non-blank; Units beside them
        /// is optional and may stay null.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Dose")]
        [Required(ErrorMessage = "Dose is required")]
        public virtual string Dose
        {
            get
            {
                return _dose;
            }
            set
            {
                if (value == _dose) 
                    return;
                _dose = value;
                OnPropertyChanged(value, "Dose");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Units", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Units")]
        public virtual string Units
        {
            get
            {
                return _units;
            }
            set
            {
                if (value == _units) 
                    return;
                _units = value;
                OnPropertyChanged(value, "Units");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Route", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Route")]
        [Required(ErrorMessage = "Route is required")]
        public virtual string Route
        {
            get
            {
                return _route;
            }
            set
            {
                if (value == _route) 
                    return;
                _route = value;
                OnPropertyChanged(value, "Route");
            }
        }

        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Site", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Site")]
        [Required(ErrorMessage = "Site is required")]
        public virtual string Site
        {
            get
            {
                return _site;
            }
            set
            {
                if (value == _site) 
                    return;
                _site = value;
                OnPropertyChanged(value, "Site");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Manufacturer", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Manufacturer")]
        public virtual string Manufacturer
        {
            get
            {
                return _manufacturer;
            }
            set
            {
                if (value == _manufacturer) 
                    return;
                _manufacturer = value;
                OnPropertyChanged(value, "Manufacturer");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Lot")]
        public virtual string Lot
        {
            get
            {
                return _lot;
            }
            set
            {
                if (value == _lot) 
                    return;
                _lot = value;
                OnPropertyChanged(value, "Lot");
            }
        }

        /// <summary>
        /// No attribute here relates Expiration to Date, so an expiration earlier than Date passes
        /// this model's attribute checks.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Expiration", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Expiration")]
        public virtual DateTime? Expiration
        {
            get
            {
                return _expiration;
            }
            set
            {
                if (value == _expiration) 
                    return;
                _expiration = value;
                OnPropertyChanged(value, "Expiration");
            }
        }

        /// <summary>
        /// VISProvided and VISDate are set independently; nothing in this class requires a VISDate
        /// when VISProvided is true or clears it when false.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "VIS Provided", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("VIS Provided")]
        public virtual bool? VISProvided
        {
            get
            {
                return _vISProvided;
            }
            set
            {
                if (value == _vISProvided) 
                    return;
                _vISProvided = value;
                OnPropertyChanged(value, "VISProvided");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "VIS Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("VIS Date")]
        public virtual DateTime? VISDate
        {
            get
            {
                return _vISDate;
            }
            set
            {
                if (value == _vISDate) 
                    return;
                _vISDate = value;
                OnPropertyChanged(value, "VISDate");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "NDC Code", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("NDC Code")]
        public virtual string NDCCode
        {
            get
            {
                return _nDCCode;
            }
            set
            {
                if (value == _nDCCode) 
                    return;
                _nDCCode = value;
                OnPropertyChanged(value, "NDCCode");
            }
        }

        /// <summary>
        /// Only the type limits this value: 0 and negatives pass, since no Range attribute is
        /// applied.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dose Number", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Dose Number")]
        public virtual int? DoseNumber
        {
            get
            {
                return _doseNumber;
            }
            set
            {
                if (value == _doseNumber) 
                    return;
                _doseNumber = value;
                OnPropertyChanged(value, "DoseNumber");
            }
        }

        /// <summary>
        /// A null SeriesComplete stays distinct from false, and moving between them notifies
        /// because lifted comparison treats null and false as unequal.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Series Complete", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Series Complete")]
        public virtual bool? SeriesComplete
        {
            get
            {
                return _seriesComplete;
            }
            set
            {
                if (value == _seriesComplete) 
                    return;
                _seriesComplete = value;
                OnPropertyChanged(value, "SeriesComplete");
            }
        }

        /// <summary>
        /// Optional nullable enum, compared and notified the same way as BillStatus.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Whiteboard Status", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Whiteboard Status")]
        public virtual WhiteboardStatus? WhiteboardStatus
        {
            get
            {
                return _whiteboardStatus;
            }
            set
            {
                if (value == _whiteboardStatus) 
                    return;
                _whiteboardStatus = value;
                OnPropertyChanged(value, "WhiteboardStatus");
            }
        }

        /// <summary>
        /// Optional, so a whitespace-only note is stored and passes validation, unlike Reason.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get
            {
                return _note;
            }
            set
            {
                if (value == _note) 
                    return;
                _note = value;
                OnPropertyChanged(value, "Note");
            }
        }

        /// <summary>
        /// Exposes the stored list itself, so callers that Add or Remove items change the model
        /// without passing through the setter and without any OnPropertyChanged call.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Modifiers", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Modifiers")]
        public virtual List<string> Modifiers
        {
            get
            {
                return _modifiers;
            }
            set
            {
                // List == compares references, so assigning a different list with identical items
                // still notifies, and reassigning the same instance after editing it does not.
                if (value == _modifiers) 
                    return;
                _modifiers = value;
                OnPropertyChanged(value, "Modifiers");
            }
        }

        /// <summary>
        /// For a bool? Required fails only on null; false is a valid answer, so the caller must set
        /// true or false explicitly before validation passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Encounter Note")]
        [Required(ErrorMessage = "Update Encounter Note is required")]
        public virtual bool? UpdateEncounterNote
        {
            get
            {
                return _updateEncounterNote;
            }
            set
            {
                if (value == _updateEncounterNote) 
                    return;
                _updateEncounterNote = value;
                OnPropertyChanged(value, "UpdateEncounterNote");
            }
        }

        /// <summary>
        /// Being non-nullable, AllocateLater always holds true or false, and validation has no null
        /// case to catch.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Allocate Later", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Allocate Later")]
        public virtual bool AllocateLater
        {
            get
            {
                return _allocateLater;
            }
            set
            {
                if (value == _allocateLater) 
                    return;
                _allocateLater = value;
                OnPropertyChanged(value, "AllocateLater");
            }
        }

        /// <summary>
        /// Auto-property with no backing field, equality check or OnPropertyChanged call, so
        /// assigning a new LotAllocation is silent to anything that relies on those notifications,
        /// and it starts as null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot Allocation", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Lot Allocation")]
        public virtual TorsaNia.UI.Code.Data.Encounter.Medications.LotAllocationModel LotAllocation
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a string, not a Guid, so no attribute or setter logic checks its format; any
        /// text, empty or null is accepted.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action Guid", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Action Guid")]
        public virtual string ActionGuid
        {
            get
            {
                return _actionGuid;
            }
            set
            {
                // Same early return as the other setters: assigning an identical string leaves the
                // field and notifications untouched.
                if (value == _actionGuid) 
                    return;
                _actionGuid = value;
                OnPropertyChanged(value, "ActionGuid");
            }
        }

    }
}
