/*
 * Presents an interface record as a model whose nineteen nullable properties lazily copy their
 * values from a wrapped InterfaceBLL. Each property pairs a private backing field with a private
 * init flag. The getter reads bllObj only when bllObj is non-null and the flag is still false,
 * then serves its own cached copy. The setter stores the value and raises the flag, so that
 * property never consults bllObj again, and the setters here do not write to bllObj. UniqueNumber
 * resolves through the InterfaceId getter, so the record's identity follows the same copy-once
 * rule.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
    #region Base
    /// <summary>
    /// Model over InterfaceBLL; besides handing the object to EntityModelBase, the constructor
    /// keeps its own typed reference in bllObj so the accessors can read the interface-specific
    /// members.
    /// </summary>
    public class InterfaceModelBase : EntityModelBase<InterfaceBLL>
    {
        #region Properties

        /// <summary>
        /// Backing fields, one per accessor below; each stays at its default (null) until its
        /// getter copies from bllObj or its setter runs, and whether it holds a real value is
        /// tracked by the matching init flag rather than by null.
        /// </summary>
        private int? _interfaceid;
        
        private string _name;
        
        private InterfaceDirection? _direction;
        
        private InterfaceCodeDisplay? _codeeditordisplaytype;
        
        private bool? _displayinusereditor;
        
        private bool? _sendonapptcheckin;
        
        private int? _maxsiglength;
        
        private MedicationType? _medicationtype;
        
        private bool? _displayinplaneditor;
        
        private bool? _signcontrolledmeds;
        
        private bool? _noncssummary;
        
        private string _servicetoken;

        private MedPayloadType? _medpayloadtype;

        private string _createuser;
        
        private DateTime? _createdate;
        
        private string _updateuser;
        
        private DateTime? _updatedate;
        
        private string _deleteuser;
        
        private DateTime? _deletedate;

        #endregion Properties
        
        /// <summary>
        /// Source of the lazily copied values; null when the parameterless constructor was used, in
        /// which case every getter simply returns its backing field. Being readonly, it is assigned
        /// only in the constructor, so a model never switches to a different business object.
        /// </summary>
        protected readonly InterfaceBLL bllObj;
        
        /// <summary>
        /// One flag per backing field, all false at construction. A flag turns true on the first
        /// get that finds bllObj non-null, or on any set, and nothing here resets it, so from then
        /// on the field and not bllObj is that property's only source.
        /// </summary>
        private bool initinterfaceid, initname, initdirection, initcodeeditordisplaytype, 
        	initdisplayinusereditor, initsendonapptcheckin, initmaxsiglength, initmedicationtype, 
        	initdisplayinplaneditor, initsigncontrolledmeds, initnoncssummary,
            initservicetoken, 
        	initmedpayloadtype, 
        	initcreateuser, 
        	initcreatedate, 
        	initupdateuser, 
        	initupdatedate, 
        	initdeleteuser, 
        	initdeletedate;
        
        #region Constructors
        
        /// <summary>
        /// Builds a model with no wrapped object, for callers that fill properties through setters;
        /// getters return null for anything not assigned.
        /// </summary>
        protected InterfaceModelBase() : base() {}
        
        /// <summary>
        /// Passes the object to the base class and also stores it here; for the accessors in this
        /// class, a null argument behaves like the parameterless constructor.
        /// </summary>
        protected InterfaceModelBase(InterfaceBLL bllObj) : base(bllObj) 
        { 
            this.bllObj = bllObj;
        }
        
        #endregion Constructors
        
        #region Accessors
        
        /// <summary>
        /// Identifier of the interface and the value UniqueNumber returns; the attribute, like
        /// those on every accessor here, carries label, hint, length and required metadata for
        /// whatever reads PropertyDescription.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Interface ID", Hint="The unique number of the interface.", Required=false, Scale=0)]
        public virtual int? InterfaceId
        {
            get
            {
                // Copies at most once: the check fails after the first read or after any
                // assignment, so later changes to bllObj.InterfaceId are not seen by this model.
                if ((bllObj != null) && (! initinterfaceid))
                {
                    // The flag is raised before the read. If reading bllObj.InterfaceId throws,
                    // the next get skips the copy and returns the still-null field instead of
                    // retrying.
                    initinterfaceid = true;
                    _interfaceid = bllObj.InterfaceId;
                }
                
                // Example: with bllObj.InterfaceId at 12, the first get copies 12 and returns it;
                // if the setter then stores 40, every later get returns 40 without touching
                // bllObj.
                return _interfaceid;
            }
            set
            {
                // The value is kept only in this model; this setter leaves bllObj unchanged.
                _interfaceid = value;
                // Marking the field initialised here is what stops the getter from overwriting an
                // assigned value, including an explicit null, with the one held by bllObj.
                initinterfaceid = true;
            }
        }
        
        /// <summary>
        /// Same copy-once pattern as InterfaceId; assigning null hides the name held by bllObj
        /// rather than falling back to it.
        /// </summary>
        [PropertyDescription(MaxLength=100, LogicalFieldType=LogicalFieldType.Custom, Label="Name", Hint="The name of the Interface.", Required=true, Scale=0)]
        public virtual string Name
        {
            get
            {
                if ((bllObj != null) && (! initname))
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
        /// Enum-typed and nullable. A null here can come from a missing wrapped object, a null in
        /// bllObj.Direction, or an explicit assignment, and the value alone cannot tell these
        /// apart.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Direction", Hint="Indicates whether the Interface is Inbound or Outbound", Required=true, Scale=0)]
        public virtual InterfaceDirection? Direction
        {
            get
            {
                if ((bllObj != null) && (! initdirection))
                {
                    initdirection = true;
                    _direction = bllObj.Direction;
                }
                
                return _direction;
            }
            set
            {
                _direction = value;
                initdirection = true;
            }
        }
        
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Code Editor Display", Hint="Which code editor this interface should be display in.  Only needed if the interface needs mapped to clinical codes for the purpose of entering code identifiers", Required=true, Scale=0)]
        public virtual InterfaceCodeDisplay? CodeEditorDisplayType
        {
            get
            {
                if ((bllObj != null) && (! initcodeeditordisplaytype))
                {
                    initcodeeditordisplaytype = true;
                    _codeeditordisplaytype = bllObj.CodeEditorDisplayType;
                }
                
                return _codeeditordisplaytype;
            }
            set
            {
                _codeeditordisplaytype = value;
                initcodeeditordisplaytype = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Custom, Label="Display In User Editor", Hint="Only needed if the interface needs to be mapped to providers for the purpose of adding provider identifiers.", Required=true, Scale=0)]
        public virtual bool? DisplayInUserEditor
        {
            get
            {
                if ((bllObj != null) && (! initdisplayinusereditor))
                {
                    initdisplayinusereditor = true;
                    _displayinusereditor = bllObj.DisplayInUserEditor;
                }
                
                return _displayinusereditor;
            }
            set
            {
                _displayinusereditor = value;
                initdisplayinusereditor = true;
            }
        }
        
        /// <summary>
        /// Each remaining accessor repeats the same flag check, copy and assignment steps with its
        /// own field and flag pair. This class has no shared helper for them, so changing the
        /// pattern means editing every accessor.
        /// </summary>
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Custom, Label="Send on Appt Check-In", Hint="For an ADT Interface (Transform Patient) indicates if an ADT record should be sent when the Patient checks in for an Appointment. ", Required=false, Scale=0)]
        public virtual bool? SendOnApptCheckIn
        {
            get
            {
                if ((bllObj != null) && (! initsendonapptcheckin))
                {
                    initsendonapptcheckin = true;
                    _sendonapptcheckin = bllObj.SendOnApptCheckIn;
                }
                
                return _sendonapptcheckin;
            }
            set
            {
                _sendonapptcheckin = value;
                initsendonapptcheckin = true;
            }
        }
        
        /// <summary>
        /// The value from bllObj or the setter is returned as is; this accessor applies no range
        /// check of its own.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Max. Sig. Length", Hint="Maximum length of Sig. allowed when ordering a Medication associated with the Interface.", Required=false, Scale=0)]
        public virtual int? MaxSigLength
        {
            get
            {
                if ((bllObj != null) && (! initmaxsiglength))
                {
                    initmaxsiglength = true;
                    _maxsiglength = bllObj.MaxSigLength;
                }
                
                return _maxsiglength;
            }
            set
            {
                _maxsiglength = value;
                initmaxsiglength = true;
            }
        }
        
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Medication Type", Hint="Specifies the type of medication that this interface uses.", Required=false, Scale=0)]
        public virtual MedicationType? MedicationType
        {
            get
            {
                if ((bllObj != null) && (! initmedicationtype))
                {
                    initmedicationtype = true;
                    _medicationtype = bllObj.MedicationType;
                }
                
                return _medicationtype;
            }
            set
            {
                _medicationtype = value;
                initmedicationtype = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Custom, Label="Display In Plan Editor", Hint="Only needed if the interface needs to be mapped to Plans.", Required=true, Scale=0)]
        public virtual bool? DisplayInPlanEditor
        {
            get
            {
                if ((bllObj != null) && (! initdisplayinplaneditor))
                {
                    initdisplayinplaneditor = true;
                    _displayinplaneditor = bllObj.DisplayInPlanEditor;
                }
                
                return _displayinplaneditor;
            }
            set
            {
                _displayinplaneditor = value;
                initdisplayinplaneditor = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Custom, Label="Sign Controlled Substances", Hint="When true Controlled Substances must be electronically signed.", Required=false, Scale=0)]
        public virtual bool? SignControlledMeds
        {
            get
            {
                if ((bllObj != null) && (! initsigncontrolledmeds))
                {
                    initsigncontrolledmeds = true;
                    _signcontrolledmeds = bllObj.SignControlledMeds;
                }
                
                return _signcontrolledmeds;
            }
            set
            {
                _signcontrolledmeds = value;
                initsigncontrolledmeds = true;
            }
        }
        
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.Custom, Label="Show Electronic Prescribing Summary for Non-Controlled Substances.", Hint="When true Electronic Prescribing Summary screen will show for Non-Controlled Substances.", Required=false, Scale=0)]
        public virtual bool? NonCsSummary
        {
            get
            {
                if ((bllObj != null) && (! initnoncssummary))
                {
                    initnoncssummary = true;
                    _noncssummary = bllObj.NonCsSummary;
                }
                
                return _noncssummary;
            }
            set
            {
                _noncssummary = value;
                initnoncssummary = true;
            }
        }
        
        /// <summary>
        /// A null or empty token passes through unchanged from bllObj or from the setter; this
        /// class gives neither any special meaning.
        /// </summary>
        [PropertyDescription(MaxLength=30, LogicalFieldType=LogicalFieldType.Custom, Label="Service Token", Hint="A token that assigns the interface to a specific I-Link service.  If you only have one instance of I-Link then leave this empty.", Required=false, Scale=0)]
        public virtual string ServiceToken
        {
            get
            {
                if ((bllObj != null) && (! initservicetoken))
                {
                    initservicetoken = true;
                    _servicetoken = bllObj.ServiceToken;
                }
                
                return _servicetoken;
            }
            set
            {
                _servicetoken = value;
                initservicetoken = true;
            }
        }
        
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Custom, Label="Med Payload Type", Hint="The type of Payload for Medication Interfaces.  Only needed if displaying the Medication Summary or Signing Medications.", Required=false, Scale=0)]
        public virtual MedPayloadType? MedPayloadType
        {
            get
            {
                if ((bllObj != null) && (! initmedpayloadtype))
                {
                    initmedpayloadtype = true;
                    _medpayloadtype = bllObj.MedPayloadType;
                }
                
                return _medpayloadtype;
            }
            set
            {
                _medpayloadtype = value;
                initmedpayloadtype = true;
            }
        }

        /// <summary>
        /// The six audit accessors that follow use the same pattern and are settable like the
        /// others. A caller can therefore change the who-and-when values in the model without any
        /// effect on bllObj.
        /// </summary>
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.Custom, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
            get
            {
                if ((bllObj != null) && (! initcreateuser))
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
                _deletedate = value;
                initdeletedate = true;
            }
        }
        
        #endregion Accessors
        
         /// <summary>
         /// Overrides the base identity with InterfaceId. It is null when neither bllObj nor the
         /// setter supplied an id.
         /// </summary>
         public override int? UniqueNumber
        {
            get
            {
                // Going through the property rather than _interfaceid matters: the field is still
                // null until the first InterfaceId get has copied from bllObj.
                return this.InterfaceId;
            }
        }
    }
    #endregion Base
}
