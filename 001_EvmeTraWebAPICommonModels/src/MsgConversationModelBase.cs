/*
 * Wraps one secure-message conversation business object as an API model exposing thirteen
 * properties, covering patient, subject, owner, type, encounter and division plus the create,
 * update and delete audit fields. Each getter copies its value from the stored business object on
 * first access only, then serves its private field. Each setter overwrites the field and marks it
 * loaded, so assigned values take precedence, and nothing here writes them back to the business
 * object. The base type also receives the object, and UniqueNumber is taken from the conversation
 * id property.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
        /// <summary>
        /// Pairs a MsgConversationBLL object with per-property caches; subclasses may override any
        /// virtual property.
        /// </summary>
        public class MsgConversationModelBase : EntityModelBase<MsgConversationBLL>
        {
                /// <summary>
                /// Without a business object every getter returns its field unchanged, so all
                /// properties start null until set.
                /// </summary>
                protected MsgConversationModelBase() { }

                protected MsgConversationModelBase(MsgConversationBLL bllObj)
                        : base(bllObj)
                {
                        // Stored separately from the base so the getters have a typed reference;
                        // null here behaves like the parameterless constructor.
                        this.bllObj = bllObj;
                }

                //PatientId
                private int? _patientid;
		/// <summary>
		/// Declared Required=true with a nine-digit limit, yet nothing here checks a value: a null
		/// or longer patient id is stored as given.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.PatientId, Label="Patient ID"
			, Hint="The Patient the conversation is with.", Required=true, Scale=0)]
		public virtual int? PatientId 
		{ 
			get
                        {
                                // Both conditions are checked on each get: once the flag is true,
                                // bllObj is not consulted again for this property, even if its
                                // PatientId changes.
                                if (bllObj != null && !initpatientid)
                                {
                                        // Raising the flag ahead of the copy means a throwing read
                                        // leaves the field null and is not retried.
                                        initpatientid = true;
                                        _patientid = bllObj.PatientId;
                                }
                                return _patientid;
                        }
			// Assigning before any get means bllObj.PatientId is never read; for example, setting
			// 7 on a model built from an object holding 5 makes every get return 7.
			set { _patientid = value; initpatientid = true;}
		}

		//MsgConversationId
                private int? _msgconversationid;
		/// <summary>
		/// Declared Required=false, unlike PatientId, and this property also supplies UniqueNumber.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NumericCounter, Label="Conversation ID"
			, Hint="Conversation Unique Number.", Required=false, Scale=0)]
		public virtual int? MsgConversationId 
		{ 
			get
                        {
                                if (bllObj != null && !initmsgconversationid)
                                {
                                        initmsgconversationid = true;
                                        _msgconversationid = bllObj.MsgConversationId;
                                }
                                return _msgconversationid;
                        }
			set { _msgconversationid = value; initmsgconversationid = true;}
		}

		//Subject
                private string _subject;
		[PropertyDescription(MaxLength=80, LogicalFieldType=LogicalFieldType.Description, Label="Subject"
			, Hint="The subject of the conversation.", Required=true, Scale=0)]
		public virtual string Subject 
		{ 
			get
                        {
                                if (bllObj != null && !initsubject)
                                {
                                        initsubject = true;
                                        _subject = bllObj.Subject;
                                }
                                return _subject;
                        }
			// Setting null also raises the flag, so the getter returns null instead of the
			// business object's subject.
			set { _subject = value; initsubject = true;}
		}

		//OwnerDravivelUserId
                private int? _ownerdraviveluserid;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.UserId, Label="Owner"
			, Hint="The user who owns this conversation.", Required=true, Scale=0)]
		public virtual int? OwnerDravivelUserId 
		{ 
			get
                        {
                                if (bllObj != null && !initownerdraviveluserid)
                                {
                                        initownerdraviveluserid = true;
                                        _ownerdraviveluserid = bllObj.OwnerDravivelUserId;
                                }
                                return _ownerdraviveluserid;
                        }
			set { _ownerdraviveluserid = value; initownerdraviveluserid = true;}
		}

		//ConversationType
                private MsgConversationType? _conversationtype;
		/// <summary>
		/// Without a business object or an assignment this returns null, not the enum's default
		/// member.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.Enumeration, Label="Conversation Type"
			, Hint="The Conversation Type.", Required=true, Scale=0)]
		public virtual MsgConversationType? ConversationType 
		{ 
			get
                        {
                                if (bllObj != null && !initconversationtype)
                                {
                                        initconversationtype = true;
                                        // Copies the enum value once; a later change to
                                        // bllObj.ConversationType is not reflected.
                                        _conversationtype = bllObj.ConversationType;
                                }
                                return _conversationtype;
                        }
			set { _conversationtype = value; initconversationtype = true;}
		}

		//EncounterId
                private int? _encounterid;
		/// <summary>
		/// Declared optional, so null is an expected value for a conversation not tied to an
		/// encounter.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.UniqueNumber, Label="Encounter Id"
			, Hint="Message conversion is associated with this encounter.", Required=false, Scale=0)]
		public virtual int? EncounterId 
		{ 
			get
                        {
                                if (bllObj != null && !initencounterid)
                                {
                                        initencounterid = true;
                                        _encounterid = bllObj.EncounterId;
                                }
                                return _encounterid;
                        }
			set { _encounterid = value; initencounterid = true;}
		}

		//DivisionId
                private int? _divisionid;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.UniqueNumber, Label="Division"
			, Hint="The Division that the Conversation is associated with.", Required=true, Scale=0)]
		public virtual int? DivisionId 
		{ 
			get
                        {
                                if (bllObj != null && !initdivisionid)
                                {
                                        initdivisionid = true;
                                        _divisionid = bllObj.DivisionId;
                                }
                                return _divisionid;
                        }
			set { _divisionid = value; initdivisionid = true;}
		}

		//CreateUser
                private string _createuser;
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.GeneralText, Label="Create User"
			, Hint="", Required=false, Scale=0)]
		public virtual string CreateUser 
		{ 
			get
                        {
                                if (bllObj != null && !initcreateuser)
                                {
                                        initcreateuser = true;
                                        _createuser = bllObj.CreateUser;
                                }
                                return _createuser;
                        }
			set { _createuser = value; initcreateuser = true;}
		}
		
		//CreateDate
                private System.DateTime? _createdate;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Date, Label="Create Date"
			, Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? CreateDate 
		{ 
			get
                        {
                                if (bllObj != null && !initcreatedate)
                                {
                                        initcreatedate = true;
                                        // DateTime? is a value type, so the cached date is a
                                        // snapshot that later edits to bllObj.CreateDate do not
                                        // touch.
                                        _createdate = bllObj.CreateDate;
                                }
                                return _createdate;
                        }
			set { _createdate = value; initcreatedate = true;}
		}
		
		//UpdateUser
                private string _updateuser;
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.GeneralText, Label="Update User"
			, Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser 
		{ 
			get
                        {
                                if (bllObj != null && !initupdateuser)
                                {
                                        initupdateuser = true;
                                        _updateuser = bllObj.UpdateUser;
                                }
                                return _updateuser;
                        }
			set { _updateuser = value; initupdateuser = true;}
		}
		
		//UpdateDate
                private System.DateTime? _updatedate;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Date, Label="Update Date"
			, Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? UpdateDate 
		{ 
			get
                        {
                                if (bllObj != null && !initupdatedate)
                                {
                                        initupdatedate = true;
                                        _updatedate = bllObj.UpdateDate;
                                }
                                return _updatedate;
                        }
			set { _updatedate = value; initupdatedate = true;}
		}
		
		//DeleteUser
                private string _deleteuser;
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.GeneralText, Label="Delete User"
			, Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser 
		{ 
			get
                        {
                                if (bllObj != null && !initdeleteuser)
                                {
                                        initdeleteuser = true;
                                        _deleteuser = bllObj.DeleteUser;
                                }
                                return _deleteuser;
                        }
			// Audit fields such as this one can be overwritten freely on the model; the setter
			// performs no check on the user name it receives.
			set { _deleteuser = value; initdeleteuser = true;}
		}
		
		//DeleteDate
                private System.DateTime? _deletedate;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.Date, Label="Delete Date"
			, Hint="", Required=false, Scale=0)]
		public virtual System.DateTime? DeleteDate 
		{ 
			get
                        {
                                if (bllObj != null && !initdeletedate)
                                {
                                        initdeletedate = true;
                                        _deletedate = bllObj.DeleteDate;
                                }
                                return _deletedate;
                        }
			set { _deletedate = value; initdeletedate = true;}
		}

                /// <summary>
                /// Fixed at construction and only ever read here; no setter in this class writes
                /// back to it.
                /// </summary>
                protected readonly MsgConversationBLL bllObj;

                /// <summary>
                /// Thirteen flags, one per property, each false until that property is first read
                /// from bllObj or assigned; they tell an unloaded field apart from one whose loaded
                /// or assigned value is null.
                /// </summary>
                private bool initpatientid;
                private bool initmsgconversationid;
                private bool initsubject;
                private bool initownerdraviveluserid;
                private bool initconversationtype;
                private bool initencounterid;
                private bool initdivisionid;
                private bool initcreateuser;
                private bool initcreatedate;
                private bool initupdateuser;
                private bool initupdatedate;
                private bool initdeleteuser;
                private bool initdeletedate;

        /// <summary>
        /// Returns the conversation id property rather than reading bllObj directly, so it goes
        /// through the same cache and reflects an assigned id; it is null when neither a business
        /// object nor an id exists.
        /// </summary>
        public override int? UniqueNumber { get { return MsgConversationId; } }
	}
}
