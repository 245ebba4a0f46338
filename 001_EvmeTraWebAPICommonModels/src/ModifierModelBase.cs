/*
 * Lets a web API expose a ModifierBLL object through twelve properties that copy from it on demand
 * and accept local overrides. Each getter checks that bllObj exists and its own init flag is still
 * false, then raises the flag and copies one value; after that the cached field is returned. Each
 * setter stores the value and raises the same flag, so assigned values, null included, replace
 * whatever bllObj holds for that property. A model made with the parameterless constructor has no
 * bllObj, so its properties act as plain fields. UniqueNumber is taken from ModifierId and follows
 * the same rules.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    public class ModifierModelBase : EntityModelBase<ModifierBLL>
    {

        /// <summary>
        /// bllObj stays null on this path, so getters return only assigned values, and null for
        /// anything unset.
        /// </summary>
        protected ModifierModelBase()
        {

        }

        protected ModifierModelBase(ModifierBLL bllObj)
            : base(bllObj)
        {
            // The reference is passed to the base class and also held in this readonly field;
            // every getter below reads from it and it cannot be replaced.
            this.bllObj = bllObj;
        }
		
		/// <summary>
		/// Backing fields for the twelve properties; each holds a usable value only after its init
		/// flag below becomes true.
		/// </summary>
		private string _displaytext;               
        private int? _modifierid;               
        private string _code;               
        private string _description;               
        private string _shortdescription;               
        private bool? _active;               
        private string _createuser;               
        private DateTime? _createdate;               
        private string _updateuser;               
        private DateTime? _updatedate;               
        private string _deleteuser;               
        private DateTime? _deletedate;        
		protected readonly ModifierBLL bllObj;
		
		/// <summary>
		/// Flags track which fields are filled; once a flag is true the matching property never
		/// reads bllObj again.
		/// </summary>
		private bool initdisplaytext;		
        private bool initmodifierid;		
        private bool initcode;		
        private bool initdescription;		
        private bool initshortdescription;		
        private bool initactive;		
        private bool initcreateuser;		
        private bool initcreatedate;		
        private bool initupdateuser;		
        private bool initupdatedate;		
        private bool initdeleteuser;		
        private bool initdeletedate;        
		/// <summary>
		/// DisplayText has an empty label and hint and a MaxLength of -1; the getter and setter
		/// ignore all of these settings.
		/// </summary>
		[PropertyDescription(MaxLength = -1, Label = "", Hint = "", Required = false, Scale = 0)]
        public virtual string DisplayText
        {
            get{
                // DisplayText is copied from bllObj.DisplayText, not composed from Code or
                // Description on this model, so setting those does not change it.
                if(!(bllObj == null)&&!initdisplaytext){
                    initdisplaytext = true;
                    // The flag is raised before this read, so if bllObj.DisplayText throws, later
                    // gets return null without retrying.
                    _displaytext = bllObj.DisplayText;
                }
                return _displaytext;
            }
            set
            {
                _displaytext = value;
                initdisplaytext = true;
            }
        }
        
		/// <summary>
		/// Like every attribute here, these settings are metadata and the property code enforces
		/// none of them.
		/// </summary>
		[PropertyDescription(MaxLength = 9, Label = "Modifier ID", Hint = "The unique number of the Modifier.", Required = false, Scale = 0)]
        public virtual int? ModifierId
        {
            get{
                if(!(bllObj == null)&&!initmodifierid){
                    // Example: a modifier with ModifierId 3 returns 3 on first read; setting
                    // ModifierId to null afterwards makes reads return null.
                    initmodifierid = true;
                    _modifierid = bllObj.ModifierId;
                }
                return _modifierid;
            }
            set
            {
                _modifierid = value;
                initmodifierid = true;
            }
        }
        
		/// <summary>
		/// Code is marked Required with a MaxLength of 2, but the setter stores any string, longer
		/// ones and null included.
		/// </summary>
		[PropertyDescription(MaxLength = 2, Label = "Code", Hint = "The Modifier Code that can be used in billing and reporting.", Required = true, Scale = 0)]
        public virtual string Code
        {
            get{
                if(!(bllObj == null)&&!initcode){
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
		/// Description allows 2000 characters against 200 for ShortDescription; the two are cached
		/// separately and never derived from each other.
		/// </summary>
		[PropertyDescription(MaxLength = 2000, Label = "Description", Hint = "The description of the modifier.", Required = true, Scale = 0)]
        public virtual string Description
        {
            get{
                if(!(bllObj == null)&&!initdescription){
                    initdescription = true;
                    _description = bllObj.Description;
                }
                return _description;
            }
            set
            {
                _description = value;
                initdescription = true;
            }
        }
        
		[PropertyDescription(MaxLength = 200, Label = "Short Description", Hint = "The short description of the modifier.", Required = false, Scale = 0)]
        public virtual string ShortDescription
        {
            get{
                if(!(bllObj == null)&&!initshortdescription){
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
        
		[PropertyDescription(MaxLength = 1, Label = "Active", Hint = "Indicates if the Modifier is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get{
                // Active is nullable even though it is marked Required, so null can be set and is
                // returned as is.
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
                // The audit properties from here on each load from bllObj on their own first read,
                // independent of the rest.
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
                // After DeleteDate is read once, later changes to bllObj.DeleteDate do not show
                // through this model.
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
                // Uses the ModifierId property, so an unread id is loaded from bllObj here, and an
                // id assigned on the model is what UniqueNumber returns.
                return this.ModifierId;
            }
        }
    }
}
