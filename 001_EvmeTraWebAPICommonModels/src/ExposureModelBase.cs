/*
 * Presents an ExposureBLL object as an API model whose eighteen properties load from that object
 * on demand. Each property keeps a private backing field and a private init flag: the first read
 * with a BLL present copies that property's value across and raises the flag, and every read after
 * that returns the cached field. Setters store into the field and raise the flag without writing
 * to the BLL, so values set on the model take precedence and stay local. The parameterless
 * constructor leaves the BLL null, and the properties then act as ordinary nullable storage.
 * UniqueNumber returns ExposureId through the same path.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.SportsMedicine;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
		/// <summary>
		/// The generic base and the bllObj field receive the same ExposureBLL instance from the
		/// constructor.
		/// </summary>
		public class ExposureModelBase : EntityModelBase<SelveMex.Common.BLL.SportsMedicine.ExposureBLL>
		{
			/// <summary>
			/// Backing fields for the cached values; because null is a legal value for each,
			/// loading is tracked by the separate init flags rather than by a null check.
			/// </summary>
			private System.Nullable<System.DateTime> _eventdate;
			private System.Nullable<System.DateTime> _eventtime;
			private System.String _sportname;
			private System.Nullable<System.Int32> _exposureid;
			private System.Nullable<System.Int32> _sportid;
			/// <summary>
			/// EventType and EventOrder are cached as nullable enums, so a null from the BLL stays
			/// null and is not turned into an enum default.
			/// </summary>
			private System.Nullable<SelveMex.Common.BLL.DranelixEventTypeCode> _eventtype;
			private System.Nullable<System.Int32> _sportseasonid;
			private System.Nullable<System.Int32> _sportsurfaceid;
			private System.Nullable<System.Int32> _totalathletes;
			private System.Nullable<System.Int32> _numberathletes;
			private System.Nullable<SelveMex.Common.BLL.DranelixEventOrder> _eventorder;
			private System.Nullable<System.Boolean> _active;
			private System.String _createuser;
			private System.Nullable<System.DateTime> _createdate;
			private System.String _updateuser;
			private System.Nullable<System.DateTime> _updatedate;
			private System.String _deleteuser;
			private System.Nullable<System.DateTime> _deletedate;

			/// <summary>
			/// Set once in the constructor; when null, getters skip the copy step and return their
			/// fields, which stay at their defaults until assigned.
			/// </summary>
			protected readonly SelveMex.Common.BLL.SportsMedicine.ExposureBLL bllObj;

			/// <summary>
			/// Parameterless form: no BLL, so each property starts null and only its setter can
			/// change it.
			/// </summary>
			protected ExposureModelBase() : base() {}
			protected ExposureModelBase(SelveMex.Common.BLL.SportsMedicine.ExposureBLL bllObj) : base(bllObj) { this.bllObj = bllObj; }

			/// <summary>
			/// EventDate and EventTime are separate nullable DateTime values, each with its own
			/// flag; reading one does not load the other, and setting one leaves the other's BLL
			/// value in place.
			/// </summary>
			[PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Date,Label = "Event Date", Hint = "The date of the scheduled team event.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.DateTime> EventDate { get { if (bllObj != null && !initeventdate) { initeventdate = true; _eventdate = bllObj.EventDate; } return _eventdate;} set { _eventdate = value; initeventdate = true; } }
			[PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Time,Label = "Event Time", Hint = "The time of the scheduled team event.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> EventTime { get { if (bllObj != null && !initeventtime) { initeventtime = true; _eventtime = bllObj.EventTime; } return _eventtime;} set { _eventtime = value; initeventtime = true; } }
			/// <summary>
			/// Example: if bllObj.SportName is null on first read, the flag is still raised and
			/// null is cached, so a name the BLL gets afterwards is not seen by this model.
			/// </summary>
			[PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Sport Name", Hint = "", Required = false, Scale = 0)]
			public virtual System.String SportName { get { if (bllObj != null && !initsportname) { initsportname = true; _sportname = bllObj.SportName; } return _sportname;} set { _sportname = value; initsportname = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Exposure ID", Hint = "The unique number of the Exposure record.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> ExposureId { get { if (bllObj != null && !initexposureid) { initexposureid = true; _exposureid = bllObj.ExposureId; } return _exposureid;} set { _exposureid = value; initexposureid = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Sport ID", Hint = "The Sport that the Exposure is associated with.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.Int32> SportId { get { if (bllObj != null && !initsportid) { initsportid = true; _sportid = bllObj.SportId; } return _sportid;} set { _sportid = value; initsportid = true; } }
			/// <summary>
			/// Trace of the getter below: on the first read initeventtype is false, so the BLL's
			/// EventType is copied into the field and the flag set; a second read skips the BLL and
			/// returns the cached value, even after the BLL changes.
			/// </summary>
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Event Type", Hint = "The type of the team event or activity.", Required = false, Scale = 0)]
			public virtual System.Nullable<SelveMex.Common.BLL.DranelixEventTypeCode> EventType { get { if (bllObj != null && !initeventtype) { initeventtype = true; _eventtype = bllObj.EventType; } return _eventtype;} set { _eventtype = value; initeventtype = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Sport Season ID", Hint = "The segment of the season for the Sport.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.Int32> SportSeasonId { get { if (bllObj != null && !initsportseasonid) { initsportseasonid = true; _sportseasonid = bllObj.SportSeasonId; } return _sportseasonid;} set { _sportseasonid = value; initsportseasonid = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Sport Surface Id", Hint = "The type of playing surface for the event or activity.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> SportSurfaceId { get { if (bllObj != null && !initsportsurfaceid) { initsportsurfaceid = true; _sportsurfaceid = bllObj.SportSurfaceId; } return _sportsurfaceid;} set { _sportsurfaceid = value; initsportsurfaceid = true; } }
			/// <summary>
			/// TotalAthletes and NumberAthletes are loaded and cached independently; assigning one
			/// to the model does not affect the other or either value in the BLL.
			/// </summary>
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Total Athletes", Hint = "The total number of Athletes on the roster.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> TotalAthletes { get { if (bllObj != null && !inittotalathletes) { inittotalathletes = true; _totalathletes = bllObj.TotalAthletes; } return _totalathletes;} set { _totalathletes = value; inittotalathletes = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Number of Athletes", Hint = "The number of Athletes participating in an Event.", Required = false, Scale = 0)]
			public virtual System.Nullable<System.Int32> NumberAthletes { get { if (bllObj != null && !initnumberathletes) { initnumberathletes = true; _numberathletes = bllObj.NumberAthletes; } return _numberathletes;} set { _numberathletes = value; initnumberathletes = true; } }
			[PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Event Order", Hint = "The order of the team event within a single day per sport.", Required = false, Scale = 0)]
			public virtual System.Nullable<SelveMex.Common.BLL.DranelixEventOrder> EventOrder { get { if (bllObj != null && !initeventorder) { initeventorder = true; _eventorder = bllObj.EventOrder; } return _eventorder;} set { _eventorder = value; initeventorder = true; } }
			/// <summary>
			/// Active has three states on the model: true, false, or null when the BLL holds null
			/// or nothing has been loaded.
			/// </summary>
			[PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Active", Hint = "Indicates if the exposure is active.", Required = true, Scale = 0)]
			public virtual System.Nullable<System.Boolean> Active { get { if (bllObj != null && !initactive) { initactive = true; _active = bllObj.Active; } return _active;} set { _active = value; initactive = true; } }
			/// <summary>
			/// The audit properties from here down follow the same rule: read once from the BLL,
			/// then served from the field, and overridden for good by any assignment, null
			/// included.
			/// </summary>
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Create User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String CreateUser { get { if (bllObj != null && !initcreateuser) { initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser;} set { _createuser = value; initcreateuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Create Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> CreateDate { get { if (bllObj != null && !initcreatedate) { initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate;} set { _createdate = value; initcreatedate = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Update User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String UpdateUser { get { if (bllObj != null && !initupdateuser) { initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser;} set { _updateuser = value; initupdateuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Update Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> UpdateDate { get { if (bllObj != null && !initupdatedate) { initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate;} set { _updatedate = value; initupdatedate = true; } }
			[PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Delete User", Hint = "", Required = false, Scale = 0)]
			public virtual System.String DeleteUser { get { if (bllObj != null && !initdeleteuser) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser;} set { _deleteuser = value; initdeleteuser = true; } }
			[PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.Key,Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
			public virtual System.Nullable<System.DateTime> DeleteDate { get { if (bllObj != null && !initdeletedate) { initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate;} set { _deletedate = value; initdeletedate = true; } }

			/// <summary>
			/// One flag per property, all false at construction and only ever set to true, so each
			/// property consults the BLL at most once per model instance.
			/// </summary>
			bool initeventdate;
			bool initeventtime;
			bool initsportname;
			bool initexposureid;
			bool initsportid;
			bool initeventtype;
			bool initsportseasonid;
			bool initsportsurfaceid;
			bool inittotalathletes;
			bool initnumberathletes;
			bool initeventorder;
			bool initactive;
			bool initcreateuser;
			bool initcreatedate;
			bool initupdateuser;
			bool initupdatedate;
			bool initdeleteuser;
			bool initdeletedate;

			/// <summary>
			/// Goes through the ExposureId property, not its field, so reading the unique number
			/// can itself perform the first copy from the BLL, and an ID set on the model takes
			/// precedence.
			/// </summary>
			public override System.Nullable<int> UniqueNumber { get { return this.ExposureId; } }
		}
}
