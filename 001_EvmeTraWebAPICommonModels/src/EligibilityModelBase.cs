/*
 * Exposes the fields of an EligibilityBLL business object as a Web API model, where each property
 * reads its value lazily from the wrapped object the first time it is read. Every property pairs a
 * nullable backing field with a Boolean flag. The getter copies the value from bllObj only when
 * bllObj exists and the flag is still false. The setter stores the given value and raises the
 * flag, so a value set on the model takes priority over the wrapped object. The override of
 * UniqueNumber maps the base class's identifier onto EligibilityId.
 */
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Enums;
using System;
using System.Web.Http;
using SelveMex.Common.Shared;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Model over EligibilityBLL; the constructor that takes an EligibilityBLL passes it to
    /// EntityModelBase and also keeps it in bllObj for the property getters.
    /// </summary>
    public class EligibilityModelBase : EntityModelBase<EligibilityBLL>
    {
       //Private Members
      private Nullable<int> _planid;
      /// <summary>
      /// Each backing field stays null until its property is either read while a business object is
      /// present or assigned directly.
      /// </summary>
      private Nullable<int> _eligibilityid;
      private string _name;
      private Nullable<System.DateTime> _effectivedate;
      private Nullable<System.DateTime> _expirationdate;
      private Nullable<bool> _active;
      private Nullable<bool> _disallowtermination;
      private Nullable<bool> _canschedulewebappointments;
      private string _createuser;
      private Nullable<System.DateTime> _createdate;
      private string _updateuser;
      private Nullable<System.DateTime> _updatedate;
      private string _deleteuser;
      private Nullable<System.DateTime> _deletedate;
      /// <summary>
      /// Set only by the constructor that takes a business object; with the default constructor it
      /// stays null, and every getter then just returns its backing field.
      /// </summary>
      protected readonly EligibilityBLL bllObj;
      /// <summary>
      /// One flag per property, true once the value has been loaded from bllObj or assigned;
      /// nothing resets a flag, so later changes on bllObj are not seen by that property.
      /// </summary>
      private Boolean initplanid;
      private Boolean initeligibilityid;
      private Boolean initname;
      private Boolean initeffectivedate;
      private Boolean initexpirationdate;
      private Boolean initactive;
      private Boolean initdisallowtermination;
      private Boolean initcanschedulewebappointments;
      private Boolean initcreateuser;
      private Boolean initcreatedate;
      private Boolean initupdateuser;
      private Boolean initupdatedate;
      private Boolean initdeleteuser;
      private Boolean initdeletedate;
      ///<summary>
      /// The default class constructor.
      ///</summary>
      protected EligibilityModelBase() : base() { }
      ///<summary>
      /// The base business logic layer constructor.
      ///</summary>
      protected EligibilityModelBase(EligibilityBLL bllObj) : base(bllObj) {this.bllObj = bllObj; }

      /// <summary>
      /// The attribute only describes the field (label, hint, length, whether it is required);
      /// neither the getter nor the setter checks these limits.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Plan", Hint = "The Eligibility Plan that is associated with the Eligibility value.  An Eligibility Plan can only be linked to one Eligibility value.", Required = false, Scale = 0)]
      public virtual System.Nullable<int>  PlanId
      {
         get
         {
            // Both conditions are needed: without the null check a model built with the default
            // constructor would fail here, and without the flag check every read would copy from
            // bllObj again and overwrite assigned values.
            if(bllObj != null && !initplanid)
            {
	            // The flag is raised before the business object is read, so if that read throws,
	            // later reads return the still-null field instead of trying again.
	            initplanid = true;
	            _planid = bllObj.PlanId;
            }
            return _planid;
         }
         // Writes only to the model: bllObj.PlanId is not changed. Example: on a model wrapping a
         // business object whose PlanId is 7, setting PlanId to 3 before any read makes later
         // reads return 3, never 7.
         set
         {
            _planid = value;
            initplanid = true;
         }
      }
      
      /// <summary>
      /// Also serves as the model's UniqueNumber, so reading that property loads this value from
      /// bllObj as well.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Eligibility ID", Hint = "The unique number of the Eligibility.", Required = false, Scale = 0)]
      public virtual System.Nullable<int>  EligibilityId
      {
         get
         {
            if(bllObj != null && !initeligibilityid)
            {
	            initeligibilityid = true;
	            _eligibilityid = bllObj.EligibilityId;
            }
            return _eligibilityid;
         }
         set
         {
            _eligibilityid = value;
            initeligibilityid = true;
         }
      }
      
      /// <summary>
      /// Marked Required with a limit of 200 characters, but null or longer strings are accepted
      /// here and returned unchanged.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 200, LogicalFieldType = LogicalFieldType.Default, Label = "Name", Hint = "The name of the Eligibility.", Required = true, Scale = 0)]
      public virtual System.String  Name
      {
         get
         {
            if(bllObj != null && !initname)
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
      /// Effective and expiration dates use LogicalFieldType.Date and MaxLength -1, while the audit
      /// dates further down use Default and 0.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Effective Date", Hint = "The Effective Date of the Eligibility.", Required = false, Scale = 0)]
      public virtual System.Nullable<System.DateTime>  EffectiveDate
      {
         get
         {
            if(bllObj != null && !initeffectivedate)
            {
	            initeffectivedate = true;
	            _effectivedate = bllObj.EffectiveDate;
            }
            return _effectivedate;
         }
         set
         {
            _effectivedate = value;
            initeffectivedate = true;
         }
      }
      
      [PropertyDescriptionAttribute(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Expiration Date", Hint = "The Expiration Date of the Eligibility.", Required = false, Scale = 0)]
      public virtual System.Nullable<System.DateTime>  ExpirationDate
      {
         get
         {
            if(bllObj != null && !initexpirationdate)
            {
	            initexpirationdate = true;
	            _expirationdate = bllObj.ExpirationDate;
            }
            return _expirationdate;
         }
         set
         {
            _expirationdate = value;
            initexpirationdate = true;
         }
      }
      
      /// <summary>
      /// Marked Required, yet the type is a nullable bool, and it reads as null on a model that has
      /// no business object and was never assigned.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = LogicalFieldType.Default, Label = "Active", Hint = "Indicates if the Eligibility is active.", Required = true, Scale = 0)]
      public virtual System.Nullable<bool>  Active
      {
         get
         {
            if(bllObj != null && !initactive)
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
      /// Per its hint, the data importer reads this flag; this class only passes the value through.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = LogicalFieldType.Default, Label = "Disallow Patient Eligibility Termination", Hint = "When true, the data importer will not terminate associated patient eligibilities.", Required = true, Scale = 0)]
      public virtual System.Nullable<bool>  DisallowTermination
      {
         get
         {
            if(bllObj != null && !initdisallowtermination)
            {
	            initdisallowtermination = true;
	            _disallowtermination = bllObj.DisallowTermination;
            }
            return _disallowtermination;
         }
         set
         {
            _disallowtermination = value;
            initdisallowtermination = true;
         }
      }
      
      /// <summary>
      /// Follows the same lazy-load-or-assign pattern as the other properties.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 1, LogicalFieldType = LogicalFieldType.Default, Label = "Can Schedule Web Appointments", Hint = "Indicates if a Patient with this active  Eligibility can schedule web appointments.", Required = true, Scale = 0)]
      public virtual System.Nullable<bool>  CanScheduleWebAppointments
      {
         get
         {
            if(bllObj != null && !initcanschedulewebappointments)
            {
	            initcanschedulewebappointments = true;
	            _canschedulewebappointments = bllObj.CanScheduleWebAppointments;
            }
            return _canschedulewebappointments;
         }
         set
         {
            _canschedulewebappointments = value;
            initcanschedulewebappointments = true;
         }
      }
      
      /// <summary>
      /// The audit fields have empty hints; like every other property, they lazy-load from bllObj
      /// and can be overwritten on the model.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Create User", Hint = "", Required = false, Scale = 0)]
      public virtual System.String CreateUser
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
            _createuser = value;
            initcreateuser = true;
         }
      }

      /// <summary>
      /// Audit timestamp; its attribute gives MaxLength 0 and LogicalFieldType.Default instead of
      /// Date.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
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
            _createdate = value;
            initcreatedate = true;
         }
      }

      /// <summary>
      /// Assigning this property does not change UpdateUser on the wrapped business object.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Update User", Hint = "", Required = false, Scale = 0)]
      public virtual System.String UpdateUser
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
            _updateuser = value;
            initupdateuser = true;
         }
      }

      /// <summary>
      /// A value assigned here stays local to the model, because the flag stops bllObj.UpdateDate
      /// from being read afterwards.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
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
            _updatedate = value;
            initupdatedate = true;
         }
      }

      /// <summary>
      /// Uses the same 60-character limit as the other audit user fields; this class does not
      /// enforce it.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
      public virtual System.String DeleteUser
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
            _deleteuser = value;
            initdeleteuser = true;
         }
      }

      /// <summary>
      /// Stays null on models built with the default constructor unless a caller assigns it.
      /// </summary>
      [PropertyDescriptionAttribute(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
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
            _deletedate = value;
            initdeletedate = true;
         }
      }

        /// <summary>
        /// Read-only override: UniqueNumber has no setter, so it changes only by assigning
        /// EligibilityId.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                // Reads through the EligibilityId getter rather than the backing field, so a value
                // not yet loaded is first copied from bllObj, and an assigned EligibilityId takes
                // priority.
                return this.EligibilityId;
            }
        }

    }//End of class EligibilityModelBase

} //End of namespace EvmeTra.WebAPI.Common.Models
