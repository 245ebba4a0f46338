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
    /// KitTemplateItemFinderViewSearchArgsModel class. This class should not be directly referenced except
    /// in the unit tests.
    ///</summary>
    public class KitTemplateItemFinderViewSearchArgsModelBase : ModelBase
    {
        
        /// <summary>
        /// Gets or sets the Kit Template Item Id. 
        /// </summary>
        private System.Nullable<int> _kitTemplateItemId;
        /// <summary>
        /// Gets or sets the Kit Template Id. 
        /// </summary>
        private System.Nullable<int> _kitTemplateId;
        /// <summary>
        /// Gets or sets the Page. 
        /// </summary>
        private System.Nullable<int> _page;
        /// <summary>
        /// Gets or sets the Page Size. 
        /// </summary>
        private System.Nullable<int> _pageSize;
        /// <summary>
        /// Gets or sets the value of the <see cref="KitTemplateItemId"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Kit Template Item Id", Description="", Hint="", ParentTable="")]
        [DisplayName("Kit Template Item Id")]
        public virtual System.Nullable<int> KitTemplateItemId {
            // Every search argument here is nullable and carries no validation attributes, so any
            // combination, including all null, passes validation.
            get { return _kitTemplateItemId; }
            set
            {
                // Re-applying the same filter value returns early, so nothing listening for
                // property changes sees a repeated search.
                if ((value == _kitTemplateItemId))
                {
                    return;
                }
                _kitTemplateItemId = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="KitTemplateId"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Kit Template Id", Description="", Hint="", ParentTable="")]
        [DisplayName("Kit Template Id")]
        public virtual System.Nullable<int> KitTemplateId {
            // null and 0 are different values. Switching between them counts as a change and
            // notifies.
            get { return _kitTemplateId; }
            set
            {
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
            // No lower bound is enforced, so 0 or negative page numbers are stored as given.
            get { return _page; }
            set
            {
                // Setting the same page twice notifies only once.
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
            // No attribute restricts this value. A null or 0 page size is accepted unchanged.
            get { return _pageSize; }
            set
            {
                // Guarded like the other setters, so only a real change reaches OnPropertyChanged.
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
