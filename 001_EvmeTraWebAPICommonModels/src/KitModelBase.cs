/*
 * Presents a kit record as a model whose fourteen nullable properties lazily copy their values
 * from a wrapped KitBLL. A property is filled on its first read when bllObj is present, and from
 * then on returns its own cached copy. Any assignment replaces that copy and stops the property
 * from ever reading bllObj again, and the setters here do not write to bllObj. Built with the
 * parameterless constructor, the model has no source and returns only what was assigned.
 * UniqueNumber resolves through KitId, so the record's identity follows the same rule.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.Inventory;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    #region Base
    /// <summary>
    /// This class provides the base DTO implementation for the Kit entity.
    /// </summary>
    public class KitModelBase : EntityModelBase<KitBLL>
    {
        #region Properties

        /// <summary>
        /// Backing fields for the fourteen accessors. Each starts null and holds a real value only
        /// once its matching init flag is true, either from a copy out of bllObj or from an
        /// assignment.
        /// </summary>
        private int? _patientid;
        
        private int? _kitid;
        
        private int? _kittemplateid;
        
        private string _name;
        
        private bool? _active;
        
        private bool? _discontinued;
        
        private string _note;

        private string _barcode;
        
        private string _createuser;
        
        private DateTime? _createdate;
        
        private string _updateuser;
        
        private DateTime? _updatedate;
        
        private string _deleteuser;
        
        private DateTime? _deletedate;

        #endregion Properties
        
        /// <summary>
        /// The underlying BLL object being wrapped by <see cref="KitModelBase"/>.
        /// </summary>
        protected readonly KitBLL bllObj;
        
        /// <summary>
        /// Flags pairing one-to-one with the backing fields. Each is set by the first get that
        /// finds bllObj, or by any set, and is never cleared in this class, so a copied or assigned
        /// value stays for the model's lifetime.
        /// </summary>
        private bool initpatientid, initkitid, initkittemplateid, initname, initactive,
            initdiscontinued, initnote, initbarcode, initcreateuser, initcreatedate, 
        	initupdateuser, initupdatedate, initdeleteuser, initdeletedate;
        
        #region Constructors
        
        /// <summary>
        /// This is the default constructor for the KitModelBase class.
        /// </summary>
        protected KitModelBase() : base() {}
        
        /// <summary>
        /// This is the constructor that is used during normal operating situations.
        /// </summary>
        protected KitModelBase(KitBLL bllObj) : base(bllObj) 
        { 
            // The typed reference the accessors read; the parameterless constructor leaves it
            // null, so a model built that way returns only what has been assigned.
            this.bllObj = bllObj;
        }
        
        #endregion Constructors

        #region Accessors
        
        /// <summary>
        /// The Patiient Id.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Patiient Id", Hint="", Required=false, Scale=0)]
        public virtual int? PatientId
        {
            get
            {
                // Copies from bllObj at most once; after that the cached value is returned even if
                // bllObj.PatientId changes.
                if ((bllObj != null) && (! initpatientid))
                {
                    // Raised before the read, so an exception from bllObj.PatientId leaves the
                    // flag set, and later gets return null without retrying.
                    initpatientid = true;
                    _patientid = bllObj.PatientId;
                }
                
                return _patientid;
            }
            set
            {
                _patientid = value;
                // Setting the flag makes the assigned value, even null, win over bllObj on every
                // later get; bllObj itself is not updated.
                initpatientid = true;
            }
        }
        
        /// <summary>
        /// The unique number of the Kit Record.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Kit Id", Hint="The unique number of the Kit Record.", Required=false, Scale=0)]
        public virtual int? KitId
        {
            // KitId backs UniqueNumber below, so reading UniqueNumber also triggers this one-time
            // copy.
            get
            {
                if ((bllObj != null) && (! initkitid))
                {
                    initkitid = true;
                    _kitid = bllObj.KitId;
                }
                
                return _kitid;
            }
            set
            {
                _kitid = value;
                initkitid = true;
            }
        }
        
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Kit Template Id", Hint="", Required=true, Scale=0)]
        public virtual int? KitTemplateId
        {
            get
            {
                if ((bllObj != null) && (! initkittemplateid))
                {
                    initkittemplateid = true;
                    // Copied on first read like the others; although its metadata marks it
                    // required, this accessor accepts and returns null.
                    _kittemplateid = bllObj.KitTemplateId;
                }
                
                return _kittemplateid;
            }
            set
            {
                _kittemplateid = value;
                initkittemplateid = true;
            }
        }
        
        /// <summary>
        /// The Name of the Kit.
        /// </summary>
        [PropertyDescription(MaxLength=50, LogicalFieldType=LogicalFieldType.Custom, Label="Name", Hint="The Name of the Kit.", Required=true, Scale=0)]
        public virtual string Name
        {
            get
            {
                if ((bllObj != null) && (! initname))
                {
                    initname = true;
                    // Example: bllObj.Name is "Kit A", and the first get copies and returns it.
                    // After Name = "Kit B" is set, gets return "Kit B" while bllObj still holds
                    // "Kit A".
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
        /// Active
        /// </summary>
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Custom, Label="Active", Hint="Active", Required=true, Scale=0)]
        public virtual bool? Active
        {
            get
            {
                if ((bllObj != null) && (! initactive))
                {
                    initactive = true;
                    // Active and Discontinued are separate nullable values read independently;
                    // this class does not relate them, so any combination, including null, can be
                    // returned.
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
        /// Discontinued
        /// </summary>
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Custom, Label="Discontinued", Hint="Discontinued", Required=true, Scale=0)]
        public virtual bool? Discontinued
        {
            get
            {
                if ((bllObj != null) && (! initdiscontinued))
                {
                    initdiscontinued = true;
                    _discontinued = bllObj.Discontinued;
                }
                
                return _discontinued;
            }
            set
            {
                _discontinued = value;
                initdiscontinued = true;
            }
        }
        
        /// <summary>
        /// Note.
        /// </summary>
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Custom, Label="Note", Hint="Note.", Required=false, Scale=0)]
        public virtual string Note
        {
            get
            {
                if ((bllObj != null) && (! initnote))
                {
                    initnote = true;
                    // No length check happens here; the string from bllObj or the setter is
                    // returned as is.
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
        /// Barcode.
        /// </summary>
        [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.Custom, Label = "Barcode", Hint = "Barcode.", Required = false, Scale = 0)]
        public virtual string BarCode
        {
            get
            {
                if ((bllObj != null) && (!initbarcode))
                {
                    initbarcode = true;
                    // Reads bllObj.BarCode once, under the same flag rule as the other fields, and
                    // stores it in _barcode.
                    _barcode = bllObj.BarCode;
                }

                return _barcode;
            }
            set
            {
                _barcode = value;
                initbarcode = true;
            }
        }

        /// <summary>
        /// The User that created the Kit Record
        /// </summary>
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Custom, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if ((bllObj != null) && (! initcreateuser))
                {
                    initcreateuser = true;
                    // The audit accessors from here down are settable like the rest, so values
                    // assigned to the model can differ from those still held in bllObj.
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
        /// The date that the Kit Record was created.
        /// </summary>
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Custom, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual DateTime? CreateDate
        {
            get
            {
                if ((bllObj != null) && (! initcreatedate))
                {
                    initcreatedate = true;
                    _createdate = bllObj.CreateDate;
                }
                
                return _createdate;
            }
            set
            {
                _createdate = value;
                initcreatedate = true;
            }
        }
        
        /// <summary>
        /// The User that updated the Kit Record.
        /// </summary>
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Custom, Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser
        {
            get
            {
                if ((bllObj != null) && (! initupdateuser))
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
        /// The date that the Kit Record was last updated.
        /// </summary>
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Custom, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
                if ((bllObj != null) && (! initupdatedate))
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
        /// The User that deleted the Kit Record.
        /// </summary>
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Custom, Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser
        {
            get
            {
                if ((bllObj != null) && (! initdeleteuser))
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
        /// The date that the Kit Record was deleted.
        /// </summary>
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Custom, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
                if ((bllObj != null) && (! initdeletedate))
                {
                    initdeletedate = true;
                    _deletedate = bllObj.DeleteDate;
                }
                
                return _deletedate;
            }
            set
            {
                // Assigning a delete date only changes what this model reports; nothing in bllObj
                // is marked or altered by this setter.
                _deletedate = value;
                initdeletedate = true;
            }
        }
        
        #endregion Accessors
        
        #region Overrides
        
        /// <summary>
        /// Overrides the base identity with KitId. It is null when no id came from bllObj or from a
        /// setter.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                // Reading _kitid directly would return null before the first KitId get, even with
                // a wrapped object present.
                return this.KitId;
            }
        }
        
        #endregion Overrides
    }
    #endregion Base
}
