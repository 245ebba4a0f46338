#pragma warning disable CS8612, CS8618, CS8629
namespace TorsaNia.UI.Code.Data
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Blazored.LocalStorage;
    using DevExpress.Blazor;
    using Microsoft.AspNetCore.Components;

    /// <summary>
    /// Holds one encounter-related health record as nine independent nullable properties: four ids,
    /// two dates and three strings. No property reads or updates another, so setting them in any
    /// order gives the same state.
    /// </summary>
    public class EncounterPatientHealthViewModelBase : ModelBase
    {

        #nullable enable
        /// <summary>
        /// Every field starts as null, so a new instance reports null for each property until a
        /// setter runs.
        /// </summary>
        private Nullable<int> _encounterPatientHealthId;
        private Nullable<int> _healthResourceId;
        private Nullable<int> _divisionId;
        private Nullable<int> _encounterId;
        private Nullable<System.DateTime> _createDate;
        private string? _name;
        private string? _description;
        private Nullable<System.DateTime> _encounterDate;
        private string? _whoProvidedDisplayName;

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="EncounterPatientHealthId", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("EncounterPatientHealthId")]
        public virtual Nullable<int> EncounterPatientHealthId
        {
          get {
            return _encounterPatientHealthId;
          }
          set {
            // The lifted comparison of Nullable<int> treats two nulls as equal and null against
            // any number as unequal. Setting null when the field is already null raises nothing,
            // while setting 5 over null stores the 5 and notifies.
            if ( value == _encounterPatientHealthId )
            {
              return;
            }
            // The field is assigned before the notification call, so any handler that reads the
            // property back during OnPropertyChanged already sees the new value.
            _encounterPatientHealthId = value;
            // The name passed here is the property's own identifier and not its DisplayName label,
            // so listeners that filter by name must match this exact string.
            OnPropertyChanged(value, "EncounterPatientHealthId");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="HealthResourceId", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("HealthResourceId")]
        public virtual Nullable<int> HealthResourceId
        {
          get {
            return _healthResourceId;
          }
          set {
            if ( value == _healthResourceId )
            {
              return;
            }
            _healthResourceId = value;
            OnPropertyChanged(value, "HealthResourceId");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="DivisionId", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("DivisionId")]
        public virtual Nullable<int> DivisionId
        {
          get {
            return _divisionId;
          }
          set {
            if ( value == _divisionId )
            {
              return;
            }
            _divisionId = value;
            OnPropertyChanged(value, "DivisionId");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="EncounterId", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("EncounterId")]
        public virtual Nullable<int> EncounterId
        {
          get {
            return _encounterId;
          }
          set {
            if ( value == _encounterId )
            {
              return;
            }
            _encounterId = value;
            OnPropertyChanged(value, "EncounterId");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="CreateDate", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("CreateDate")]
        public virtual Nullable<System.DateTime> CreateDate
        {
          get {
            return _createDate;
          }
          set {
            // DateTime equality compares ticks only and ignores Kind. A UTC value and a local
            // value with the same ticks therefore count as equal, and the assignment and the
            // notification are both skipped.
            if ( value == _createDate )
            {
              return;
            }
            _createDate = value;
            OnPropertyChanged(value, "CreateDate");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Name")]
        public virtual string? Name
        {
          get {
            return _name;
          }
          set {
            // String == compares contents, so assigning an equal string from another instance
            // changes nothing and raises no event. An empty string and null count as different, so
            // moving between them does notify.
            if ( value == _name )
            {
              return;
            }
            _name = value;
            OnPropertyChanged(value, "Name");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Description", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Description")]
        public virtual string? Description
        {
          get {
            return _description;
          }
          set {
            if ( value == _description )
            {
              return;
            }
            _description = value;
            OnPropertyChanged(value, "Description");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="EncounterDate", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("EncounterDate")]
        public virtual Nullable<System.DateTime> EncounterDate
        {
          get {
            return _encounterDate;
          }
          set {
            if ( value == _encounterDate )
            {
              return;
            }
            _encounterDate = value;
            OnPropertyChanged(value, "EncounterDate");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="WhoProvidedDisplayName", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("WhoProvidedDisplayName")]
        public virtual string? WhoProvidedDisplayName
        {
          get {
            return _whoProvidedDisplayName;
          }
          set {
            if ( value == _whoProvidedDisplayName )
            {
              return;
            }
            _whoProvidedDisplayName = value;
            OnPropertyChanged(value, "WhoProvidedDisplayName");
          }
        }

        #nullable disable
    }

    /// <summary>
    /// Describes a health resource with an id, a name, a description, a file name, an active flag
    /// and a row-version string. It follows the same compare, store and notify setter pattern as
    /// the encounter class, and the two classes share no state.
    /// </summary>
    public class HealthResourceViewModelBase : ModelBase
    {

        #nullable enable
        private Nullable<int> _healthResourceId;
        private string? _name;
        private string? _description;
        private string? _fileName;
        private Nullable<bool> _active;
        /// <summary>
        /// The row version is held as a plain string, so the setter detects a change only when the
        /// text differs.
        /// </summary>
        private string? _rowVersion;

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="HealthResourceId", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("HealthResourceId")]
        public virtual Nullable<int> HealthResourceId
        {
          get {
            return _healthResourceId;
          }
          set {
            if ( value == _healthResourceId )
            {
              return;
            }
            _healthResourceId = value;
            OnPropertyChanged(value, "HealthResourceId");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Name")]
        public virtual string? Name
        {
          get {
            return _name;
          }
          set {
            if ( value == _name )
            {
              return;
            }
            _name = value;
            OnPropertyChanged(value, "Name");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Description", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Description")]
        public virtual string? Description
        {
          get {
            return _description;
          }
          set {
            if ( value == _description )
            {
              return;
            }
            _description = value;
            OnPropertyChanged(value, "Description");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="FileName", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("FileName")]
        public virtual string? FileName
        {
          get {
            return _fileName;
          }
          set {
            if ( value == _fileName )
            {
              return;
            }
            _fileName = value;
            OnPropertyChanged(value, "FileName");
          }
        }

        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Active")]
        public virtual Nullable<bool> Active
        {
          get {
            return _active;
          }
          set {
            // Active has three states: null, true and false. Moving from null to false counts as a
            // change and notifies, because the lifted == does not treat null as false.
            if ( value == _active )
            {
              return;
            }
            _active = value;
            OnPropertyChanged(value, "Active");
          }
        }

        /// <summary>
        /// The label and display name contain a space ("Row Version"), but the notification below
        /// still sends the identifier "RowVersion". UI captions and change-event names therefore
        /// differ for this one property.
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Row Version", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Row Version")]
        public virtual string? RowVersion
        {
          get {
            return _rowVersion;
          }
          set {
            if ( value == _rowVersion )
            {
              return;
            }
            _rowVersion = value;
            // Like the other setters here, this one performs no validation against the Required or
            // MaxLength settings above; it only stores the value and notifies.
            OnPropertyChanged(value, "RowVersion");
          }
        }

        #nullable disable
    }
}
#pragma warning restore CS8612, CS8618, CS8629
