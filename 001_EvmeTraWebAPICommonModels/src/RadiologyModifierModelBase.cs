#pragma warning disable 0108 // 'XX' hides inherited member 'YY'. Use the new keyword if hiding was intended



using System;
using System.ComponentModel;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
    /* 
    *  Represents the model for the RadiologyModifierBLL BLL Object
    */
    public class RadiologyModifierModelBase : EntityModelBase<RadiologyModifierBLL>
    {
        private System.Nullable<int> _radiologymodifierid;
        private System.Nullable<int> _radiologyid;
        private string _code;
        private string _description;
        private string _createuser;
        private System.Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private System.Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private System.Nullable<System.DateTime> _deletedate;

        /// <summary>
        /// Readonly business object, null after the parameterless constructor. In that case getters
        /// return only what was assigned on the model.
        /// </summary>
        protected readonly RadiologyModifierBLL bllObj;
        /// <summary>
        /// These flags are never cleared in this class, so the model keeps its first loaded or
        /// assigned value for each property.
        /// </summary>
        private bool initradiologymodifierid;
        private bool initradiologyid;
        private bool initcode;
        private bool initdescription;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        protected RadiologyModifierModelBase()
        {
        }

        /// <summary>
        /// Keeps the BLL object both in the base class and in this class's own field, which the
        /// getters read.
        /// </summary>
        protected RadiologyModifierModelBase(RadiologyModifierBLL bllObj)
            : base(bllObj)
        {
            this.bllObj = bllObj;
        }

		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Radiology Modifier ID", Hint="The unique number of the Radiology Modifier record.", Required=false, Scale=0)]
        public virtual System.Nullable<int> RadiologyModifierId
        {
            // The flag is raised before bllObj is read. A throwing BLL getter therefore leaves the
            // field at null, and the read is not retried later.
            get
            {
                if(bllObj != null && !initradiologymodifierid)
                {
                    initradiologymodifierid = true;
                    _radiologymodifierid = bllObj.RadiologyModifierId;
                }
                return _radiologymodifierid;
            }
            // Example: after RadiologyModifierId is set to 7 on a model over a BLL object holding
            // 3, every read returns 7, and UniqueNumber reports 7.
            set
            {
                _radiologymodifierid = value; initradiologymodifierid = true;
            }
        }

		/// <summary>
		/// Links the modifier to an order by RadiologyId. The model does not check that such an
		/// order exists or match it against a RadiologyModelBase.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=9, LogicalFieldType=LogicalFieldType.String, Label="Radiology ID", Hint="The unique number of the Radiology Order associated with the Modifier.", Required=true, Scale=0)]
        public virtual System.Nullable<int> RadiologyId
        {
            get
            {
                if(bllObj != null && !initradiologyid)
                {
                    initradiologyid = true;
                    _radiologyid = bllObj.RadiologyId;
                }
                return _radiologyid;
            }
            set
            {
                _radiologyid = value; initradiologyid = true;
            }
        }

		/// <summary>
		/// Kept exactly as given: the length in the attribute is metadata only, and this setter
		/// does not enforce it.
		/// </summary>
		[PropertyDescriptionAttribute(MaxLength=2, LogicalFieldType=LogicalFieldType.String, Label="Code", Hint="The Modifier Code associated with a Radiology Order.", Required=true, Scale=0)]
        public virtual string Code
        {
            get
            {
                if(bllObj != null && !initcode)
                {
                    initcode = true;
                    _code = bllObj.Code;
                }
                return _code;
            }
            set
            {
                _code = value; initcode = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=2000, LogicalFieldType=LogicalFieldType.String, Label="Description", Hint="The Description of the Modifier related to a Radiology Order.", Required=true, Scale=0)]
        public virtual string Description
        {
            get
            {
                if(bllObj != null && !initdescription)
                {
                    initdescription = true;
                    _description = bllObj.Description;
                }
                return _description;
            }
            set
            {
                _description = value; initdescription = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=LogicalFieldType.String, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if(bllObj != null && !initcreateuser)
                {
                    initcreateuser = true;
                    _createuser = bllObj.CreateUser;
                }
                return _createuser;
            }
            set
            {
                _createuser = value; initcreateuser = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=LogicalFieldType.String, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                if(bllObj != null && !initcreatedate)
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                return _createdate;
            }
            set
            {
                _createdate = value; initcreatedate = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=LogicalFieldType.String, Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser
        {
            get
            {
                if(bllObj != null && !initupdateuser)
                {
                    initupdateuser = true;
                    _updateuser = bllObj.UpdateUser;
                }
                return _updateuser;
            }
            set
            {
                _updateuser = value; initupdateuser = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=LogicalFieldType.String, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if(bllObj != null && !initupdatedate)
                {
                    initupdatedate = true;
                    _updatedate = bllObj.UpdateDate;
                }
                return _updatedate;
            }
            set
            {
                _updatedate = value; initupdatedate = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=60, LogicalFieldType=LogicalFieldType.String, Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser
        {
            get
            {
                if(bllObj != null && !initdeleteuser)
                {
                    initdeleteuser = true;
                    _deleteuser = bllObj.DeleteUser;
                }
                return _deleteuser;
            }
            set
            {
                _deleteuser = value; initdeleteuser = true;
            }
        }

		[PropertyDescriptionAttribute(MaxLength=0, LogicalFieldType=LogicalFieldType.String, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if(bllObj != null && !initdeletedate)
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                return _deletedate;
            }
            set
            {
                _deletedate = value; initdeletedate = true;
            }
        }

        /// <summary>
        /// Identity of the modifier record, read through the RadiologyModifierId getter. The first
        /// UniqueNumber read can therefore be what loads that id from bllObj.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                return RadiologyModifierId;
            }
        }
    }
}
