/*
 * Holds two paging values, Page and PageSize, both nullable so either can stay unset. Each setter
 * skips an equal value; otherwise it stores the value and passes it with the property name to
 * OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.Shared;

namespace TorsaNia.UI.Code.Data
{
    public class DravivelUserPatientSearchArgsModelBase : ModelBase
    {
        #region Fields



        /// <summary>
        /// No range is enforced, so zero or negative numbers are stored as given.
        /// </summary>
        private int? _page;
        private int? _pageSize;


        #endregion


        #region Properties



        #region Page

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Page",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Page")]
        public virtual int? Page
        {
            get { return _page; }
            set
            {
                // null to null returns early; with 2 stored, setting null stores null and
                // notifies.
                if (value == _page) return;
                _page = value;
                OnPropertyChanged(value, "Page");
            }
        }

        #endregion


        #region PageSize

        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
            Label = "Page Size",
            Description = "",
            Hint = "",
            ParentTable = ""
            )]
        [DisplayName("Page Size")]
        public virtual int? PageSize
        {
            get { return _pageSize; }
            set
            {
                if (value == _pageSize) return;
                _pageSize = value;
                OnPropertyChanged(value, "PageSize");
            }
        }

        #endregion





        #endregion

    }
}
