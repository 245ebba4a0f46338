/*
 * Wraps a LabStorageBLL object as a web API model whose properties read through to it lazily and
 * can be overridden locally. Each property pairs a backing field with an init flag. The first get
 * copies the value from bllObj and raises the flag, and every later get returns that cached copy,
 * so the model keeps a snapshot taken at first read. A set stores the value and raises the flag,
 * which from then on hides the bllObj value, even when the value set is null. Built without a
 * bllObj, the model is a plain holder whose unset properties read as null, and UniqueNumber
 * follows LabStorageId under the same rules.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    public class LabStorageModelBase : EntityModelBase<LabStorageBLL>
    {

        /// <summary>
        /// Leaves bllObj null, so no getter ever reads through and each property returns only what
        /// was set on it, or null.
        /// </summary>
        protected LabStorageModelBase()
        {

        }

        protected LabStorageModelBase(LabStorageBLL bllObj)
            : base(bllObj)
        {
            // The same object goes to the base class and into this readonly field, which every
            // getter reads from; it cannot be swapped after construction.
            this.bllObj = bllObj;
        }
		
		/// <summary>
		/// Each backing field holds either the value copied from bllObj on first read or the value
		/// last assigned; its content only counts once the matching init flag is true.
		/// </summary>
		private int? _labstorageid;               
        private string _name;               
        private bool? _active;               
        private string _createuser;               
        private DateTime? _createdate;               
        private string _updateuser;               
        private DateTime? _updatedate;               
        private string _deleteuser;               
        private DateTime? _deletedate;        
		protected readonly LabStorageBLL bllObj;
		
		/// <summary>
		/// One flag per property: false means the field has not been filled yet, true means the
		/// field is the answer until the next set.
		/// </summary>
		private bool initlabstorageid;		
        private bool initname;		
        private bool initactive;		
        private bool initcreateuser;		
        private bool initcreatedate;		
        private bool initupdateuser;		
        private bool initupdatedate;		
        private bool initdeleteuser;		
        private bool initdeletedate;        
		/// <summary>
		/// The attribute only carries metadata; neither the getter nor the setter checks MaxLength
		/// or Required against the value.
		/// </summary>
		[PropertyDescription(MaxLength = 9, Label = "Lab Storage ID", Hint = "Storage Unique Number", Required = false, Scale = 0)]
        public virtual int? LabStorageId
        {
            get{
                // The flag is raised before bllObj is read, so if that read throws, later gets
                // return the field's current value (null at first) instead of trying bllObj again.
                if(!(bllObj == null)&&!initlabstorageid){
                    initlabstorageid = true;
                    _labstorageid = bllObj.LabStorageId;
                }
                return _labstorageid;
            }
            set
            {
                // Example: on a model wrapping a record with id 12, setting LabStorageId to null
                // makes later gets return null, not 12, because the flag is already true.
                _labstorageid = value;
                initlabstorageid = true;
            }
        }
        
		/// <summary>
		/// Required is true here, yet the setter accepts null and an empty string alike.
		/// </summary>
		[PropertyDescription(MaxLength = 40, Label = "Name", Hint = "Storage Type Name.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get{
                // A name read once stays fixed on this model even if bllObj.Name changes later,
                // since the flag stops any second copy.
                if(!(bllObj == null)&&!initname){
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
        
		[PropertyDescription(MaxLength = 1, Label = "Active", Hint = "Active Indicator", Required = false, Scale = 0)]
        public virtual bool? Active
        {
            get{
                if(!(bllObj == null)&&!initactive){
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
        
		[PropertyDescription(MaxLength = 60, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get{
                // The four audit fields below cache the same way, each on its own flag, so reading
                // CreateUser does not load CreateDate.
                if(!(bllObj == null)&&!initcreateuser){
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
        
		[PropertyDescription(MaxLength = 0, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get{
                if(!(bllObj == null)&&!initcreatedate){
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
        
		[PropertyDescription(MaxLength = 60, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get{
                if(!(bllObj == null)&&!initupdateuser){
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
        
		[PropertyDescription(MaxLength = 0, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get{
                if(!(bllObj == null)&&!initupdatedate){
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
        
		[PropertyDescription(MaxLength = 60, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get{
                if(!(bllObj == null)&&!initdeleteuser){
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
        
		[PropertyDescription(MaxLength = 0, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            // DeleteDate is copied on first read like the rest; a model that never reads it never
            // touches bllObj.DeleteDate.
            get{
                if(!(bllObj == null)&&!initdeletedate){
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
        
        public override int? UniqueNumber
        {
            get {
                // Goes through the LabStorageId property, not its field, so an unread id is
                // fetched from bllObj here, and an id set on the model is what UniqueNumber
                // reports.
                return this.LabStorageId;
            }
        }
    }
}
