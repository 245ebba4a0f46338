/*
 * Holds one display entry of a problem list. Its fields cover medication details, problem source,
 * activity, the linked encounter, discontinued and filled flags, folder type, description, tooltip
 * and a children flag. Every property uses the same setter: if the new value equals the stored
 * one, it returns early; otherwise it stores the field and calls OnPropertyChanged with the new
 * value and the property name. The class derives from ModelBase rather than EntityModelBase and
 * declares no RowVersion or UniqueNumber. Every PropertyDescription says Required=false and no
 * DataAnnotations rules are attached, so no field here is marked required or length-limited.
 */
using System;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// All members are virtual, so a derived model can override any single property while keeping
    /// the others.
    /// </summary>
    public class ProblemListItemModelBase : ModelBase
    {
        private int? _id;
        /// <summary>
        /// Id is nullable, and a null value equals a null field, so setting null on a new instance
        /// raises no notification.
        /// </summary>
        [PropertyDescription(Label="Id", Description="Primary Key of the associated item", Required=false)]
        [System.ComponentModel.DisplayName("Id")]
        public virtual int? Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (value == _id)
                {
                    return;
                }
                _id = value;

                OnPropertyChanged(value, "Id");
            }
        }

        /// <summary>
        /// The property has the same name as its enum type; C# resolves that clash, so inside this
        /// class MedicationEntityType can mean either the property or the type depending on
        /// context.
        /// </summary>
        private MedicationEntityType? _medicationEntityType;
        [PropertyDescription(Label="Med Entity Type", Description="Model Type of the associated item if it's a medication", Required=false)]
        [System.ComponentModel.DisplayName("Med Entity Type")]
        public virtual MedicationEntityType? MedicationEntityType
        {
            get
            {
                return _medicationEntityType;
            }
            set
            {
                // Nullable enum comparison: null against a value counts as a change, while two
                // equal enum values, or two nulls, are skipped.
                if (value == _medicationEntityType)
                {
                    return;
                }
                _medicationEntityType = value;

                OnPropertyChanged(value, "MedicationEntityType");
            }
        }

        private MedicationType? _medicationType;
        [PropertyDescription(Label="Med Type", Description="Med Type of the item if it's a medication", Required=false)]
        [System.ComponentModel.DisplayName("Med Type")]
        public virtual MedicationType? MedicationType
        {
            get
            {
                return _medicationType;
            }
            set
            {
                if (value == _medicationType)
                {
                    return;
                }
                _medicationType = value;

                OnPropertyChanged(value, "MedicationType");
            }
        }

        /// <summary>
        /// ProblemSource and the two medication enum properties are independent nullable fields; no
        /// setter here clears or checks one when another is set.
        /// </summary>
        private ProblemSource? _problemSource;
        [PropertyDescription(Label="Problem Source", Description="Source if item is a Patient Problem", Required=false)]
        [System.ComponentModel.DisplayName("Problem Source")]
        public virtual ProblemSource? ProblemSource
        {
            get
            {
                return _problemSource;
            }
            set
            {
                if (value == _problemSource)
                {
                    return;
                }
                _problemSource = value;

                OnPropertyChanged(value, "ProblemSource");
            }
        }

        /// <summary>
        /// Active is a three-state bool?: null, true and false are distinct, so moving from null to
        /// false is a change and notifies.
        /// </summary>
        private bool? _active;
        [PropertyDescription(Label="Active", Description="Active", Required=false)]
        [System.ComponentModel.DisplayName("Active")]
        public virtual bool? Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (value == _active)
                {
                    return;
                }
                _active = value;

                OnPropertyChanged(value, "Active");
            }
        }

        private int? _associatedEncounterId;
        /// <summary>
        /// The display label reads Encounter Id, but the name passed to OnPropertyChanged is the
        /// property name AssociatedEncounterId.
        /// </summary>
        [PropertyDescription(Label="Encounter Id", Description="Id of the associate encounter if there is one", Required=false)]
        [System.ComponentModel.DisplayName("Encounter Id")]
        public virtual int? AssociatedEncounterId
        {
            get
            {
                return _associatedEncounterId;
            }
            set
            {
                if (value == _associatedEncounterId)
                {
                    return;
                }
                _associatedEncounterId = value;

                OnPropertyChanged(value, "AssociatedEncounterId");
            }
        }

        private bool? _isDiscontinued;
        [PropertyDescription(Label="Discontinued", Description="Is this med discontinued", Required=false)]
        [System.ComponentModel.DisplayName("Discontinued")]
        public virtual bool? IsDiscontinued
        {
            get
            {
                return _isDiscontinued;
            }
            set
            {
                if (value == _isDiscontinued)
                {
                    return;
                }
                _isDiscontinued = value;

                OnPropertyChanged(value, "IsDiscontinued");
            }
        }

        /// <summary>
        /// IsFilled, like IsDiscontinued, is a bool?, so null and false compare as different and
        /// switching between them notifies.
        /// </summary>
        private bool? _isFilled;
        [PropertyDescription(Label="Filled", Description="Is this med filled", Required=false)]
        [System.ComponentModel.DisplayName("Filled")]
        public virtual bool? IsFilled
        {
            get
            {
                return _isFilled;
            }
            set
            {
                if (value == _isFilled)
                {
                    return;
                }
                _isFilled = value;

                OnPropertyChanged(value, "IsFilled");
            }
        }

        /// <summary>
        /// FolderType is not nullable, so a new instance starts at the enum's default value, and
        /// assigning that same value first raises no notification.
        /// </summary>
        private ProblemListFolderType _folderType;
        [PropertyDescription(Label="Folder Type", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Folder Type")]
        public virtual ProblemListFolderType FolderType
        {
            get
            {
                return _folderType;
            }
            set
            {
                if (value == _folderType)
                {
                    return;
                }
                _folderType = value;

                OnPropertyChanged(value, "FolderType");
            }
        }

        /// <summary>
        /// Description is stored and notified like ToolTip; the setter neither trims nor checks the
        /// text.
        /// </summary>
        private string _description;
        [PropertyDescription(Label="Description", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Description")]
        public virtual string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value == _description)
                {
                    return;
                }
                _description = value;

                OnPropertyChanged(value, "Description");
            }
        }

        private string _createUser;
        /// <summary>
        /// Unlike the private note model, CreateUser here has no length rule, so a string of any
        /// length is stored.
        /// </summary>
        [PropertyDescription(Label="Create User", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Create User")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == _createUser)
                {
                    return;
                }
                _createUser = value;

                OnPropertyChanged(value, "CreateUser");
            }
        }

        private DateTime? _createDate;
        [PropertyDescription(Label="Create Date", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;

                OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary>
        /// MedOrderDate, like CreateDate, uses DateTime equality, which compares ticks only and
        /// ignores DateTimeKind.
        /// </summary>
        private DateTime? _medOrderDate;
        [PropertyDescription(Label="Ordered Med Date", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Ordered Med Date")]
        public virtual DateTime? MedOrderDate
        {
            get
            {
                return _medOrderDate;
            }
            set
            {
                if (value == _medOrderDate)
                {
                    return;
                }
                _medOrderDate = value;

                OnPropertyChanged(value, "MedOrderDate");
            }
        }

        private string _toolTip;
        [PropertyDescription(Label="Tool Tip", Description="", Required=false)]
        [System.ComponentModel.DisplayName("Tool Tip")]
        public virtual string ToolTip
        {
            get
            {
                return _toolTip;
            }
            set
            {
                // ToolTip compares strings by content, so re-assigning the same text from another
                // instance raises nothing.
                if (value == _toolTip)
                {
                    return;
                }
                _toolTip = value;

                OnPropertyChanged(value, "ToolTip");
            }
        }

        /// <summary>
        /// HasChildren is a plain bool starting at false; it is stored like every other field, and
        /// nothing in this class derives it from other values.
        /// </summary>
        private bool _hasChildren;
        [PropertyDescription(Label="Has Children", Description="When true node has children", Required=false)]
        [System.ComponentModel.DisplayName("Has Children")]
        public virtual bool HasChildren
        {
            get
            {
                return _hasChildren;
            }
            set
            {
                if (value == _hasChildren)
                {
                    return;
                }
                _hasChildren = value;

                OnPropertyChanged(value, "HasChildren");
            }
        }

    }
}
