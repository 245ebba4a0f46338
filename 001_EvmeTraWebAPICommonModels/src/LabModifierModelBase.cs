/*
 * Wraps a LabModifierBLL object as a Web API model whose properties read through to it lazily.
 * Each property has a backing field and a matching init flag. The first get copies the value from
 * bllObj and sets the flag, and later gets return the cached field, so changes made to bllObj
 * after that first read are not seen. A set stores the value and sets the flag, so the BLL value
 * is not read for that property afterwards, and nothing here writes it back to bllObj.
 * UniqueNumber exposes LabModifierId to the EntityModelBase contract.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;

using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using System.Xml.Serialization;
namespace EvmeTra.WebAPI.Common.Models
{
    public class LabModifierModelBase : EntityModelBase<LabModifierBLL>
    {

		/// <summary>
		/// Backing fields hold either the value copied from bllObj on first read or the value last
		/// assigned through a setter.
		/// </summary>
		private int? _labmodifierid;
		private int? _labid;
		private string _code;
		private string _description;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;
		/// <summary>
		/// Source record for the lazy reads; being readonly, it is fixed by the constructor and
		/// stays null for instances made with the parameterless constructor.
		/// </summary>
		protected readonly LabModifierBLL bllObj;
		/// <summary>
		/// One flag per property; true means the backing field is authoritative and bllObj is not
		/// consulted again for that property.
		/// </summary>
		private bool initlabmodifierid = false;
		private bool initlabid = false;
		private bool initcode = false;
		private bool initdescription = false;
		private bool initcreateuser = false;
		private bool initcreatedate = false;
		private bool initupdateuser = false;
		private bool initupdatedate = false;
		private bool initdeleteuser = false;
		private bool initdeletedate = false;

		/// <summary>
		/// With no BLL object every getter skips the copy step and returns its backing field, which
		/// is null until a setter runs.
		/// </summary>
		protected LabModifierModelBase() { }
		/// <summary>
		/// The same instance goes to the base class and to the local field that the getters read.
		/// </summary>
		protected LabModifierModelBase(LabModifierBLL bllObj) : base(bllObj) {
			this.bllObj = bllObj;
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Scale = 0, Label = @"Lab Modifier ID",Hint = @"The unique number of the Lab Modifier record.",Required = false)]
		public virtual int? LabModifierId { 
			get {
				// The copy happens at most once per property, and an explicit set made earlier
				// also blocks it.
				if (bllObj != null && !initlabmodifierid) {
					initlabmodifierid = true;
					_labmodifierid = bllObj.LabModifierId;
				}
				return _labmodifierid; 
			}
			// Example: bllObj.LabModifierId is 7; reading gives 7, and assigning 12 then makes
			// every later read return 12, while this class leaves bllObj at 7.
			set {
				_labmodifierid = value;
				 initlabmodifierid = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 9, Scale = 0, Label = @"Lab ID",Hint = @"The unique number of the Lab Order associated with the Modifier.",Required = true)]
		public virtual int? LabId { 
			get {
				if (bllObj != null && !initlabid) {
					initlabid = true;
					_labid = bllObj.LabId;
				}
				return _labid; 
			}
			set {
				_labid = value;
				 initlabid = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 2, Scale = 0, Label = @"Code",Hint = @"The Modifier Code associated with a Lab Order.",Required = true)]
		public virtual string Code { 
			get {
				if (bllObj != null && !initcode) {
					initcode = true;
					_code = bllObj.Code;
				}
				return _code; 
			}
			// Assigning null counts as a real value: the flag is set, so a later get returns null
			// rather than falling back to bllObj.Code.
			set {
				_code = value;
				 initcode = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 2000, Scale = 0, Label = @"Description",Hint = @"The Description of the Modifier related to a Lab Order.",Required = true)]
		public virtual string Description { 
			get {
				if (bllObj != null && !initdescription) {
					initdescription = true;
					_description = bllObj.Description;
				}
				return _description; 
			}
			set {
				_description = value;
				 initdescription = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Scale = 0, Label = @"Create User",Hint = @"",Required = false)]
		public virtual string CreateUser { 
			get {
				if (bllObj != null && !initcreateuser) {
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser; 
			}
			set {
				_createuser = value;
				 initcreateuser = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Scale = 0, Label = @"Create Date",Hint = @"",Required = false)]
		public virtual DateTime? CreateDate { 
			get {
				if (bllObj != null && !initcreatedate) {
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate; 
			}
			// Audit dates follow the same copy-once rule, so a model read before bllObj's dates
			// change keeps the earlier values.
			set {
				_createdate = value;
				 initcreatedate = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Scale = 0, Label = @"Update User",Hint = @"",Required = false)]
		public virtual string UpdateUser { 
			get {
				if (bllObj != null && !initupdateuser) {
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser; 
			}
			set {
				_updateuser = value;
				 initupdateuser = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Scale = 0, Label = @"Update Date",Hint = @"",Required = false)]
		public virtual DateTime? UpdateDate { 
			get {
				if (bllObj != null && !initupdatedate) {
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate; 
			}
			set {
				_updatedate = value;
				 initupdatedate = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 60, Scale = 0, Label = @"Delete User",Hint = @"",Required = false)]
		public virtual string DeleteUser { 
			get {
				if (bllObj != null && !initdeleteuser) {
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser; 
			}
			set {
				_deleteuser = value;
				 initdeleteuser = true;
			}
		}
		[PropertyDescription(LogicalFieldType = LogicalFieldType.String, MaxLength = 0, Scale = 0, Label = @"Delete Date",Hint = @"",Required = false)]
		public virtual DateTime? DeleteDate { 
			get {
				if (bllObj != null && !initdeletedate) {
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate; 
			}
			set {
				_deletedate = value;
				 initdeletedate = true;
			}
		}
		/// <summary>
		/// Identity for the base class comes through the LabModifierId getter, so it triggers the
		/// lazy copy and reflects any value assigned to LabModifierId.
		/// </summary>
		public override int? UniqueNumber {
			get {
				return LabModifierId;
			}
		}
    }

}
