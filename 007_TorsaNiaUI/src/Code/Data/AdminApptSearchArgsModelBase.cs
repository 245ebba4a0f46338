using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Telerik.Blazor;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Code.Data
{
   /// <summary>
   /// Paging arguments for an appointment search. Both values are nullable and nothing checks their
   /// range here, so any zero or negative value is passed through unchanged.
   /// </summary>
   public class AdminApptSearchArgsModelBase : ModelBase
   {

        
       #region Page

       private int? _page;

       /// <summary>
       /// Represents the Page property.
       /// </summary>
       [PropertyDescription(Required = false,
                    MaxLength = 0,
                    Scale = 0,
                    LogicalFieldType = LogicalFieldType.None,
                    Label = "Page",
                    Description = "",
                    Hint = "",
                    ParentTable = "")]
       [DisplayName(@"Page")]
       public virtual int? Page
       {
            get { return _page; }
            set
            {
               // Setting the current page again raises no notification, so listeners only react to
               // real page changes.
               if (value == _page)
                    return;

               _page = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

      #endregion

        
       #region PageSize

       private int? _pageSize;

       /// <summary>
       /// Represents the PageSize property.
       /// </summary>
       [PropertyDescription(Required = false,
                    MaxLength = 0,
                    Scale = 0,
                    LogicalFieldType = LogicalFieldType.None,
                    Label = "Page Size",
                    Description = "",
                    Hint = "",
                    ParentTable = "")]
       [DisplayName(@"Page Size")]
       public virtual int? PageSize
       {
            get { return _pageSize; }
            set
            {
               // A null size is stored as-is. Any fallback to a default size must be applied by
               // whoever reads this model.
               if (value == _pageSize)
                    return;

               _pageSize = value;

               //!!Important -- If you need to do additional "business logic" that must take place
               //when a property is set, it should be performed here before the OnPropertyChanged
               //method is called.
               
               OnPropertyChanged(value);
            }
        }

      #endregion


   }
}
