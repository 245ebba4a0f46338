/*
 * Presents a MechanismBLL object as a web API model through eleven properties that load lazily
 * from it and can be overridden on the model. Every getter checks bllObj and its own init flag; on
 * the first read it raises the flag and copies the bllObj value, and after that it returns the
 * cached field. Setters write the field and raise the flag, so a value set on the model, null
 * included, masks bllObj for good. With the parameterless constructor bllObj is null and all
 * properties behave as plain fields. UniqueNumber reads MechanismId and inherits its caching.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    public class MechanismModelBase : EntityModelBase<MechanismBLL>
    {

        /// <summary>
        /// Without a bllObj the getters never copy anything, so unset properties stay null.
        /// </summary>
        protected MechanismModelBase()
        {

        }

        protected MechanismModelBase(MechanismBLL bllObj)
            : base(bllObj)
        {
            // Kept in a readonly field besides being passed to the base class; all getters below
            // read through this one reference.
            this.bllObj = bllObj;
        }
		
		/// <summary>
		/// Backing fields, one per property; the value in each only counts once its init flag is
		/// true.
		/// </summary>
		private string _fulldranelixbasicmechanismcode;               
        private int? _mechanismid;               
        private string _name;               
        private DranelixInjuryMechBasicCode? _dranelixcode;               
        private bool? _active;               
        private string _createuser;               
        private DateTime? _createdate;               
        private string _updateuser;               
        private DateTime? _updatedate;               
        private string _deleteuser;               
        private DateTime? _deletedate;        
		protected readonly MechanismBLL bllObj;
		
		/// <summary>
		/// Flags mark which fields are already loaded or assigned; a true flag means bllObj is no
		/// longer read for that property.
		/// </summary>
		private bool initfulldranelixbasicmechanismcode;		
        private bool initmechanismid;		
        private bool initname;		
        private bool initdranelixcode;		
        private bool initactive;		
        private bool initcreateuser;		
        private bool initcreatedate;		
        private bool initupdateuser;		
        private bool initupdatedate;		
        private bool initdeleteuser;		
        private bool initdeletedate;        
		/// <summary>
		/// The attribute is metadata only; its MaxLength of -1 and the other settings are not
		/// applied by this property's code.
		/// </summary>
		[PropertyDescription(MaxLength = -1, Label = "Dranelix Code", Hint = "The Dranelix Code for the sport basic mechanism.", Required = false, Scale = 0)]
        public virtual string FullDranelixBasicMechanismCode
        {
            get{
                // The string is copied from bllObj.FullDranelixBasicMechanismCode on first read,
                // not built from this model's DranelixCode.
                if(!(bllObj == null)&&!initfulldranelixbasicmechanismcode){
                    initfulldranelixbasicmechanismcode = true;
                    // The flag is already true when this read runs, so if it throws, later gets
                    // return null without asking bllObj again.
                    _fulldranelixbasicmechanismcode = bllObj.FullDranelixBasicMechanismCode;
                }
                return _fulldranelixbasicmechanismcode;
            }
            set
            {
                // Setting this does not change DranelixCode, and setting DranelixCode does not
                // change this; each caches on its own.
                _fulldranelixbasicmechanismcode = value;
                initfulldranelixbasicmechanismcode = true;
            }
        }
        
		/// <summary>
		/// The attribute settings are not checked when the value is set or read.
		/// </summary>
		[PropertyDescription(MaxLength = 9, Label = "Mechanism ID", Hint = "The Sport Season in which the Injury occurred.", Required = false, Scale = 0)]
        public virtual int? MechanismId
        {
            get{
                if(!(bllObj == null)&&!initmechanismid){
                    // Example: a record whose MechanismId is 4 gives 4 on first read; assigning 5
                    // later makes reads return 5 while bllObj still holds 4.
                    initmechanismid = true;
                    _mechanismid = bllObj.MechanismId;
                }
                return _mechanismid;
            }
            set
            {
                _mechanismid = value;
                initmechanismid = true;
            }
        }
        
		/// <summary>
		/// Required is true and MaxLength is 80, yet the setter stores any string, null included.
		/// </summary>
		[PropertyDescription(MaxLength = 80, Label = "Name", Hint = "The Name of the Sports Mechanism.", Required = true, Scale = 0)]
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
		/// DranelixCode is nullable, so a set of null marks the property initialised and returns
		/// null rather than the bllObj code.
		/// </summary>
		[PropertyDescription(MaxLength = 9, Label = "Dranelix Code", Hint = "The Dranelix basic mechanism code for an injury.", Required = false, Scale = 0)]
        public virtual DranelixInjuryMechBasicCode? DranelixCode
        {
            get{
                // This copy happens once; a change to bllObj.DranelixCode after the first read is
                // not seen through this model.
                if(!(bllObj == null)&&!initdranelixcode){
                    initdranelixcode = true;
                    _dranelixcode = bllObj.DranelixCode;
                }
                return _dranelixcode;
            }
            set
            {
                _dranelixcode = value;
                initdranelixcode = true;
            }
        }
        
		[PropertyDescription(MaxLength = 1, Label = "Active", Hint = "Indicates if the Mechanism is active.", Required = false, Scale = 0)]
        public virtual bool? Active
        {
            get{
                // Active loads on its own flag, so reading Name or MechanismId does not fetch it.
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
                // The audit properties below follow the same once-only copy, each independent of
                // the others.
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
                // Setting DeleteDate before any read means bllObj.DeleteDate is never consulted on
                // this model.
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
                // Reads through the MechanismId property, so it triggers the lazy load if needed
                // and reports an id assigned on the model.
                return this.MechanismId;
            }
        }
    }
}
