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
    /// KitTemplateSearchArgsModel class. This class should not be directly referenced except
    /// in the unit tests.
    ///</summary>
    public class KitTemplateSearchArgsModelBase : ModelBase
    {
        
        /// <summary>
        /// Gets or sets the Active. 
        /// </summary>
        private bool _active;
        /// <summary>
        /// Gets or sets the Page. 
        /// </summary>
        private System.Nullable<int> _page;
        /// <summary>
        /// Gets or sets the Page Size. 
        /// </summary>
        private System.Nullable<int> _pageSize;
        /// <summary>
        /// Gets or sets the value of the <see cref="Active"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="", ParentTable="")]
        [DisplayName("Active")]
        public virtual bool Active {
            // A non-nullable bool, so a new instance already holds false and cannot express
            // "either state".
            get { return _active; }
            set
            {
                // Since the default is false, explicitly setting false on a fresh instance returns
                // early and no notification fires. Only true, or a later return to false,
                // notifies.
                if ((value == _active))
                {
                    return;
                }
                _active = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Gets or sets the value of the <see cref="Page"/> property. 
        /// </summary>
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page", Description="", Hint="", ParentTable="")]
        [DisplayName("Page")]
        public virtual System.Nullable<int> Page {
            // Nullable and unvalidated: null, 0 and negative values are kept as given.
            get { return _page; }
            set
            {
                // Setting the same page again raises nothing.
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
            // Accepts any value including null or 0.
            get { return _pageSize; }
            set
            {
                // Equal values return early, so only a changed page size notifies.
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
