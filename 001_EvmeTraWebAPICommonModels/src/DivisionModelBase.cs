/*
 * Wraps a DivisionBLL in a model whose properties copy each value from the wrapped object on first
 * read and then serve their own copy. Every property has a backing field and an init flag. The
 * flag turns true on the first read that finds bllObj present, or on any set, and from then on the
 * getter returns the field without touching bllObj. A model built without a BLL object behaves as
 * a set of plain nullable fields that start as null. UniqueNumber is taken from DivisionId through
 * that property, so it also triggers the lazy copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using Newtonsoft.Json;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.BLL.ORMapping;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// DivisionModelBase entity base class.
	/// </summary>
	public class DivisionModelBase : EntityModelBase<DivisionBLL>
	{
		/// <summary>
		/// Backing fields, one per property, all starting as null. Each holds the copied BLL value
		/// or the value last assigned.
		/// </summary>
		private int? _siteid;
		private int? _divisionid;
		private string _name;
		private string _note;
		private bool? _active;
		private string _divisionnpi;
		private bool? _counseling;
		private int? _charttemplateid;
		private string _taxidnumber;
		private string _webportaldisplayname;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		/// <summary>
		/// Passed to the base constructor too. It is null for the parameterless constructor, which
		/// keeps every getter from reading a BLL object.
		/// </summary>
		protected readonly DivisionBLL bllObj;

		/// <summary>
		/// Init flags, all false at construction and never reset in this class. A true flag means
		/// the matching field is final until the next set.
		/// </summary>
		private bool initsiteid;
		private bool initdivisionid;
		private bool initname;
		private bool initnote;
		private bool initactive;
		private bool initdivisionnpi;
		private bool initcounseling;
		private bool initcharttemplateid;
		private bool inittaxidnumber;
		private bool initwebportaldisplayname;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		/// <summary>
		/// DivisionModelBase constructor.
		/// </summary>
		protected DivisionModelBase()
		{
		}

		/// <summary>
		/// DivisionModelBase constructor.
		/// </summary>
		protected DivisionModelBase(DivisionBLL bllObj)
			: base(bllObj)
		{
			// Stored as the typed DivisionBLL so the getters can read its members directly.
			this.bllObj = bllObj;
		}

		/// <summary>
		/// Gets or sets the SiteId property.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Site", Hint="Site that the Division is associated with.", Required=true, Scale=0)]
		public virtual int? SiteId
		{
			// For example, with bllObj.SiteId equal to 5, the first get copies 5 and sets
			// initsiteid. A later change of bllObj.SiteId to 6 is not seen, and the getter keeps
			// returning 5.
			get
			{
				// Without the flag test, each read would recopy from bllObj and discard a value
				// set through the setter. Without the null test, a model without a BLL object
				// would fail here.
				if (bllObj != null && !initsiteid)
				{
					// The flag is set before the read. If bllObj.SiteId throws, later reads return
					// null instead of trying again.
					initsiteid = true;
					_siteid = bllObj.SiteId;
				}

				return _siteid;
			}
			// A set before any get means bllObj.SiteId is never read. Setting null therefore makes
			// the getter return null even when the BLL has a value.
			set
			{
				_siteid = value;
				initsiteid = true;
			}
		}

		/// <summary>
		/// Gets or sets the DivisionId property.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Division ID", Hint="DraviVel Division ID.", Required=false, Scale=0)]
		public virtual int? DivisionId
		{
			// UniqueNumber calls this getter, so either property can be the one that first loads
			// the ID.
			get
			{
				if (bllObj != null && !initdivisionid)
				{
					initdivisionid = true;
					_divisionid = bllObj.DivisionId;
				}

				return _divisionid;
			}
			// Changing DivisionId here also changes UniqueNumber, which has no storage of its own.
			set
			{
				_divisionid = value;
				initdivisionid = true;
			}
		}

		/// <summary>
		/// Gets or sets the Name property.
		/// </summary>
		[PropertyDescription(MaxLength=200, LogicalFieldType=LogicalFieldType.None, Label="Name", Hint="The full name of the Division.", Required=true, Scale=0)]
		public virtual string Name
		{
			get
			{
				if (bllObj != null && !initname)
				{
					initname = true;
					_name = bllObj.Name;
				}

				return _name;
			}
			set
			{
				_name = value;
				initname = true;
			}
		}

		/// <summary>
		/// Gets or sets the Note property.
		/// </summary>
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Note", Hint="Relevant information regarding the Division.", Required=false, Scale=0)]
		public virtual string Note
		{
			// A Note of any length is returned as copied. The class does not check it against the
			// attribute's metadata.
			get
			{
				if (bllObj != null && !initnote)
				{
					initnote = true;
					_note = bllObj.Note;
				}

				return _note;
			}
			set
			{
				_note = value;
				initnote = true;
			}
		}

		/// <summary>
		/// Gets or sets the Active property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Active", Hint="Indicator as to whether the Division is active or inactive.", Required=true, Scale=0)]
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
			set
			{
				_active = value;
				initactive = true;
			}
		}

		/// <summary>
		/// Gets or sets the DivisionNpi property.
		/// </summary>
		[PropertyDescription(MaxLength=10, LogicalFieldType=LogicalFieldType.None, Label="NPI", Hint="The Division National Provider Identifier.", Required=false, Scale=0)]
		public virtual string DivisionNpi
		{
			get
			{
				if (bllObj != null && !initdivisionnpi)
				{
					initdivisionnpi = true;
					_divisionnpi = bllObj.DivisionNpi;
				}

				return _divisionnpi;
			}
			set
			{
				_divisionnpi = value;
				initdivisionnpi = true;
			}
		}

		/// <summary>
		/// Gets or sets the Counseling property.
		/// </summary>
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Counseling", Hint="Indicates if the Division is a Counseling Division.", Required=true, Scale=0)]
		public virtual bool? Counseling
		{
			get
			{
				if (bllObj != null && !initcounseling)
				{
					initcounseling = true;
					_counseling = bllObj.Counseling;
				}

				return _counseling;
			}
			set
			{
				_counseling = value;
				initcounseling = true;
			}
		}

		/// <summary>
		/// Gets or sets the ChartTemplateId property.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Default Chart Template", Hint="The default chart template for the division.", Required=true, Scale=0)]
		public virtual int? ChartTemplateId
		{
			// Each property loads independently. Reading ChartTemplateId does not load SiteId or
			// any other field.
			get
			{
				if (bllObj != null && !initcharttemplateid)
				{
					initcharttemplateid = true;
					_charttemplateid = bllObj.ChartTemplateId;
				}

				return _charttemplateid;
			}
			set
			{
				_charttemplateid = value;
				initcharttemplateid = true;
			}
		}

		/// <summary>
		/// Gets or sets the TaxIdNumber property.
		/// </summary>
		[PropertyDescription(MaxLength=20, LogicalFieldType=LogicalFieldType.None, Label="Tax Identification Number", Hint="Tax Identification Number", Required=false, Scale=0)]
		public virtual string TaxIdNumber
		{
			get
			{
				if (bllObj != null && !inittaxidnumber)
				{
					inittaxidnumber = true;
					_taxidnumber = bllObj.TaxIdNumber;
				}

				return _taxidnumber;
			}
			set
			{
				_taxidnumber = value;
				inittaxidnumber = true;
			}
		}

		/// <summary>
		/// Gets or sets the WebPortalDisplayName property.
		/// </summary>
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.None, Label="Web Portal Display Name", Hint="The name to display to Patients in the Web Portal.", Required=false, Scale=0)]
		public virtual string WebPortalDisplayName
		{
			get
			{
				if (bllObj != null && !initwebportaldisplayname)
				{
					initwebportaldisplayname = true;
					_webportaldisplayname = bllObj.WebPortalDisplayName;
				}

				return _webportaldisplayname;
			}
			set
			{
				_webportaldisplayname = value;
				initwebportaldisplayname = true;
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
			// Values set here stay on the model only and are not written back to bllObj.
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
			// Follows the same load-once rule as every other property. With no BLL object and no
			// set, it returns null.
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
			// Goes through the DivisionId property, not its field, so the lazy copy from bllObj
			// applies. With no BLL object and no ID set, the result is null.
			get
			{
				return DivisionId;
			}
		}
	}
}
