/*
 * Exposes a code folder record to the web API layer as nullable, overridable properties over a
 * CodeFolderBLL object, using the same lazy-copy scheme as the clinical code model. Each property
 * reads its value from the business object once, on the first get, then serves its cached backing
 * field. An assignment replaces and freezes the value. Without a business object, the properties
 * are plain stored values, and UniqueNumber reports CodeFolderId.
 */
namespace EvmeTra.WebAPI.Common.Models
{
    using System;
    using System.Web;
    using System.Net.Http;
    using System.Web.Http;
    
    using Newtonsoft.Json;
    
    using SelveMex.Common.Shared;
    using SelveMex.Common.Shared.Enums;
    
    public class CodeFolderModelBase : EntityModelBase<SelveMex.Common.BLL.Lookup.CodeFolderBLL>
    {
        /// <summary>
        /// Backing fields start at null. Each is filled either by the first read from bllObj or by
        /// a setter, and is tracked by its matching init flag below.
        /// </summary>
        private Nullable<int> _codefolderid;
        private string _name;
        private Nullable<SelveMex.Common.BLL.CodeFolderType> _foldertype;
        private Nullable<bool> _defaulttoopen;
        private string _createuser;
        private Nullable<System.DateTime> _createdate;
        private string _updateuser;
        private Nullable<System.DateTime> _updatedate;
        private string _deleteuser;
        private Nullable<System.DateTime> _deletedate;
        
        /// <summary>
        /// Typed reference set only by the constructor. When it is null, every getter skips the
        /// copy and returns the backing field.
        /// </summary>
        protected readonly SelveMex.Common.BLL.Lookup.CodeFolderBLL bllObj;
        
        /// <summary>
        /// Init flags are raised on the first read or on any assignment and are never cleared in
        /// this class, so each property consults bllObj at most once.
        /// </summary>
        private bool initcodefolderid;
        
        private bool initname;
        
        private bool initfoldertype;
        
        private bool initdefaulttoopen;
        
        private bool initcreateuser;
        
        private bool initcreatedate;
        
        private bool initupdateuser;
        
        private bool initupdatedate;
        
        private bool initdeleteuser;
        
        private bool initdeletedate;
        
        /// <summary>
        /// Leaves bllObj null, so all properties return null until assigned.
        /// </summary>
        protected CodeFolderModelBase()
        {
        }
        
        /// <summary>
        /// Passes the business object to the base class and keeps a typed copy. Property values are
        /// copied later, one at a time, on first read.
        /// </summary>
        protected CodeFolderModelBase(SelveMex.Common.BLL.Lookup.CodeFolderBLL bllObj) : 
                base(bllObj)
        {
            this.bllObj = bllObj;
        }
        
        /// <summary>
        /// Example: with bllObj.CodeFolderId = 5, the first read caches 5. Setting 7 afterwards
        /// makes both this property and UniqueNumber return 7.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Code Folder ID", Hint="The unique number of the Code Folder record.", Required=false, Scale=0)]
        public virtual Nullable<int> CodeFolderId
        {
            get
            {
                if ((bllObj != null)
                            && (initcodefolderid == false))
                {
                    // The flag is set before bllObj is read. If that read throws, later reads
                    // return the cached null and do not retry.
                    this.initcodefolderid = true;
                    this._codefolderid = bllObj.CodeFolderId;
                }
                return this._codefolderid;
            }
            set
            {
                // Assigning marks the property loaded, so the business object's value is never
                // consulted for it afterwards, even if nothing had been read yet.
                this._codefolderid = value;
                this.initcodefolderid = true;
            }
        }
        
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Name", Hint="The Name of the Code Folder.", Required=true, Scale=0)]
        public virtual string Name
        {
            get
            {
                if ((bllObj != null)
                            && (initname == false))
                {
                    this.initname = true;
                    this._name = bllObj.Name;
                }
                return this._name;
            }
            set
            {
                this._name = value;
                this.initname = true;
            }
        }
        
        /// <summary>
        /// The enum is copied unchanged from bllObj.FolderType. Required is declared but not
        /// enforced, so null can be assigned.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Code Folder Type", Hint="The type of Code Folder e.g. Procedure, Lab etc.", Required=true, Scale=0)]
        public virtual Nullable<SelveMex.Common.BLL.CodeFolderType> FolderType
        {
            get
            {
                if ((bllObj != null)
                            && (initfoldertype == false))
                {
                    this.initfoldertype = true;
                    this._foldertype = bllObj.FolderType;
                }
                return this._foldertype;
            }
            set
            {
                this._foldertype = value;
                this.initfoldertype = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Default To Open", Hint="When true the folder will default to open.", Required=true, Scale=0)]
        public virtual Nullable<bool> DefaultToOpen
        {
            get
            {
                if ((bllObj != null)
                            && (initdefaulttoopen == false))
                {
                    this.initdefaulttoopen = true;
                    this._defaulttoopen = bllObj.DefaultToOpen;
                }
                return this._defaulttoopen;
            }
            set
            {
                this._defaulttoopen = value;
                this.initdefaulttoopen = true;
            }
        }
        
        /// <summary>
        /// The audit fields are settable and cached like the others. An assigned value hides the
        /// record's own value.
        /// </summary>
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if ((bllObj != null)
                            && (initcreateuser == false))
                {
                    this.initcreateuser = true;
                    this._createuser = bllObj.CreateUser;
                }
                return this._createuser;
            }
            set
            {
                this._createuser = value;
                this.initcreateuser = true;
            }
        }
        
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual Nullable<System.DateTime> CreateDate
        {
            get
            {
                if ((bllObj != null)
                            && (initcreatedate == false))
                {
                    this.initcreatedate = true;
                    this._createdate = bllObj.CreateDate;
                }
                return this._createdate;
            }
            set
            {
                this._createdate = value;
                this.initcreatedate = true;
            }
        }
        
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Update User", Hint="", Required=false, Scale=0)]
        public virtual string UpdateUser
        {
            get
            {
                if ((bllObj != null)
                            && (initupdateuser == false))
                {
                    this.initupdateuser = true;
                    this._updateuser = bllObj.UpdateUser;
                }
                return this._updateuser;
            }
            set
            {
                this._updateuser = value;
                this.initupdateuser = true;
            }
        }
        
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual Nullable<System.DateTime> UpdateDate
        {
            get
            {
                if ((bllObj != null)
                            && (initupdatedate == false))
                {
                    this.initupdatedate = true;
                    this._updatedate = bllObj.UpdateDate;
                }
                return this._updatedate;
            }
            set
            {
                this._updatedate = value;
                this.initupdatedate = true;
            }
        }
        
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Delete User", Hint="", Required=false, Scale=0)]
        public virtual string DeleteUser
        {
            get
            {
                if ((bllObj != null)
                            && (initdeleteuser == false))
                {
                    this.initdeleteuser = true;
                    this._deleteuser = bllObj.DeleteUser;
                }
                return this._deleteuser;
            }
            set
            {
                this._deleteuser = value;
                this.initdeleteuser = true;
            }
        }
        
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.EntityAttribute, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual Nullable<System.DateTime> DeleteDate
        {
            get
            {
                if ((bllObj != null)
                            && (initdeletedate == false))
                {
                    this.initdeletedate = true;
                    this._deletedate = bllObj.DeleteDate;
                }
                return this._deletedate;
            }
            set
            {
                this._deletedate = value;
                this.initdeletedate = true;
            }
        }
        
        /// <summary>
        /// Reads through the CodeFolderId property, so the lazy copy runs if needed. Its value
        /// follows any assignment to CodeFolderId.
        /// </summary>
        public override Nullable<int> UniqueNumber
        {
            get
            {
                return this.CodeFolderId;
            }
        }
    }
}
