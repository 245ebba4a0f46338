/*
 * Holds one pairing of a division with a reason for appointment: the two ids, the division's
 * display name and a self check-in flag. Each property's setter returns early when the new value
 * equals the stored one. Otherwise it stores the value and reports it through the inherited
 * OnPropertyChanged under the property's own name, so only real changes are reported. No setter
 * reads or changes another property, so the properties can be set in any order.
 */
namespace TorsaNia.UI.Code.Data
{
    public class DivisionReasonForApptModelBase : ModelBase
    {
        /// <summary>
        /// Nullable, so null is a legal unset value. The lifted == in the setter treats null
        /// against null as equal, so clearing an already empty id raises no notification.
        /// </summary>
        private System.Nullable<int> _divisionReasonForApptId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="DivisionReasonForApptId", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("DivisionReasonForApptId")]
        public virtual System.Nullable<int> DivisionReasonForApptId
        {
            get
            {
                return _divisionReasonForApptId;
            }
            set
            {
                if (value == _divisionReasonForApptId)
                    return;
                
                _divisionReasonForApptId = value;
                OnPropertyChanged(value, "DivisionReasonForApptId");
            }
        }
        
        private System.Nullable<int> _reasonForApptId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="ReasonForApptId", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("ReasonForApptId")]
        public virtual System.Nullable<int> ReasonForApptId
        {
            get
            {
                return _reasonForApptId;
            }
            set
            {
                if (value == _reasonForApptId)
                    return;
                
                _reasonForApptId = value;
                OnPropertyChanged(value, "ReasonForApptId");
            }
        }
        
        /// <summary>
        /// Unlike the two ids above, this is a plain int that starts at 0. Assigning 0 to a new
        /// instance is seen as no change and is not reported.
        /// </summary>
        private int _divisionId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="DivisionId", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("DivisionId")]
        public virtual int DivisionId
        {
            get
            {
                return _divisionId;
            }
            set
            {
                if (value == _divisionId)
                    return;
                
                _divisionId = value;
                OnPropertyChanged(value, "DivisionId");
            }
        }
        
        private string _divisionName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Division Name", Description = "", Hint = "The name of the division.", ParentTable="")]
        [System.ComponentModel.DisplayName("Division Name")]
        public virtual string DivisionName
        {
            get
            {
                return _divisionName;
            }
            set
            {
                // String == compares text, not reference. A different string object with the same
                // characters, such as a fresh copy of "North", is skipped. Null and empty differ,
                // so going from null to "" is reported.
                if (value == _divisionName)
                    return;
                
                _divisionName = value;
                OnPropertyChanged(value, "DivisionName");
            }
        }
        
        /// <summary>
        /// Defaults to false, so on a new instance only setting true is reported.
        /// </summary>
        private bool _showInSelfCheckIn;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Self Check-In", Description = "", Hint = "Show in Self Check-In system.", ParentTable="")]
        [System.ComponentModel.DisplayName("Self Check-In")]
        public virtual bool ShowInSelfCheckIn
        {
            get
            {
                return _showInSelfCheckIn;
            }
            set
            {
                if (value == _showInSelfCheckIn)
                    return;
                
                _showInSelfCheckIn = value;
                OnPropertyChanged(value, "ShowInSelfCheckIn");
            }
        }
    }
}
