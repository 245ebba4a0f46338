using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;    
using System.Linq;
using System.Collections.Concurrent;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// The UI Model for the entity Patient Outside Medication.
    /// </summary>
    /// <remarks>
    /// Do not make changes to this file. Any property additions will be lost with regeneration!
    /// 
    /// PropertyDescription is relevant to the TorsaNia Web App UI builder, while other attributes are used in the IHttpRequestWrapper
    /// the Attributes serve a dual purpose (UI Builder and Model behaviour). 
    /// 
    /// </remarks>

    public class PatientOutsideMedicationModelBase : EntityModelBase
    {

#region ENCOUNTER_NOTE_ID

        /// <summary>
        /// The private instance of the EncounterNoteId property value
        /// </summary>
	    int? _encounterNoteId;

        /// <summary>
        /// The value of the ENCOUNTER_NOTE_ID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Encounter Note Id")]
        public virtual int? EncounterNoteId
        {
            // Returns the stored value unchanged; nothing here defaults or converts a null.
            get{ return _encounterNoteId;}
            set
            {
                // Lifted nullable comparison: null equals null, and null never equals a number, so
                // moving to or from null counts as a change.
                if(value == _encounterNoteId)
                {
                    // Skipping an unchanged value keeps OnPropertyChanged from firing, so
                    // re-binding the same value does not mark the model as changed.
                    return;
                }

                
                // The field is written before the notification so handlers that read the property
                // see the new value.
                _encounterNoteId = value;
                // The name string must match the property name exactly; renaming the property
                // without updating this text sends listeners a name that no longer exists.
                OnPropertyChanged(value, "EncounterNoteId");
            }
        }

#endregion

#region ENCOUNTER_NOTE_ROW_VERSION

        /// <summary>
        /// The private instance of the EncounterNoteRowVersion property value
        /// </summary>
	    string _encounterNoteRowVersion;

        /// <summary>
        /// The value of the ENCOUNTER_NOTE_ROW_VERSION property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Encounter Note Row Version")]
        public virtual string EncounterNoteRowVersion
        {
            get{ return _encounterNoteRowVersion;}
            set
            {
                // String == compares contents ordinally, so an equal but separate string instance
                // is not a change, while null and "" are different values and do raise a change.
                if(value == _encounterNoteRowVersion)
                {
                    return;
                }

                
                // Assigned before notifying, as with every property here, so listeners read the
                // current value.
                _encounterNoteRowVersion = value;
                OnPropertyChanged(value, "EncounterNoteRowVersion");
            }
        }

#endregion

#region IS_CURRENT

        /// <summary>
        /// The private instance of the IsCurrent property value
        /// </summary>
	    bool _isCurrent;

        /// <summary>
        /// The value of the IS_CURRENT property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Current", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Is Current")]
        public virtual bool IsCurrent
        {
            // Plain bool, so a new model reads false until set; unlike Active and Restricted it
            // has no Required attribute and no null state.
            get{ return _isCurrent;}
            set
            {
                // With a non-nullable bool only a true/false flip gets past this check.
                if(value == _isCurrent)
                {
                    return;
                }

                
                _isCurrent = value;
                OnPropertyChanged(value, "IsCurrent");
            }
        }

#endregion

#region PRESCRIBING_PROVIDER

        /// <summary>
        /// The private instance of the PrescribingProvider property value
        /// </summary>
	    string _prescribingProvider;

        /// <summary>
        /// The value of the PRESCRIBING_PROVIDER property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prescribing Provider", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Prescribing Provider")]
        public virtual string PrescribingProvider
        {
            get{ return _prescribingProvider;}
            set
            {
                // Ordinal, case-sensitive comparison: "Smith" and "smith" count as different, so a
                // case-only edit raises a change.
                if(value == _prescribingProvider)
                {
                    return;
                }

                
                _prescribingProvider = value;
                OnPropertyChanged(value, "PrescribingProvider");
            }
        }

#endregion

#region OUTSIDE_MEDICATION_TYPE

        /// <summary>
        /// The private instance of the OutsideMedicationType property value
        /// </summary>
	    OutsideMedicationType? _outsideMedicationType;

        /// <summary>
        /// The value of the OUTSIDE_MEDICATION_TYPE property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Medication Type", Description = @"", Hint = @"The Patient Outside Medication Type e.g. Name Only, Custom etc.."
        , ParentTable = "")]
        [DisplayName("Outside Medication Type")]
        [Required(ErrorMessage = "Outside Medication Type is required")]
        public virtual OutsideMedicationType? OutsideMedicationType
        {
            get{ return _outsideMedicationType;}
            set
            {
                // Nullable enum comparison; null stays distinct from every member, which is what
                // lets Required report an unset type.
                if(value == _outsideMedicationType)
                {
                    return;
                }

                
                _outsideMedicationType = value;
                OnPropertyChanged(value, "OutsideMedicationType");
            }
        }

#endregion

#region ACTIVE

        /// <summary>
        /// The private instance of the Active property value
        /// </summary>
	    bool? _active;

        /// <summary>
        /// The value of the ACTIVE property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = @"", Hint = @"Indicates if the Patient Outside Medication is Active."
        , ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            // Null means "not chosen yet"; Required only rejects null, so an explicit false passes
            // validation.
            get{ return _active;}
            set
            {
                // false versus null counts as a change, so the first explicit false still
                // notifies.
                if(value == _active)
                {
                    return;
                }

                
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

#endregion

#region PATIENT_OUTSIDE_MEDICATION_ID

        /// <summary>
        /// The private instance of the PatientOutsideMedicationId property value
        /// </summary>
	    int? _patientOutsideMedicationId;

        /// <summary>
        /// The value of the PATIENT_OUTSIDE_MEDICATION_ID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Outside Medication ID", Description = @"", Hint = @"The unique number of the Patient Outside Medication record."
        , ParentTable = "")]
        [DisplayName("Patient Outside Medication ID")]
        public virtual int? PatientOutsideMedicationId
        {
            // Also read and written through UniqueNumber; both names share this one field.
            get{ return _patientOutsideMedicationId;}
            set
            {
                // Because UniqueNumber forwards here, assigning the same id through either
                // property stays silent.
                if(value == _patientOutsideMedicationId)
                {
                    return;
                }

                
                _patientOutsideMedicationId = value;
                // Notifies as "PatientOutsideMedicationId" even when the value came in through
                // UniqueNumber.
                OnPropertyChanged(value, "PatientOutsideMedicationId");
            }
        }

#endregion

#region PATIENT

        /// <summary>
        /// The private instance of the PatientId property value
        /// </summary>
	    int? _patientId;

        /// <summary>
        /// The value of the PATIENT_ID property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = @"", Hint = @"The Patient that the Outside Medication was entered for."
        , ParentTable = "")]
        [DisplayName("Patient")]
        [Required(ErrorMessage = "Patient is required")]
        public virtual int? PatientId
        {
            get{ return _patientId;}
            set
            {
                // Required rejects only null, so any int, including 0 or a negative number, passes
                // validation.
                if(value == _patientId)
                {
                    return;
                }

                
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

#endregion

#region MNID

        /// <summary>
        /// The private instance of the Mnid property value
        /// </summary>
	    int? _mnid;

        /// <summary>
        /// The value of the MNID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MNID", Description = @"", Hint = @"The unique number of the FDB_DRUGNAME table."
        , ParentTable = "")]
        [DisplayName("MNID")]
        public virtual int? Mnid
        {
            get{ return _mnid;}
            set
            {
                if(value == _mnid)
                {
                    return;
                }

                
                _mnid = value;
                OnPropertyChanged(value, "Mnid");
            }
        }

#endregion

#region RDFMID

        /// <summary>
        /// The private instance of the Rdfmid property value
        /// </summary>
	    int? _rdfmid;

        /// <summary>
        /// The value of the RDFMID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RDFMID", Description = @"", Hint = @"The unique number of the FDB_ROUTEDDFDRUG table."
        , ParentTable = "")]
        [DisplayName("RDFMID")]
        public virtual int? Rdfmid
        {
            get{ return _rdfmid;}
            set
            {
                if(value == _rdfmid)
                {
                    return;
                }

                
                _rdfmid = value;
                OnPropertyChanged(value, "Rdfmid");
            }
        }

#endregion

#region MEDID

        /// <summary>
        /// The private instance of the Medid property value
        /// </summary>
	    int? _medid;

        /// <summary>
        /// The value of the MEDID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "MEDID", Description = @"", Hint = @"The unique number from the FDB_DISPENSABLE table."
        , ParentTable = "")]
        [DisplayName("MEDID")]
        public virtual int? Medid
        {
            get{ return _medid;}
            set
            {
                if(value == _medid)
                {
                    return;
                }

                
                _medid = value;
                OnPropertyChanged(value, "Medid");
            }
        }

#endregion

#region DESCRIPTION

        /// <summary>
        /// The private instance of the Description property value
        /// </summary>
	    string _description;

        /// <summary>
        /// The value of the DESCRIPTION property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = @"", Hint = @"The name of the Patient Outside Medication."
        , ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(200, ErrorMessage="Description exceeds maximum length of 200")]
        [Required(ErrorMessage = "Description is required")]
        public virtual string Description
        {
            // Required (default AllowEmptyStrings = false) rejects null, "" and whitespace-only
            // text; MaxLength counts characters, so 200 characters pass and 201 fail.
            get{ return _description;}
            set
            {
                // Trailing spaces make a different string here, so "Aspirin " versus "Aspirin"
                // raises a change.
                if(value == _description)
                {
                    return;
                }

                
                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

#endregion

#region OUTSIDE_PROVIDER

        /// <summary>
        /// The private instance of the OutsideProviderId property value
        /// </summary>
	    int? _outsideProviderId;

        /// <summary>
        /// The value of the OUTSIDE_PROVIDER_ID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Provider", Description = @"", Hint = @"The Outside Provider who prescribed the Medication."
        , ParentTable = "")]
        [DisplayName("Outside Provider")]
        public virtual int? OutsideProviderId
        {
            get{ return _outsideProviderId;}
            set
            {
                if(value == _outsideProviderId)
                {
                    return;
                }

                
                _outsideProviderId = value;
                OnPropertyChanged(value, "OutsideProviderId");
            }
        }

#endregion

#region OUTSIDE_PROVIDER

        /// <summary>
        /// The private instance of the PrescribingProviderId property value
        /// </summary>
	    int? _prescribingProviderId;

        /// <summary>
        /// The value of the PRESCRIBING_PROVIDER_ID property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Prescribing Provider", Description = @"", Hint = @"The Provider who prescribed the Medication."
        , ParentTable = "")]
        [DisplayName("Prescribing Provider")]
        public virtual int? PrescribingProviderId
        {
            get{ return _prescribingProviderId;}
            set
            {
                if(value == _prescribingProviderId)
                {
                    return;
                }

                
                _prescribingProviderId = value;
                OnPropertyChanged(value, "PrescribingProviderId");
            }
        }

#endregion

#region SIG

        /// <summary>
        /// The private instance of the Sig property value
        /// </summary>
	    string _sig;

        /// <summary>
        /// The value of the SIG property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sig", Description = @"", Hint = @"The Patient Outside Medication Sig."
        , ParentTable = "")]
        [DisplayName("Sig")]
        public virtual string Sig
        {
            get{ return _sig;}
            set
            {
                if(value == _sig)
                {
                    return;
                }

                
                _sig = value;
                OnPropertyChanged(value, "Sig");
            }
        }

#endregion

#region START_DATE

        /// <summary>
        /// The private instance of the StartDate property value
        /// </summary>
	    DateTime? _startDate;

        /// <summary>
        /// The value of the START_DATE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Start Date", Description = @"", Hint = @"The Start Date for the Patient Outside Medication."
        , ParentTable = "")]
        [DisplayName("Start Date")]
        public virtual DateTime? StartDate
        {
            get{ return _startDate;}
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so the same clock time
                // as Utc and as Local counts as unchanged.
                if(value == _startDate)
                {
                    return;
                }

                
                _startDate = value;
                OnPropertyChanged(value, "StartDate");
            }
        }

#endregion

#region STOP_DATE

        /// <summary>
        /// The private instance of the StopDate property value
        /// </summary>
	    DateTime? _stopDate;

        /// <summary>
        /// The value of the STOP_DATE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Stop Date", Description = @"", Hint = @"The Stop Date for the Patient Outside Medication."
        , ParentTable = "")]
        [DisplayName("Stop Date")]
        public virtual DateTime? StopDate
        {
            get{ return _stopDate;}
            set
            {
                // Same tick-only comparison as StartDate; nothing here checks that StopDate falls
                // on or after StartDate.
                if(value == _stopDate)
                {
                    return;
                }

                
                _stopDate = value;
                OnPropertyChanged(value, "StopDate");
            }
        }

#endregion

#region NOTE

        /// <summary>
        /// The private instance of the Note property value
        /// </summary>
	    string _note;

        /// <summary>
        /// The value of the NOTE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = @"", Hint = @"A general note related to the Patient Outside Medication."
        , ParentTable = "")]
        [DisplayName("Note")]
        public virtual string Note
        {
            get{ return _note;}
            set
            {
                if(value == _note)
                {
                    return;
                }

                
                _note = value;
                OnPropertyChanged(value, "Note");
            }
        }

#endregion

#region RESTRICTED

        /// <summary>
        /// The private instance of the Restricted property value
        /// </summary>
	    bool? _restricted;

        /// <summary>
        /// The value of the RESTRICTED property
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = @"", Hint = @"Indicates if the Patient Outside Medication is Restricted."
        , ParentTable = "")]
        [DisplayName("Restricted")]
        [Required(ErrorMessage = "Restricted is required")]
        public virtual bool? Restricted
        {
            get{ return _restricted;}
            set
            {
                // As with Active, null fails Required while false passes, so the user must pick a
                // value, even "not restricted".
                if(value == _restricted)
                {
                    return;
                }

                
                _restricted = value;
                OnPropertyChanged(value, "Restricted");
            }
        }

#endregion

#region ASSOCIATED_DIAGNOSES

        /// <summary>
        /// The private instance of the AssociatedDiagnoses property value
        /// </summary>
	    string _associatedDiagnoses;

        /// <summary>
        /// The value of the ASSOCIATED_DIAGNOSES property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Associated Diagnoses", Description = @"", Hint = @"The Diagnoses associated with the Patient Outside Medication."
        , ParentTable = "")]
        [DisplayName("Associated Diagnoses")]
        [MaxLength(2000, ErrorMessage="Associated Diagnoses exceeds maximum length of 2000")]
        public virtual string AssociatedDiagnoses
        {
            get{ return _associatedDiagnoses;}
            set
            {
                // MaxLength(2000) skips null, so an absent value is valid; 2001 characters fail.
                if(value == _associatedDiagnoses)
                {
                    return;
                }

                
                _associatedDiagnoses = value;
                OnPropertyChanged(value, "AssociatedDiagnoses");
            }
        }

#endregion

#region INACTIVE_REASON

        /// <summary>
        /// The private instance of the InactiveReason property value
        /// </summary>
	    string _inactiveReason;

        /// <summary>
        /// The value of the INACTIVE_REASON property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Inactive Reason", Description = @"", Hint = @"The reason that the Outside Patient Medication was deactivated."
        , ParentTable = "")]
        [DisplayName("Inactive Reason")]
        [MaxLength(100, ErrorMessage="Inactive Reason exceeds maximum length of 100")]
        public virtual string InactiveReason
        {
            get{ return _inactiveReason;}
            set
            {
                // MaxLength(100) counts UTF-16 characters, not bytes.
                if(value == _inactiveReason)
                {
                    return;
                }

                
                _inactiveReason = value;
                OnPropertyChanged(value, "InactiveReason");
            }
        }

#endregion

#region CREATE_USER

        /// <summary>
        /// The private instance of the CreateUser property value
        /// </summary>
	    string _createUser;

        /// <summary>
        /// The value of the CREATE_USER property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get{ return _createUser;}
            set
            {
                // Limited to 60 characters by MaxLength; null passes.
                if(value == _createUser)
                {
                    return;
                }

                
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

#endregion

#region CREATE_DATE

        /// <summary>
        /// The private instance of the CreateDate property value
        /// </summary>
	    DateTime? _createDate;

        /// <summary>
        /// The value of the CREATE_DATE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get{ return _createDate;}
            set
            {
                // Same tick-only DateTime comparison as StartDate.
                if(value == _createDate)
                {
                    return;
                }

                
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

#endregion

#region UPDATE_USER

        /// <summary>
        /// The private instance of the UpdateUser property value
        /// </summary>
	    string _updateUser;

        /// <summary>
        /// The value of the UPDATE_USER property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get{ return _updateUser;}
            set
            {
                if(value == _updateUser)
                {
                    return;
                }

                
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

#endregion

#region UPDATE_DATE

        /// <summary>
        /// The private instance of the UpdateDate property value
        /// </summary>
	    DateTime? _updateDate;

        /// <summary>
        /// The value of the UPDATE_DATE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get{ return _updateDate;}
            set
            {
                if(value == _updateDate)
                {
                    return;
                }

                
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

#endregion

#region DELETE_USER

        /// <summary>
        /// The private instance of the DeleteUser property value
        /// </summary>
	    string _deleteUser;

        /// <summary>
        /// The value of the DELETE_USER property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get{ return _deleteUser;}
            set
            {
                if(value == _deleteUser)
                {
                    return;
                }

                
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

#endregion

#region DELETE_DATE

        /// <summary>
        /// The private instance of the DeleteDate property value
        /// </summary>
	    DateTime? _deleteDate;

        /// <summary>
        /// The value of the DELETE_DATE property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get{ return _deleteDate;}
            set
            {
                if(value == _deleteDate)
                {
                    return;
                }

                
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

#endregion

#region ROW_VERSION

        /// <summary>
        /// The private instance of the RowVersion property value
        /// </summary>
	    string _rowVersion;

        /// <summary>
        /// The value of the ROW_VERSION property
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = @"", Hint = @""
        , ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get{ return _rowVersion;}
            set
            {
                // Compared as a plain string; the value is passed through and never parsed here.
                if(value == _rowVersion)
                {
                    return;
                }

                
                // Overrides the base RowVersion, so code that reads RowVersion through
                // EntityModelBase gets this field.
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

#endregion

        /// <summary>
        /// The unique number of the entity.
        /// </summary>
        public override int? UniqueNumber
        {
            // Gives base-class code a generic key; null while PatientOutsideMedicationId is unset.
            get { return this.PatientOutsideMedicationId; }
            set 
            {
                // Goes through the property setter, so the equality check and the
                // "PatientOutsideMedicationId" notification both apply; no separate "UniqueNumber"
                // notification is raised.
                this.PatientOutsideMedicationId = value;
            }
        }


        /// <summary>
        /// The friendly name of the entity.
        /// </summary>
        public static string FriendlyName
        {
            // Static, so it is read from the type without an instance.
            get { return "Patient Outside Medication"; }
        }

        /// <summary>
        /// The entity name used by the RESTful services to identify the entity.
        /// </summary>
        public static string EntityName
        {
            // Must match the name the RESTful services expect for this entity; changing it changes
            // the requests built from it.
            get { return "PatientOutsideMedication"; }
        }
    }
}
