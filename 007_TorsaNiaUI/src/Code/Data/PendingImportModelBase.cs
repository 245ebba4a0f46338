/*
 * Lists a waiting import: its id, a file identifier text, the import type and when it was created.
 * Each setter compares the new value with its field. Only on a difference does it store the value
 * and pass it with the property name to ModelBase's OnPropertyChanged.
 */
#nullable disable
using System;

namespace TorsaNia.UI.Code.Data;

public partial class PendingImportModelBase : ModelBase
{
	private int _importId;

	private string _fileIdentifier;

	private ImportType _importType;

	/// <summary>
	/// Non-nullable, so until assigned it holds default(DateTime), which is DateTime.MinValue.
	/// </summary>
	private DateTime _createDate;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Import Id", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Import Id")]
	public virtual int ImportId
	{
		get
		{
			return _importId;
		}
		set
		{
			if (value != _importId)
			{
				_importId = value;
				OnPropertyChanged(value, "ImportId");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "File Identifier", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("File Identifier")]
	public virtual string FileIdentifier
	{
		get
		{
			return _fileIdentifier;
		}
		set
		{
			if (!(value == _fileIdentifier))
			{
				_fileIdentifier = value;
				OnPropertyChanged(value, "FileIdentifier");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Import Type", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Import Type")]
	public virtual ImportType ImportType
	{
		get
		{
			return _importType;
		}
		set
		{
			// Enum values compare by their underlying number, so any cast integer is accepted and
			// stored.
			if (value != _importType)
			{
				_importType = value;
				OnPropertyChanged(value, "ImportType");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Create Date")]
	public virtual DateTime CreateDate
	{
		get
		{
			return _createDate;
		}
		set
		{
			// DateTime != compares ticks and ignores Kind. A value with the same ticks but another
			// Kind is no change, and the stored Kind is kept.
			if (value != _createDate)
			{
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}
	}
}
