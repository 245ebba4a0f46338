/*
 * Holds a monograph link and its title as two string properties whose setters store the new value
 * and then call the inherited OnPropertyChanged with that value and the property name, but only
 * when the value differs from the stored one.
 */
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class DrugMonographModelBase : ModelBase 
    {
        private string _url;
        private string _title;
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Url", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Url")]
        public virtual string Url
        {
            get
            {
                return _url;
            }
            set
            {
                // Strings compare by content, so setting the same text again raises nothing, while
                // null and an empty string count as different values and do notify.
                if (value == _url) { return; }
                _url = value;
                OnPropertyChanged(value, nameof(Url));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Title", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Title")]
        public virtual string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (value == _title) { return; }
                _title = value;
                OnPropertyChanged(value, nameof(Title));
            }
        }          
    }
}
