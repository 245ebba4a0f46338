/*
 * Represents one row of a patient image listing as a flat model of non-nullable IDs, display
 * strings, a creation date and three permission flags. Every property follows one pattern: a
 * private backing field, an equality check that returns early on an unchanged value, then
 * assignment and a call to the inherited OnPropertyChanged with the new value and the property
 * name. Value-type fields start at their defaults (0, false, DateTime.MinValue) and strings at
 * null. A value-type field that was never set therefore cannot be told apart from one explicitly
 * set to its default.
 */
using System;
using System.ComponentModel;
using TorsaNia.UI.Code;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Lightweight model that represents a PatientImageView record.
	/// 
	/// The columns in the PatientImageView table are:
	///    PatientId
    ///    PatientImageId
    ///    Assigned
    ///    AssignmentDetails
    ///    ImageTypeName
    ///    ImgTypeId
    ///    TagName
    ///    CreateDate
    ///    SignOffStatus
    ///    ReviewNote
    ///    IndexingNote
    ///    ChartNoteAssociationDetails
    ///    CanEdit
    ///    CanPrint
    ///    CanDelete
	/// </summary>
    public class PatientImageViewModelBase : ModelBase
	{

		#region Model Properties
        /// <summary>
        /// Non-nullable int starting at 0; assigning 0 to a fresh instance hits the early return
        /// and raises no notification, so listeners only hear about a first value that differs from
        /// 0.
        /// </summary>
        private int _patientId = 0;
        /// <summary>
		/// Model object property for PatientId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Id")]
		public virtual int PatientId 
		{
			get { return _patientId; }
			set
			{
				if (value == _patientId) return;
				
				_patientId = value;
				OnPropertyChanged(value, "PatientId");
			}
		}

        private int _patientImageId = 0;
        /// <summary>
		/// Model object property for PatientImageId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Patient Image Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Patient Image Id")]
		public virtual int PatientImageId 
		{
			get { return _patientImageId; }
			set
			{
				if (value == _patientImageId) return;
				
				_patientImageId = value;
				OnPropertyChanged(value, "PatientImageId");
			}
		}

        /// <summary>
        /// Strings start null, and null differs from "", so assigning an empty string to a fresh
        /// instance does raise a notification, while assigning null does not.
        /// </summary>
        private string _assigned = default;
        /// <summary>
		/// Model object property for Assigned
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Assignment", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Assignment")]
		public virtual string Assigned 
		{
			get { return _assigned; }
			set
			{
				if (value == _assigned) return;
				
				_assigned = value;
				OnPropertyChanged(value, "Assigned");
			}
		}

        /// <summary>
        /// No DataAnnotations length or Required attribute is applied, so text of any length, or
        /// null, is accepted here.
        /// </summary>
        private string _assignmentDetails = default;
        /// <summary>
		/// Model object property for AssignmentDetails
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Assignment Details", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Assignment Details")]
		public virtual string AssignmentDetails 
		{
			get { return _assignmentDetails; }
			set
			{
				if (value == _assignmentDetails) return;
				
				_assignmentDetails = value;
				OnPropertyChanged(value, "AssignmentDetails");
			}
		}

        private string _imageTypeName = default;
        /// <summary>
		/// Model object property for ImageTypeName
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Type")]
		public virtual string ImageTypeName 
		{
			get { return _imageTypeName; }
			set
			{
				if (value == _imageTypeName) return;
				
				_imageTypeName = value;
				OnPropertyChanged(value, "ImageTypeName");
			}
		}

        /// <summary>
        /// The numeric type ID and the ImageTypeName text are stored independently; nothing in this
        /// class keeps the two consistent when only one of them is set.
        /// </summary>
        private int _imgTypeId = 0;
        /// <summary>
		/// Model object property for ImgTypeId
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Type Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Type Id")]
		public virtual int ImgTypeId 
		{
			get { return _imgTypeId; }
			set
			{
				if (value == _imgTypeId) return;
				
				_imgTypeId = value;
				OnPropertyChanged(value, "ImgTypeId");
			}
		}

        private string _tagName = default;
        /// <summary>
		/// Model object property for TagName
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Tag", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Tag")]
		public virtual string TagName 
		{
			get { return _tagName; }
			set
			{
				if (value == _tagName) return;
				
				_tagName = value;
				OnPropertyChanged(value, "TagName");
			}
		}

        /// <summary>
        /// default for DateTime is DateTime.MinValue, so an instance never given a date reports
        /// that value rather than null, and setting it to MinValue raises nothing.
        /// </summary>
        private DateTime _createDate = default;
        /// <summary>
		/// Model object property for CreateDate
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Created", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Created")]
		public virtual DateTime CreateDate 
		{
			get { return _createDate; }
			set
			{
				// DateTime == compares ticks only, so a value that differs just in Kind is treated
				// as unchanged and is neither stored nor notified.
				if (value == _createDate) return;
				
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}

        /// <summary>
        /// Held as free text rather than a typed status, so any string is accepted and comparisons
        /// elsewhere depend on exact spelling and case.
        /// </summary>
        private string _signOffStatus = default;
        /// <summary>
		/// Model object property for SignOffStatus
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Signoff Status", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Signoff Status")]
		public virtual string SignOffStatus 
		{
			get { return _signOffStatus; }
			set
			{
				if (value == _signOffStatus) return;
				
				_signOffStatus = value;
				OnPropertyChanged(value, "SignOffStatus");
			}
		}

        /// <summary>
        /// Like the other note strings, equality here is ordinal and case-sensitive, so changing
        /// only the letter case of the text counts as a change and notifies.
        /// </summary>
        private string _reviewNote = default;
        /// <summary>
		/// Model object property for ReviewNote
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Review Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Review Note")]
		public virtual string ReviewNote 
		{
			get { return _reviewNote; }
			set
			{
				if (value == _reviewNote) return;
				
				_reviewNote = value;
				OnPropertyChanged(value, "ReviewNote");
			}
		}

        private string _indexingNote = default;
        /// <summary>
		/// Model object property for IndexingNote
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Indexing Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Indexing Note")]
		public virtual string IndexingNote 
		{
			get { return _indexingNote; }
			set
			{
				if (value == _indexingNote) return;
				
				_indexingNote = value;
				OnPropertyChanged(value, "IndexingNote");
			}
		}

        private string _chartNoteAssociationDetails = default;
        /// <summary>
		/// Model object property for ChartNoteAssociationDetails
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Chart Note Details", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Chart Note Details")]
		public virtual string ChartNoteAssociationDetails 
		{
			get { return _chartNoteAssociationDetails; }
			set
			{
				if (value == _chartNoteAssociationDetails) return;
				
				_chartNoteAssociationDetails = value;
				OnPropertyChanged(value, "ChartNoteAssociationDetails");
			}
		}

        /// <summary>
        /// Permission flags start false; because of the early-return check, assigning false to a
        /// new instance is silent, and only a switch to true, or back again, raises a notification.
        /// </summary>
        private bool _canEdit;
        /// <summary>
		/// Model object property for CanEdit
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Can Edit", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Can Edit")]
		public virtual bool CanEdit 
		{
			get { return _canEdit; }
			set
			{
				if (value == _canEdit) return;
				
				_canEdit = value;
				OnPropertyChanged(value, "CanEdit");
			}
		}

        /// <summary>
        /// Independent of CanEdit and CanDelete; each flag is set and notified on its own, and
        /// setting one never touches the others.
        /// </summary>
        private bool _canPrint;
        /// <summary>
		/// Model object property for CanPrint
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Can Print", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Can Print")]
		public virtual bool CanPrint 
		{
			get { return _canPrint; }
			set
			{
				if (value == _canPrint) return;
				
				_canPrint = value;
				OnPropertyChanged(value, "CanPrint");
			}
		}

        /// <summary>
        /// Last of the three flags; like the others it is a plain bool with no unset state, so a
        /// row that never receives a value reads as false.
        /// </summary>
        private bool _canDelete;
        /// <summary>
		/// Model object property for CanDelete
        /// </summary>        
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None , Label = "Can Delete", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Can Delete")]
		public virtual bool CanDelete 
		{
			get { return _canDelete; }
			set
			{
				if (value == _canDelete) return;
				
				_canDelete = value;
				OnPropertyChanged(value, "CanDelete");
			}
		}

        

		#endregion
        #region Formatted Name Properties

        #endregion

    }
}
