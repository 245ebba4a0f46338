/*
 * Wraps a DiagnosticCodeBLL in a model whose properties each read their value from the wrapped
 * object the first time they are asked for, then keep their own copy. Each property pairs a
 * backing field with a private init flag. The getter copies from bllObj only while the flag is
 * false, and both that copy and the setter set the flag, so after the first read or write of a
 * property the BLL object is no longer consulted for it. With the parameterless constructor bllObj
 * stays null and every property acts as a plain nullable field that starts as null. UniqueNumber
 * reads through DiagnosticCodeId, so it takes part in the same lazy load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using Newtonsoft.Json;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// DiagnosticCodeModelBase entity base class.
	/// </summary>
	public class DiagnosticCodeModelBase : EntityModelBase<DiagnosticCodeBLL>
	{
		/// <summary>
		/// Backing fields, one per public property. Each holds either the value copied from bllObj
		/// or the value last set, and all start as null because every type here is nullable or a
		/// reference type.
		/// </summary>
		private bool? _dsmiv;
		private DiagnosticCodeType? _diagnosticcodetype;
		private string _codefoldername;
		private int? _diagnosticcodeid;
		private string _code;
		private string _description;
		private string _shortdescription;
		private DSMIVAxis? _axis;
		private bool? _createproblem;
		private bool? _active;
		private bool? _searchable;
		private bool? _restricted;
		private bool? _donotincludeonclaims;
		private int? _ordernumber;
		private bool? _headerlevel;
		private string _specifiers;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		/// <summary>
		/// Handed to the base constructor as well. It is null when the parameterless constructor
		/// runs, which turns off every lazy read below. Being readonly, it cannot be replaced after
		/// construction, so a copied value always came from this one object.
		/// </summary>
		protected readonly DiagnosticCodeBLL bllObj;

		/// <summary>
		/// Init flags, one per backing field and all false at construction. A true flag means the
		/// field already holds the value to return, either copied from bllObj or written by a
		/// setter. Nothing in this class resets a flag to false, so each property loads from bllObj
		/// at most once per instance.
		/// </summary>
		private bool initdsmiv;
		private bool initdiagnosticcodetype;
		private bool initcodefoldername;
		private bool initdiagnosticcodeid;
		private bool initcode;
		private bool initdescription;
		private bool initshortdescription;
		private bool initaxis;
		private bool initcreateproblem;
		private bool initactive;
		private bool initsearchable;
		private bool initrestricted;
		private bool initdonotincludeonclaims;
		private bool initordernumber;
		private bool initheaderlevel;
		private bool initspecifiers;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		/// <summary>
		/// DiagnosticCodeModelBase constructor.
		/// </summary>
		protected DiagnosticCodeModelBase()
		{
		}

		/// <summary>
		/// DiagnosticCodeModelBase constructor.
		/// </summary>
		protected DiagnosticCodeModelBase(DiagnosticCodeBLL bllObj)
			: base(bllObj)
		{
			// Kept in this class's own typed field so the getters can read DiagnosticCodeBLL
			// members directly without casting.
			this.bllObj = bllObj;
		}

		/// <summary>
		/// Gets or sets the DsmIv property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="DSM-IV", Hint="Indicates if the code is a DSM-IV code.", Required=true, Scale=0)]
		public virtual bool? DsmIv
		{
			// For example, on a model built from a BLL whose DsmIv is true, the first get finds
			// initdsmiv false, copies true and sets the flag. If bllObj.DsmIv later changes, this
			// model does not see it, because the next get goes straight to the return.
			get
			{
				// Both tests are needed. Without the null test, a model built with the
				// parameterless constructor would dereference null. Without the flag test, every
				// read would go back to bllObj and overwrite a value assigned through the setter.
				if (bllObj != null && !initdsmiv)
				{
					// The flag is set before the BLL is read. If reading bllObj.DsmIv throws,
					// later gets return the field's current value, null, instead of retrying the
					// read.
					initdsmiv = true;
					_dsmiv = bllObj.DsmIv;
				}

				return _dsmiv;
			}
			// Setting the flag makes the assigned value take priority over the BLL's value. For
			// example, setting DsmIv to null before any get makes the getter return null without
			// ever reading bllObj.DsmIv.
			set
			{
				_dsmiv = value;
				initdsmiv = true;
			}
		}

		/// <summary>
		/// Gets or sets the DiagnosticCodeType property.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Type", Hint="The Type of Diagnostic Code.", Required=false, Scale=0)]
		public virtual DiagnosticCodeType? DiagnosticCodeType
		{
			// The enum value is copied from bllObj as it stands, and a null there stays null here.
			get
			{
				if (bllObj != null && !initdiagnosticcodetype)
				{
					initdiagnosticcodetype = true;
					_diagnosticcodetype = bllObj.DiagnosticCodeType;
				}

				return _diagnosticcodetype;
			}
			set
			{
				_diagnosticcodetype = value;
				initdiagnosticcodetype = true;
			}
		}

		/// <summary>
		/// Gets or sets the CodeFolderName property.
		/// </summary>
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Folder", Hint="", Required=false, Scale=0)]
		public virtual string CodeFolderName
		{
			get
			{
				if (bllObj != null && !initcodefoldername)
				{
					initcodefoldername = true;
					_codefoldername = bllObj.CodeFolderName;
				}

				return _codefoldername;
			}
			set
			{
				_codefoldername = value;
				initcodefoldername = true;
			}
		}

		/// <summary>
		/// Gets or sets the DiagnosticCodeId property.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Diagnostic Code ID", Hint="The Diagnostic Code unique number.", Required=false, Scale=0)]
		public virtual int? DiagnosticCodeId
		{
			// UniqueNumber calls this getter, so reading UniqueNumber first also loads and caches
			// this ID.
			get
			{
				if (bllObj != null && !initdiagnosticcodeid)
				{
					initdiagnosticcodeid = true;
					_diagnosticcodeid = bllObj.DiagnosticCodeId;
				}

				return _diagnosticcodeid;
			}
			// UniqueNumber has no field of its own, so assigning an ID here also changes what
			// UniqueNumber returns.
			set
			{
				_diagnosticcodeid = value;
				initdiagnosticcodeid = true;
			}
		}

		/// <summary>
		/// Gets or sets the Code property.
		/// </summary>
		[PropertyDescription(MaxLength=8, LogicalFieldType=LogicalFieldType.None, Label="Code", Hint="The Code applied to an encounter and used for reporting or billing.", Required=false, Scale=0)]
		public virtual string Code
		{
			get
			{
				if (bllObj != null && !initcode)
				{
					initcode = true;
					_code = bllObj.Code;
				}

				return _code;
			}
			set
			{
				_code = value;
				initcode = true;
			}
		}

		/// <summary>
		/// Gets or sets the Description property.
		/// </summary>
		[PropertyDescription(MaxLength=2000, LogicalFieldType=LogicalFieldType.None, Label="Description", Hint="The description of the Diagnostic Code.", Required=true, Scale=0)]
		public virtual string Description
		{
			get
			{
				if (bllObj != null && !initdescription)
				{
					initdescription = true;
					_description = bllObj.Description;
				}

				return _description;
			}
			// A null or empty string is kept as assigned. Once this setter has run, the getter
			// never falls back to bllObj.Description.
			set
			{
				_description = value;
				initdescription = true;
			}
		}

		/// <summary>
		/// Gets or sets the ShortDescription property.
		/// </summary>
		[PropertyDescription(MaxLength=255, LogicalFieldType=LogicalFieldType.None, Label="Short Description", Hint="The short description of the Diagnostic Code.", Required=false, Scale=0)]
		public virtual string ShortDescription
		{
			get
			{
				if (bllObj != null && !initshortdescription)
				{
					initshortdescription = true;
					_shortdescription = bllObj.ShortDescription;
				}

				return _shortdescription;
			}
			set
			{
				_shortdescription = value;
				initshortdescription = true;
			}
		}

		/// <summary>
		/// Gets or sets the Axis property.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Axis", Hint="If the Code is a DSM-IV code then an Axis mut be entered for the Code.", Required=false, Scale=0)]
		public virtual DSMIVAxis? Axis
		{
			// Copied from bllObj independently of DsmIv. Loading one of these properties neither
			// loads nor checks the other.
			get
			{
				if (bllObj != null && !initaxis)
				{
					initaxis = true;
					_axis = bllObj.Axis;
				}

				return _axis;
			}
			set
			{
				_axis = value;
				initaxis = true;
			}
		}

		/// <summary>
		/// Gets or sets the CreateProblem property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Create Problem", Hint="Indicates if the Code should automatically create a Problem on the Problem List when associated with an Encounter.", Required=true, Scale=0)]
		public virtual bool? CreateProblem
		{
			get
			{
				if (bllObj != null && !initcreateproblem)
				{
					initcreateproblem = true;
					_createproblem = bllObj.CreateProblem;
				}

				return _createproblem;
			}
			set
			{
				_createproblem = value;
				initcreateproblem = true;
			}
		}

		/// <summary>
		/// Gets or sets the Active property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Active", Hint="Indicates if the Diagnostic Code is still active.", Required=true, Scale=0)]
		public virtual bool? Active
		{
			get
			{
				if (bllObj != null && !initactive)
				{
					initactive = true;
					_active = bllObj.Active;
				}

				return _active;
			}
			// Writing Active on the model does not write back to bllObj. The new value lives only
			// in _active.
			set
			{
				_active = value;
				initactive = true;
			}
		}

		/// <summary>
		/// Gets or sets the Searchable property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Searchable", Hint="Indicates if the Diagnostic Code is Searchable.", Required=true, Scale=0)]
		public virtual bool? Searchable
		{
			get
			{
				if (bllObj != null && !initsearchable)
				{
					initsearchable = true;
					_searchable = bllObj.Searchable;
				}

				return _searchable;
			}
			set
			{
				_searchable = value;
				initsearchable = true;
			}
		}

		/// <summary>
		/// Gets or sets the Restricted property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Restricted", Hint="Indicates if the Diagnostic Code is a restricted.", Required=true, Scale=0)]
		public virtual bool? Restricted
		{
			get
			{
				if (bllObj != null && !initrestricted)
				{
					initrestricted = true;
					_restricted = bllObj.Restricted;
				}

				return _restricted;
			}
			set
			{
				_restricted = value;
				initrestricted = true;
			}
		}

		/// <summary>
		/// Gets or sets the DoNotIncludeOnClaims property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Do not include on Claims", Hint="Indicates if the Diagnostic Code should be included on any claims.", Required=false, Scale=0)]
		public virtual bool? DoNotIncludeOnClaims
		{
			get
			{
				if (bllObj != null && !initdonotincludeonclaims)
				{
					initdonotincludeonclaims = true;
					_donotincludeonclaims = bllObj.DoNotIncludeOnClaims;
				}

				return _donotincludeonclaims;
			}
			set
			{
				_donotincludeonclaims = value;
				initdonotincludeonclaims = true;
			}
		}

		/// <summary>
		/// Gets or sets the OrderNumber property.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Order Number", Hint="The Order Number of the ICD-10 Code.", Required=false, Scale=0)]
		public virtual int? OrderNumber
		{
			// Reading this property is the only thing that triggers the copy. Properties never
			// read stay unloaded, and their flags stay false.
			get
			{
				if (bllObj != null && !initordernumber)
				{
					initordernumber = true;
					_ordernumber = bllObj.OrderNumber;
				}

				return _ordernumber;
			}
			set
			{
				_ordernumber = value;
				initordernumber = true;
			}
		}

		/// <summary>
		/// Gets or sets the HeaderLevel property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Header Level", Hint="Indicates if the ICD-10 code is a Header Level code.", Required=false, Scale=0)]
		public virtual bool? HeaderLevel
		{
			get
			{
				if (bllObj != null && !initheaderlevel)
				{
					initheaderlevel = true;
					_headerlevel = bllObj.HeaderLevel;
				}

				return _headerlevel;
			}
			set
			{
				_headerlevel = value;
				initheaderlevel = true;
			}
		}

		/// <summary>
		/// Gets or sets the Specifiers property.
		/// </summary>
		[PropertyDescription(MaxLength=2000, LogicalFieldType=LogicalFieldType.None, Label="Specifiers", Hint="DSM-5 Specifiers", Required=false, Scale=0)]
		public virtual string Specifiers
		{
			get
			{
				if (bllObj != null && !initspecifiers)
				{
					initspecifiers = true;
					_specifiers = bllObj.Specifiers;
				}

				return _specifiers;
			}
			set
			{
				_specifiers = value;
				initspecifiers = true;
			}
		}

		/// <summary>
		/// Gets or sets the CreateUser property.
		/// </summary>
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.None, Label="Create User", Hint="", Required=false, Scale=0)]
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser)
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}

				return _createuser;
			}
			set
			{
				_createuser = value;
				initcreateuser = true;
			}
		}

		/// <summary>
		/// Gets or sets the CreateDate property.
		/// </summary>
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate)
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}

				return _createdate;
			}
			// The audit fields can be set like any other property. After a set, the getter returns
			// this value rather than bllObj.CreateDate.
			set
			{
				_createdate = value;
				initcreatedate = true;
			}
		}

		/// <summary>
		/// Gets or sets the UpdateUser property.
		/// </summary>
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.None, Label="Update User", Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}

				return _updateuser;
			}
			set
			{
				_updateuser = value;
				initupdateuser = true;
			}
		}

		/// <summary>
		/// Gets or sets the UpdateDate property.
		/// </summary>
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}

				return _updatedate;
			}
			set
			{
				_updatedate = value;
				initupdatedate = true;
			}
		}

		/// <summary>
		/// Gets or sets the DeleteUser property.
		/// </summary>
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}

				return _deleteuser;
			}
			set
			{
				_deleteuser = value;
				initdeleteuser = true;
			}
		}

		/// <summary>
		/// Gets or sets the DeleteDate property.
		/// </summary>
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? DeleteDate
		{
			// This is the same one-time copy as the other properties. If bllObj is null and
			// nothing was set, it returns null.
			get
			{
				if (bllObj != null && !initdeletedate)
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}

				return _deletedate;
			}
			set
			{
				_deletedate = value;
				initdeletedate = true;
			}
		}

		/// <summary>
		/// The faux unique number for this entity.  This is not the
		/// primary key for lookup entities.
		/// </summary>
		public override int? UniqueNumber
		{
			// Reads through the DiagnosticCodeId property rather than the _diagnosticcodeid field,
			// so the lazy copy from bllObj happens here too. With no BLL object and no ID set, the
			// result is null.
			get
			{
				return DiagnosticCodeId;
			}
		}
	}
}
