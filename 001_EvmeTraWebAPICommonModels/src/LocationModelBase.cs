/*
 * Exposes a LocationBLL object as a web API model through lazily cached, locally overridable
 * properties. Each getter copies its value from bllObj only on the first read, when bllObj is
 * present, then marks a per-property flag so later reads return the cached copy. A set writes the
 * field and marks the same flag, so assigned values, including null, win over bllObj from then on.
 * The parameterless constructor leaves bllObj null, which turns the model into a simple holder
 * whose unset properties are null. UniqueNumber returns LocationId and so shares its caching.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    public class LocationModelBase : EntityModelBase<LocationBLL>
    {

        /// <summary>
        /// With no bllObj, nothing is read through; properties report only assigned values, and
        /// null for the rest.
        /// </summary>
        protected LocationModelBase()
        {

        }

        protected LocationModelBase(LocationBLL bllObj)
            : base(bllObj)
        {
            // Stored in a readonly field after being passed to the base class; the getters read
            // this reference, and it stays the same for the model's lifetime.
            this.bllObj = bllObj;
        }
		
		/// <summary>
		/// Backing fields for the nine properties; each is meaningful only after its init flag
		/// below turns true.
		/// </summary>
		private int? _locationid;               
        private string _name;               
        private bool? _active;               
        private string _createuser;               
        private DateTime? _createdate;               
        private string _updateuser;               
        private DateTime? _updatedate;               
        private string _deleteuser;               
        private DateTime? _deletedate;        
		protected readonly LocationBLL bllObj;
		
		/// <summary>
		/// Per-property flags; once true, the backing field is returned as is and bllObj is not
		/// consulted for that property again.
		/// </summary>
		private bool initlocationid;		
        private bool initname;		
        private bool initactive;		
        private bool initcreateuser;		
        private bool initcreatedate;		
        private bool initupdateuser;		
        private bool initupdatedate;		
        private bool initdeleteuser;		
        private bool initdeletedate;        
		/// <summary>
		/// The PropertyDescription values are metadata only; the property code itself enforces none
		/// of them.
		/// </summary>
		[PropertyDescription(MaxLength = 9, Label = "Location ID", Hint = "The unique number of the Location record.", Required = false, Scale = 0)]
        public virtual int? LocationId
        {
            get{
                // The flag is set before the copy, so a throwing bllObj.LocationId leaves the flag
                // true and later reads return the field unchanged rather than retrying.
                if(!(bllObj == null)&&!initlocationid){
                    initlocationid = true;
                    _locationid = bllObj.LocationId;
                }
                return _locationid;
            }
            set
            {
                // Example: wrapping a record with LocationId 7 and setting 9 makes every later get
                // return 9; bllObj keeps 7, since the setter writes only the local field.
                _locationid = value;
                initlocationid = true;
            }
        }
        
		/// <summary>
		/// MaxLength is 20 here; a longer string is still stored, because the setter assigns
		/// without checking.
		/// </summary>
		[PropertyDescription(MaxLength = 20, Label = "Name", Hint = "The name of the Location.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get{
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
        
		/// <summary>
		/// Active is marked Required, but the nullable type lets null be set and returned.
		/// </summary>
		[PropertyDescription(MaxLength = 1, Label = "Active", Hint = "Indicates if the Location is active or inactive.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get{
                if(!(bllObj == null)&&!initactive){
                    // The first read fixes the value; if bllObj.Active changes afterwards, this
                    // model keeps reporting the copy it took.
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
                // The audit properties from here down cache independently, each loading from
                // bllObj only when it is first read.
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
            get{
                // Reading DeleteDate is enough to pin its value on the model; setting it first
                // means bllObj.DeleteDate is never read.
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
                // Uses the LocationId property, so it triggers the lazy copy if the id was not
                // read yet and reflects any id set on the model.
                return this.LocationId;
            }
        }
    }
}
