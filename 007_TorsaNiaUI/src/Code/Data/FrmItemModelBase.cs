/*
 * Describes one node of a tree of form items: an integer id, a name, a folder flag and a list of
 * child items of the FrmItemModel type from the Forms namespace, which lets folders nest. The
 * three scalar properties share the same change-checked setter pattern feeding OnPropertyChanged.
 * The child list is a plain auto-property.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Class that represents the base for data object  
    /// </summary>    
    public class FrmItemModelBase : ModelBase
    {
        #region Properties

        /// <summary>
        /// Non-nullable, so a new instance starts at 0, and setting 0 again raises no notification.
        /// </summary>
        private int _id;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Id")]
        public virtual int Id
        {
            get
            {
                return _id;
            }
            set
            {
                if(value == _id)
                    return;
                _id = value;
                OnPropertyChanged(value);
            }
        }

        private string _name;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Name")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if(value == _name)
                    return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Defaults to false; only a change from false to true or back triggers OnPropertyChanged.
        /// </summary>
        private bool _isFolder;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Folder", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Is Folder")]
        public virtual bool IsFolder
        {
            get
            {
                return _isFolder;
            }
            set
            {
                if(value == _isFolder)
                    return;
                _isFolder = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Initialised to an empty list so callers can add children without a null check. Replacing
        /// the list or adding to it goes through no setter logic and raises no OnPropertyChanged.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Items", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Items")]
        public virtual List<TorsaNia.UI.Code.Data.Forms.FrmItemModel> Items { get; set; } = new List<TorsaNia.UI.Code.Data.Forms.FrmItemModel>();

        #endregion

    }

}
