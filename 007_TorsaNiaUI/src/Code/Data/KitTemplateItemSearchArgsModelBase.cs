using System;
using System.ComponentModel;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Text.Json.Serialization;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data {
    ///<summary>
    /// Provides properties and methods that will be implemented by the T4 generated 
    /// KitTemplateItemSearchArgsModel class. This class should not be directly referenced except
    /// in the unit tests.
    ///</summary>
    public class KitTemplateItemSearchArgsModelBase : ModelBase
    {
        
        /// <summary>
        /// Gets or sets the KitTemplateId. 
        /// </summary>
        private int _kitTemplateId;
        /// <summary>
        /// Gets or sets the Page. 
        /// </summary>
        private System.Nullable<int> _page;
        /// <summary>
        /// Gets or sets the Page Size. 
        /// </summary>
        private System.Nullable<int> _pageSize;
        /// <summary>
        /// Gets or sets the value of the <see cref="KitTemplateId"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="KitTemplateId", Description="", Hint="", ParentTable="")]
        [DisplayName("KitTemplateId")]
        public virtual int KitTemplateId {
            // This is a plain int, so an unset value reads as 0 and there is no null to mean "no
            // kit template".
            get { return _kitTemplateId; }
            set
            {
                // Because the field starts at 0, assigning 0 to a new instance returns here and
                // raises no notification.
                if ((value == _kitTemplateId))
                {
                    return;
                }
                _kitTemplateId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Page"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page", Description="", Hint="", ParentTable="")]
        [DisplayName("Page")]
        public virtual System.Nullable<int> Page {
            // Nullable, unlike KitTemplateId. Null, 0 and negative pages are all stored as given.
            get { return _page; }
            set
            {
                // Repeating the current page is ignored.
                if ((value == _page))
                {
                    return;
                }
                _page = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="PageSize"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page Size", Description="", Hint="", ParentTable="")]
        [DisplayName("Page Size")]
        public virtual System.Nullable<int> PageSize {
            // No attribute limits the size, and null is accepted.
            get { return _pageSize; }
            set
            {
                // Only a different page size reaches OnPropertyChanged.
                if ((value == _pageSize))
                {
                    return;
                }
                _pageSize = value;
                OnPropertyChanged(value);
            }
        }
    }
}
