/*
 * Holds the two keys of a monograph request, a nullable Medid and a string Pmid. Each setter skips
 * equal values; otherwise it stores the value and then reports the change through
 * OnPropertyChanged.
 */
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class MonographRequestModelBase : ModelBase 
    {
        /// <summary>
        /// Both keys start null, and nothing here requires either of them to be set before the
        /// request is used.
        /// </summary>
        private int? _medid;
        private string _pmid;
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Medid", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Medid")]
        public virtual int? Medid
        {
            get
            {
                return _medid;
            }
            set
            {
                if (value == _medid) { return; }
                _medid = value;
                OnPropertyChanged(value, nameof(Medid));
            }
        }

        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Pmid", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Pmid")]
        public virtual string Pmid
        {
            get
            {
                return _pmid;
            }
            set
            {
                if (value == _pmid) { return; }
                _pmid = value;
                OnPropertyChanged(value, nameof(Pmid));
            }
        }          
    }
}
