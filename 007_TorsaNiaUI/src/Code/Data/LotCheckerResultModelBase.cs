/*
 * Holds the outcome of checking a lot: a status, an error message, and the lot, prescription and
 * clinical code identifiers it concerns. Each setter stores a value and forwards it to ModelBase's
 * OnPropertyChanged only when it differs from the current field, so repeated equal assignments
 * stay silent. The setters don't relate Status to ErrorMsg, so a message can be present with any
 * status.
 */
#nullable disable
namespace TorsaNia.UI.Code.Data;

public partial class LotCheckerResultModelBase : ModelBase
{
	private string _errorMsg;

	private int? _liLotId;

	private string _lotNumber;

	private string _rxNumber;

	private int? _clinicalCodeId;

	/// <summary>
	/// Starts at the enum's zero value until Status is assigned.
	/// </summary>
	private LotCheckResultStatus _status;

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Error Message", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Error Message")]
	public virtual string ErrorMsg
	{
		get
		{
			return _errorMsg;
		}
		set
		{
			if (!(value == _errorMsg))
			{
				_errorMsg = value;
				OnPropertyChanged(value, "ErrorMsg");
			}
		}
	}

	/// <summary>
	/// The nullable id setters treat null and 0 as distinct: both give 0 from GetValueOrDefault,
	/// but HasValue differs, so the change is raised.
	/// </summary>
	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "LI LotId", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("LI LotId")]
	public virtual int? LiLotId
	{
		get
		{
			return _liLotId;
		}
		set
		{
			int? liLotId = value;
			int? liLotId2 = _liLotId;
			if (!(liLotId.GetValueOrDefault() == liLotId2.GetValueOrDefault() && liLotId.HasValue == liLotId2.HasValue))
			{
				_liLotId = value;
				OnPropertyChanged(value, "LiLotId");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lot Number", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Lot Number")]
	public virtual string LotNumber
	{
		get
		{
			return _lotNumber;
		}
		set
		{
			if (!(value == _lotNumber))
			{
				_lotNumber = value;
				OnPropertyChanged(value, "LotNumber");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Rx Number", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Rx Number")]
	public virtual string RxNumber
	{
		get
		{
			return _rxNumber;
		}
		set
		{
			// RxNumber is kept as text, so "007" and "7" stay different values.
			if (!(value == _rxNumber))
			{
				_rxNumber = value;
				OnPropertyChanged(value, "RxNumber");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Clinical Code Id", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Clinical Code Id")]
	public virtual int? ClinicalCodeId
	{
		get
		{
			return _clinicalCodeId;
		}
		set
		{
			int? clinicalCodeId = value;
			int? clinicalCodeId2 = _clinicalCodeId;
			if (!(clinicalCodeId.GetValueOrDefault() == clinicalCodeId2.GetValueOrDefault() && clinicalCodeId.HasValue == clinicalCodeId2.HasValue))
			{
				_clinicalCodeId = value;
				OnPropertyChanged(value, "ClinicalCodeId");
			}
		}
	}

	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "", ParentTable = "")]
	[System.ComponentModel.DisplayName("Status")]
	public virtual LotCheckResultStatus Status
	{
		get
		{
			return _status;
		}
		set
		{
			// Enums compare on their underlying number. A value cast from an integer that has no
			// named member is still stored and reported.
			if (value != _status)
			{
				_status = value;
				OnPropertyChanged(value, "Status");
			}
		}
	}
}
