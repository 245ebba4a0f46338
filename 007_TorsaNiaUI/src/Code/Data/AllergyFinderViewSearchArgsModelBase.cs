/*
 * Holds the filter and paging values for an allergy search: an optional allergy type, a
 * description of up to 30 characters, and a nullable page and page size. Each property keeps its
 * value in a private field. Its setter calls OnPropertyChanged with the value and the property
 * name as a string literal, but only when the new value differs from the stored one. Any of the
 * four properties may stay null.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class AllergyFinderViewSearchArgsModelBase: ModelBase
    {
        private AllergyType? _type;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Allergy Type")]
        [DisplayName("Allergy Type")]
        public virtual AllergyType? Type
        { 
            get => _type; 
            set
            {
                // Equality on the nullable enum is lifted, so null == null is true. Assigning null
                // to a Type that is already null returns here with no notification, while null
                // against any enum member counts as a change.
                if (value == _type) return;
                _type = value;
                OnPropertyChanged(value, "Type");
            }
        }

        private string _description;
        [PropertyDescription(ParentTable = "",MaxLength = 30,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Description")]
        [DisplayName("Description")]
        [MaxLength(30,ErrorMessage = "Description exceeds maximum length of 30")]
        public virtual string Description
        { 
            get => _description; 
            set
            {
                if (value == _description) return;
                _description = value;
                OnPropertyChanged(value, "Description");
            }
        }

        private int? _page;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Page")]
        [DisplayName("Page")]
        public virtual int? Page
        { 
            get => _page; 
            set
            {
                if (value == _page) return;
                _page = value;
                OnPropertyChanged(value, "Page");
            }
        }

        private int? _pageSize;
        [PropertyDescription(ParentTable = "",MaxLength = 0,Required = false,Scale = 0,Description = "",Hint = "",LogicalFieldType = LogicalFieldType.None,Label = "Page Size")]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        { 
            get => _pageSize; 
            set
            {
                if (value == _pageSize) return;
                _pageSize = value;
                OnPropertyChanged(value, "PageSize");
            }
        }
    }
}
