/*
 * Carries the inputs of an outside-pharmacy drug search: text, an FDBDrugType and a flag for
 * including devices. Each setter returns early on an equal value; otherwise it stores the value
 * before calling the inherited OnPropertyChanged, so a handler reading the property gets the new
 * one.
 */
using System;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class OutsidePharmacySearchArgsModelBase : ModelBase 
    {
        private string _searchText;
        /// <summary>
        /// This property is named DrugType, while DrugSearchArgsModelBase uses Type for the same
        /// enum, so code moving values between the two must map the names by hand.
        /// </summary>
        private FDBDrugType _drugType;
        private bool _includeDevices;
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Search Text", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Search Text")]
        public virtual string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                if (value == _searchText) { return; }
                _searchText = value;
                OnPropertyChanged(value, nameof(SearchText));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Drug Type", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Drug Type")]
        public virtual FDBDrugType DrugType
        {
            get
            {
                return _drugType;
            }
            set
            {
                if (value == _drugType) { return; }
                _drugType = value;
                OnPropertyChanged(value, nameof(DrugType));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Include Devices", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Include Devices")]
        public virtual bool IncludeDevices
        {
            get
            {
                return _includeDevices;
            }
            set
            {
                // A new instance holds false, so setting false first is skipped and only a switch
                // to true notifies.
                if (value == _includeDevices) { return; }
                _includeDevices = value;
                OnPropertyChanged(value, nameof(IncludeDevices));
            }
        }          
    }
}
