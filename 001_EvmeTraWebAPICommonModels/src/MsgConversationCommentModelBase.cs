/*
 * Wraps one conversation comment business object as an API model whose ten properties each read
 * through to that object lazily. The constructor stores the object. The first get of a property
 * copies the matching value into a private backing field and raises that property's init flag, and
 * every later get returns the field. A set stores the value and raises the same flag, so an
 * assigned value, whether set before or after the first read, takes the place of the business
 * object's value. With no business object, each property acts as a plain field that starts null.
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
        /// Properties are virtual, so a subclass can override the read-through for any single
        /// field.
        /// </summary>
        public class MsgConversationCommentModelBase : EntityModelBase<MsgConversationCommentBLL>
        {
                /// <summary>
                /// Leaves bllObj null, so every getter skips the copy and returns only what was
                /// set, or null otherwise.
                /// </summary>
                protected MsgConversationCommentModelBase() { }

                protected MsgConversationCommentModelBase(MsgConversationCommentBLL bllObj)
                        : base(bllObj)
                {
                        // The class keeps its own typed reference besides handing the object to
                        // the base, and all getters here read from this field; passing null gives
                        // the same behaviour as the parameterless constructor.
                        this.bllObj = bllObj;
                }

                //MsgConversationCommentId
                private int? _msgconversationcommentid;
		/// <summary>
		/// The attribute only carries metadata; nothing in this class reads it or enforces the
		/// nine-digit length or the Required flag.
		/// </summary>
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.NumericCounter, Label="Comment ID"
			, Hint="Unique number for the Message Conversation Comment.", Required=false, Scale=0)]
		public virtual int? MsgConversationCommentId 
		{ 
			get
                        {
                                // The copy happens once per instance, so later changes made to
                                // bllObj are not seen: a business object holding id 42 yields 42
                                // on the first get, and if its id becomes 43 afterwards this
                                // getter still returns 42.
                                if (bllObj != null && !initmsgconversationcommentid)
                                {
                                        // The flag is raised before the value is read, so if
                                        // reading bllObj throws, later gets return null without
                                        // trying again.
                                        initmsgconversationcommentid = true;
                                        _msgconversationcommentid = bllObj.MsgConversationCommentId;
                                }
                                return _msgconversationcommentid;
                        }
			// Setting the flag here keeps a later first get from overwriting the assigned value
			// with the business object's copy.
			set { _msgconversationcommentid = value; initmsgconversationcommentid = true;}
		}

		//CommentText
                private string _commenttext;
		/// <summary>
		/// Required=true and a limit of 2000 are declared for the text, but the setter accepts any
		/// string, including null or longer text.
		/// </summary>
		[PropertyDescription(MaxLength=2000, LogicalFieldType=LogicalFieldType.Description, Label="Comment"
			, Hint="Comment associated with the Secure Message Conversation.  Comments entered are not viewable by the Patient.", Required=true, Scale=0)]
		public virtual string CommentText 
		{ 
			get
                        {
                                if (bllObj != null && !initcommenttext)
                                {
                                        initcommenttext = true;
                                        _commenttext = bllObj.CommentText;
                                }
                                return _commenttext;
                        }
			// Assigning null still counts as set: the getter then returns null rather than falling
			// back to bllObj.CommentText.
			set { _commenttext = value; initcommenttext = true;}
		}

		//CommenterDravivelUserId
                private int? _commenterdraviveluserid;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.UserId, Label="User"
			, Hint="User who entered the Secure Message Comment.", Required=true, Scale=0)]
		public virtual int? CommenterDravivelUserId 
		{ 
			get
                        {
                                if (bllObj != null && !initcommenterdraviveluserid)
                                {
                                        initcommenterdraviveluserid = true;
                                        _commenterdraviveluserid = bllObj.CommenterDravivelUserId;
                                }
                                return _commenterdraviveluserid;
                        }
			set { _commenterdraviveluserid = value; initcommenterdraviveluserid = true;}
		}

		//MsgConversationId
                private int? _msgconversationid;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.UniqueNumber, Label="Conversation"
			, Hint="Secure Message Conversation Unique Number.", Required=true, Scale=0)]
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
                                        // The nullable DateTime is a value type, so the cached
                                        // date cannot change through bllObj afterwards.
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
                /// Readonly, so the wrapped object is fixed at construction; the getters only read
                /// from it and never write back, so values set on this model stay in the model.
                /// </summary>
                protected readonly MsgConversationCommentBLL bllObj;

                /// <summary>
                /// One flag per property, each false until its getter first copies from bllObj or
                /// its setter runs; together with the backing fields they form the model's cached
                /// state.
                /// </summary>
                private bool initmsgconversationcommentid;
                private bool initcommenttext;
                private bool initcommenterdraviveluserid;
                private bool initmsgconversationid;
                private bool initcreateuser;
                private bool initcreatedate;
                private bool initupdateuser;
                private bool initupdatedate;
                private bool initdeleteuser;
                private bool initdeletedate;

        /// <summary>
        /// Reads through the id property, so it is null when neither a business object nor an id
        /// was given, and it reflects an id assigned through the setter.
        /// </summary>
        public override int? UniqueNumber { get { return MsgConversationCommentId; } }
	}
}
