/*
 * Holds the editable fields of one registration record: a nullable registration id, two identifier
 * strings, an address and a service-level flag. Every property follows one pattern. The getter
 * returns a private backing field, and the setter compares the incoming value with that field. If
 * they are equal it returns at once; otherwise it stores the value and then calls the inherited
 * OnPropertyChanged with it. Labels come from the PropertyDescription and DisplayName attributes,
 * and no property here is marked required.
 */
using System;
using System.ComponentModel;



using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace TorsaNia.UI.Code.Data
{
public  class DradaRaRegistrationViewModelBase : ModelBase
{
        /// <summary>
        /// The id is nullable, so a new record starts with null. The lifted == treats null and null
        /// as equal. Example: the field is null and 5 is assigned, so 5 is stored and reported.
        /// Assigning 5 again returns at the equality check and makes no call.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dradara Registration Id", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Dradara Registration Id")]
        public virtual  System.Nullable<int> DradaraRegistrationId 
        {
            get { return _dradaraRegistrationId; }
            set
            { 
            if(value == _dradaraRegistrationId)
                return;
            _dradaraRegistrationId = value;
            OnPropertyChanged(value); 
            }
        }
        private System.Nullable<int> _dradaraRegistrationId;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Spi Number", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Spi Number")]
        public virtual  string Spi 
        {
            get { return _spi; }
            set
            { 
            // String == compares contents, not references, so assigning an equal string from
            // another source makes no change call. Null and "" are not equal, so switching between
            // them counts as a change.
            if(value == _spi)
                return;
            _spi = value;
            OnPropertyChanged(value); 
            }
        }
        private string _spi;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "DEA Number", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("DEA Number")]
        public virtual  string Dea 
        {
            get { return _dea; }
            set
            { 
            if(value == _dea)
                return;
            _dea = value;
            OnPropertyChanged(value); 
            }
        }
        private string _dea;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Address 1", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Address 1")]
        public virtual  string Address 
        {
            get { return _address; }
            set
            { 
            if(value == _address)
                return;
            _address = value;
            OnPropertyChanged(value); 
            }
        }
        private string _address;
    
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Has Service Levels", Description = "", Hint = "", ParentTable = "" )]
        [System.ComponentModel.DisplayName("Has Service Levels")]
        public virtual  bool HasAnyServiceLevel 
        {
            get { return _hasAnyServiceLevel; }
            set
            { 
            // The field defaults to false, so assigning false on a new instance returns here
            // without storing anything or calling OnPropertyChanged.
            if(value == _hasAnyServiceLevel)
                return;
            _hasAnyServiceLevel = value;
            OnPropertyChanged(value); 
            }
        }
        private bool _hasAnyServiceLevel;
}
}
