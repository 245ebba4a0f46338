/*
 * Holds one exposure record for a finder screen as bindable properties, each backed by a private
 * nullable field. Every setter returns early when the incoming value equals the stored one.
 * Otherwise it stores the value and then calls OnPropertyChanged with the new value and the
 * property's name string, so listeners only hear about real changes. Event order, event type,
 * season and surface each appear twice, as a nullable int and as a separate text property, and
 * this class does not keep the two in step. The attributes supply labels, hints and required flags
 * for display and validation.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Every property is virtual, so a derived class can replace a getter or setter. An override
	/// that does not call the base setter skips both the equality check and the change
	/// notification.
	/// </summary>
	public class ExposureFinderViewModelBase : ModelBase
	{
		/// <summary>
		/// Each value is nullable, so "not set" is distinct from zero or false, and every field
		/// starts as null.
		/// </summary>
		private Nullable<int> _exposureId;
		private Nullable<int> _sportId;
		private string _sportName;
		private Nullable<DateTime> _eventDate;
		private Nullable<DateTime> _eventTime;
		private Nullable<int> _eventOrder;
		private string _eventOrderText;
		private Nullable<int> _eventType;
		private string _eventTypeText;
		private Nullable<int> _season;
		private string _seasonText;
		private Nullable<int> _surface;
		private string _surfaceText;
		private Nullable<int> _totalAthletes;
		private Nullable<int> _numberAthletes;
		private Nullable<bool> _active;


		/// <summary>
		/// The DataAnnotations Required check fails only on null. Because the type is nullable, a
		/// new form can start empty and report the missing ID instead of silently holding 0.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Exposure ID", Description = "DraviVel unique Number for the Exposure.", Hint = "DraviVel unique Number for the Exposure.", ParentTable = "")]
		[DisplayName("Exposure ID")]
		[Required(ErrorMessage="Exposure ID is required")]
		public virtual Nullable<int> ExposureId
		{
			get
			{
				return _exposureId;
			}
			set
			{
				// This uses lifted equality on int?, where null == null is true. Assigning null
				// twice, or 5 then 5, raises nothing, but changing null to 0 or 5 to null raises a
				// change.
				if(value == this._exposureId)
					return;
				
				// The field is assigned before notifying, so any handler that reads ExposureId
				// during the notification sees the new value.
				this._exposureId = value;
				OnPropertyChanged(value, "ExposureId");
			}
		}


		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport ID", Description = "DraviVel unique number for the Sport.", Hint = "DraviVel unique number for the Sport.", ParentTable = "")]
		[DisplayName("Sport ID")]
		[Required(ErrorMessage="Sport ID is required")]
		public virtual Nullable<int> SportId
		{
			get
			{
				return _sportId;
			}
			set
			{
				// The same lifted comparison applies here: SportId going from null to 0 counts as
				// a change, while re-setting 0 does not.
				if(value == this._sportId)
					return;
				
				this._sportId = value;
				OnPropertyChanged(value, "SportId");
			}
		}


		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Sport", Description = "The name of the sport.", Hint = "The name of the sport.", ParentTable = "")]
		[DisplayName("Sport")]
		public virtual string SportName
		{
			get
			{
				return _sportName;
			}
			set
			{
				// String == compares characters, not references, so a different string instance
				// with equal text raises nothing. Null and "" are unequal, so clearing a field
				// from null to an empty string does raise a change.
				if(value == this._sportName)
					return;
				
				this._sportName = value;
				OnPropertyChanged(value, "SportName");
			}
		}


		/// <summary>
		/// The DateOnly tag says only the date part is meant. The setter still compares full
		/// DateTime values, though.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Event Date", Description = "The date of the exposure.", Hint = "The date of the exposure.", ParentTable = "")]
		[DisplayName("Event Date")]
		public virtual Nullable<DateTime> EventDate
		{
			get
			{
				return _eventDate;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind. For example, the same day at
				// 00:00 and at 09:30 are unequal and raise a change, even if the screen shows only
				// the date.
				if(value == this._eventDate)
					return;
				
				this._eventDate = value;
				OnPropertyChanged(value, "EventDate");
			}
		}


		/// <summary>
		/// Time is stored as a full DateTime tagged TimeOnly. Its date part is kept alongside the
		/// time and is not cleared here.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.TimeOnly, Label = "Event Time", Description = "The time of the exposure.", Hint = "The time of the exposure.", ParentTable = "")]
		[DisplayName("Event Time")]
		public virtual Nullable<DateTime> EventTime
		{
			get
			{
				return _eventTime;
			}
			set
			{
				// Because the date part takes part in the comparison, 14:00 on two different days
				// counts as a change even though the displayed time is unchanged.
				if(value == this._eventTime)
					return;
				
				this._eventTime = value;
				OnPropertyChanged(value, "EventTime");
			}
		}


		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Order", Description = "The order in which the exposure occurred on the given date.", Hint = "The order in which the exposure occurred on the given date.", ParentTable = "")]
		[DisplayName("Event Order")]
		public virtual Nullable<int> EventOrder
		{
			get
			{
				return _eventOrder;
			}
			set
			{
				if(value == this._eventOrder)
					return;
				
				this._eventOrder = value;
				OnPropertyChanged(value, "EventOrder");
			}
		}


		/// <summary>
		/// This property shares its label with EventOrder but has its own field. Setting EventOrder
		/// leaves this text untouched, and the reverse is also true.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Order", Description = "The order in which the exposure occurred on the given date.", Hint = "The order in which the exposure occurred on the given date.", ParentTable = "")]
		[DisplayName("Event Order")]
		public virtual string EventOrderText
		{
			get
			{
				return _eventOrderText;
			}
			set
			{
				if(value == this._eventOrderText)
					return;
				
				this._eventOrderText = value;
				OnPropertyChanged(value, "EventOrderText");
			}
		}


		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Type", Description = "The Event Type for the exposure.", Hint = "The Event Type for the exposure.", ParentTable = "")]
		[DisplayName("Event Type")]
		public virtual Nullable<int> EventType
		{
			get
			{
				return _eventType;
			}
			set
			{
				if(value == this._eventType)
					return;
				
				this._eventType = value;
				OnPropertyChanged(value, "EventType");
			}
		}


		/// <summary>
		/// This is the text counterpart of EventType, with the same label and no link to the
		/// numeric value.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event Type", Description = "The Event Type for the exposure.", Hint = "The Event Type for the exposure.", ParentTable = "")]
		[DisplayName("Event Type")]
		public virtual string EventTypeText
		{
			get
			{
				return _eventTypeText;
			}
			set
			{
				if(value == this._eventTypeText)
					return;
				
				this._eventTypeText = value;
				OnPropertyChanged(value, "EventTypeText");
			}
		}


		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Season", Description = "The Season in which the exposure occurred.", Hint = "The Season in which the exposure occurred.", ParentTable = "")]
		[DisplayName("Season")]
		public virtual Nullable<int> Season
		{
			get
			{
				return _season;
			}
			set
			{
				if(value == this._season)
					return;
				
				this._season = value;
				OnPropertyChanged(value, "Season");
			}
		}


		/// <summary>
		/// This is the text counterpart of Season. The two must be filled separately to stay
		/// consistent.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Season", Description = "The Season in which the exposure occurred.", Hint = "The Season in which the exposure occurred.", ParentTable = "")]
		[DisplayName("Season")]
		public virtual string SeasonText
		{
			get
			{
				return _seasonText;
			}
			set
			{
				if(value == this._seasonText)
					return;
				
				this._seasonText = value;
				OnPropertyChanged(value, "SeasonText");
			}
		}


		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Surface", Description = "The surface upon which the exposure occurred.", Hint = "The surface upon which the exposure occurred.", ParentTable = "")]
		[DisplayName("Surface")]
		public virtual Nullable<int> Surface
		{
			get
			{
				return _surface;
			}
			set
			{
				if(value == this._surface)
					return;
				
				this._surface = value;
				OnPropertyChanged(value, "Surface");
			}
		}


		/// <summary>
		/// This is the text counterpart of Surface. Setting Surface does not update it.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Surface", Description = "The surface upon which the exposure occurred.", Hint = "The surface upon which the exposure occurred.", ParentTable = "")]
		[DisplayName("Surface")]
		public virtual string SurfaceText
		{
			get
			{
				return _surfaceText;
			}
			set
			{
				if(value == this._surfaceText)
					return;
				
				this._surfaceText = value;
				OnPropertyChanged(value, "SurfaceText");
			}
		}


		/// <summary>
		/// This value is not checked against NumberAthletes. For example, 20 on the roster with 25
		/// participating is accepted as is.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Number on Roster", Description = "Total athletes on the roster at the time of the exposure.", Hint = "Total athletes on the roster at the time of the exposure.", ParentTable = "")]
		[DisplayName("Number on Roster")]
		public virtual Nullable<int> TotalAthletes
		{
			get
			{
				return _totalAthletes;
			}
			set
			{
				if(value == this._totalAthletes)
					return;
				
				this._totalAthletes = value;
				OnPropertyChanged(value, "TotalAthletes");
			}
		}


		/// <summary>
		/// This property has no Required flag, so null is a valid value, and no range limit is
		/// applied here.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Number Participating", Description = "Number of athletes participating in the exposure.", Hint = "Number of athletes participating in the exposure.", ParentTable = "")]
		[DisplayName("Number Participating")]
		public virtual Nullable<int> NumberAthletes
		{
			get
			{
				return _numberAthletes;
			}
			set
			{
				if(value == this._numberAthletes)
					return;
				
				this._numberAthletes = value;
				OnPropertyChanged(value, "NumberAthletes");
			}
		}


		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "Indicates status of exposure.", Hint = "Indicates status of exposure.", ParentTable = "")]
		[DisplayName("Active")]
		public virtual Nullable<bool> Active
		{
			get
			{
				return _active;
			}
			set
			{
				// A bool? has three states. Moving from null to false is a change and raises a
				// notification, while setting false again does not.
				if(value == this._active)
					return;
				
				this._active = value;
				OnPropertyChanged(value, "Active");
			}
		}


		/// <summary>
		/// The constructor does nothing, so every property starts as null. A new instance therefore
		/// fails Required validation on ExposureId and SportId until both are assigned.
		/// </summary>
		public ExposureFinderViewModelBase()
		{
		}
	}
}
