/*
 * Describes one entry in a report listing that may be a folder or a report, as a bindable model on
 * ModelBase. Scalar properties share the guarded setter pattern, storing the value and calling
 * OnPropertyChanged with it only when it differs from the current one. Items holds a list of
 * ReportViewModel entries beneath this one, and IsPublished and PublishContext record publication
 * state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Report;

namespace TorsaNia.UI.Code.Data;

/// <summary>
/// No constructor: Id and PublishContext start null, IsFolder and IsPublished start false, and the
/// strings start null.
/// </summary>
public class ReportViewModelBase : ModelBase
    {
        private int? _id;
        private string _name;
        private bool _isFolder;
        private bool _isPublished;
        private ReportPublishContext? _publishContext;
        private string _description;

        /// <summary>
        /// Whether the number belongs to a folder or a report is not held in Id; IsFolder carries
        /// that separately.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Folder or Report Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Folder or Report Id")]
        public virtual int? Id
        {
            get { return _id; }
            set
            {
                if (value == _id) return;
                _id = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Name")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                if (value == _name) return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Folder", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Is Folder")]
        public virtual bool IsFolder
        {
            get { return _isFolder; }
            set
            {
                if (value == _isFolder) return;
                _isFolder = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Is Published", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Is Published")]
        public virtual bool IsPublished
        {
            get { return _isPublished; }
            set
            {
                if (value == _isPublished) return;
                _isPublished = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Publish Context", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Publish Context")]
        public virtual ReportPublishContext? PublishContext
        {
            get { return _publishContext; }
            set
            {
                // Null compares equal to null, so clearing an already cleared context raises
                // nothing; IsPublished is a separate flag that this setter leaves unchanged.
                if (value == _publishContext) return;
                _publishContext = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Description")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                if (value == _description) return;
                _description = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Auto-property: changing the list's contents or replacing the list raises no
        /// notification. It starts empty, so an entry has zero items rather than null unless a
        /// caller assigns null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Items", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Items")]
        public virtual List<ReportViewModel> Items { get; set; } = new List<ReportViewModel>();

    }
