/*
 * Wraps a secure-message template business object as a model whose properties copy each value from
 * it on first read or keep an assigned value instead. Every property pairs a backing field with an
 * init flag. The getter copies from bllObj only while bllObj is non-null and the flag is unset,
 * and the setter stores the value and sets the flag. After the first read or write a property no
 * longer follows bllObj. UniqueNumber returns the template id through the same getter.
 */
using System;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.BLL;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// The class keeps its own MsgTemplateBLL reference alongside the one given to the base, and
    /// reads values lazily from it.
    /// </summary>
    public class MsgTemplateModelBase : EntityModelBase<MsgTemplateBLL>
    {
        /// <summary>
        /// The backing fields start as null and hold either the copied business-object value or the
        /// last assigned value.
        /// </summary>
        private  string _message;
        private  int? _msgtemplateid;
        private  string _name;
        private  string _subject;
        private  MsgConversationType? _conversationtype;
        private  bool? _autoclose;
        private  MsgResponseAction? _responseaction;
        private  string _createuser;
        private  DateTime? _createdate;
        private  string _updateuser;
        private  DateTime? _updatedate;
        private  string _deleteuser;
        private  DateTime? _deletedate;

        /// <summary>
        /// Set only by the second constructor. It stays null for a model built with the
        /// parameterless constructor, and then every getter just returns its backing field.
        /// </summary>
        protected readonly MsgTemplateBLL bllObj;

        protected MsgTemplateModelBase(){}


        /// <summary>
        /// The object is handed to the base and kept in bllObj, which is the reference every getter
        /// here reads from.
        /// </summary>
        protected MsgTemplateModelBase(MsgTemplateBLL bllObj)
            : base(bllObj)
        {

            this.bllObj = bllObj;
        }
        /// <summary>
        /// There is one flag per property. Once a flag is true, that getter never consults bllObj
        /// again, even if the business object later changes.
        /// </summary>
        private Boolean initmessage, initmsgtemplateid, initname, initsubject, initconversationtype, initautoclose, initresponseaction;
        private Boolean initcreateuser, initcreatedate, initupdateuser, initupdatedate, initdeleteuser, initdeletedate;

        /// <summary>
        /// Example: over a template whose Message is "Hi", the first read copies "Hi". Assigning
        /// null then sets the flag, so reads return null and never fall back to "Hi".
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"The default Message for the Secure Message Template.", Label = @"Message", MaxLength = -1, Required = false, Scale = 0)]
        public virtual string Message { get { if(bllObj!= null && !initmessage) { initmessage = true; _message = bllObj.Message; } return _message; } set { _message = value; initmessage = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Secure Message Template unique number.", Label = @"Template ID", MaxLength = 9, Required = false, Scale = 0)]
        public virtual int? MsgTemplateId { get { if(bllObj!= null && !initmsgtemplateid) { initmsgtemplateid = true; _msgtemplateid = bllObj.MsgTemplateId; } return _msgtemplateid; } set { _msgtemplateid = value; initmsgtemplateid = true; } }
        /// <summary>
        /// Required and MaxLength here are metadata only. The setter accepts null or any length of
        /// string without checking.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Name of the Secure Mesage Template.", Label = @"Name", MaxLength = 50, Required = true, Scale = 0)]
        public virtual string Name { get { if(bllObj!= null && !initname) { initname = true; _name = bllObj.Name; } return _name; } set { _name = value; initname = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Subject for the Secure Message Template.", Label = @"Subject", MaxLength = 80, Required = false, Scale = 0)]
        public virtual string Subject { get { if(bllObj!= null && !initsubject) { initsubject = true; _subject = bllObj.Subject; } return _subject; } set { _subject = value; initsubject = true; } }
        /// <summary>
        /// The flag is raised before bllObj is read. If that read throws, later reads return null
        /// rather than retrying.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Conversation Type for the Secure Message Template.", Label = @"Conversation Type", MaxLength = 9, Required = true, Scale = 0)]
        public virtual MsgConversationType? ConversationType { get { if(bllObj!= null && !initconversationtype) { initconversationtype = true; _conversationtype = bllObj.ConversationType; } return _conversationtype; } set { _conversationtype = value; initconversationtype = true; } }
        /// <summary>
        /// AutoClose and ResponseAction are cached separately, so one can be overridden while the
        /// other still reflects bllObj.
        /// </summary>
        [PropertyDescription(default(LogicalFieldType), Hint = @"Indicates if the conversation should be automatically closed once the Secure Message has been sent.", Label = @"Auto Close", MaxLength = 1, Required = true, Scale = 0)]
        public virtual bool? AutoClose { get { if(bllObj!= null && !initautoclose) { initautoclose = true; _autoclose = bllObj.AutoClose; } return _autoclose; } set { _autoclose = value; initautoclose = true; } }
        [PropertyDescription(default(LogicalFieldType), Hint = @"The Response Action for the Secure Message Template.", Label = @"Response Action", MaxLength = 9, Required = true, Scale = 0)]
        public virtual MsgResponseAction? ResponseAction { get { if(bllObj!= null && !initresponseaction) { initresponseaction = true; _responseaction = bllObj.ResponseAction; } return _responseaction; } set { _responseaction = value; initresponseaction = true; } }

		/// <summary>
		/// The audit properties follow the same pattern, and each one is cached at its own first
		/// access, independently of the others.
		/// </summary>
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Create User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string CreateUser { get { if(bllObj!= null && !initcreateuser) { initcreateuser = true; _createuser = bllObj.CreateUser; } return _createuser; } set { _createuser = value; initcreateuser = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Create Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? CreateDate { get { if(bllObj!= null && !initcreatedate) { initcreatedate = true; _createdate = bllObj.CreateDate; } return _createdate; } set { _createdate = value; initcreatedate = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Update User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string UpdateUser { get { if(bllObj!= null && !initupdateuser) { initupdateuser = true; _updateuser = bllObj.UpdateUser; } return _updateuser; } set { _updateuser = value; initupdateuser = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Update Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate { get { if(bllObj!= null && !initupdatedate) { initupdatedate = true; _updatedate = bllObj.UpdateDate; } return _updatedate; } set { _updatedate = value; initupdatedate = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Delete User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string DeleteUser { get { if(bllObj!= null && !initdeleteuser) { initdeleteuser = true; _deleteuser = bllObj.DeleteUser; } return _deleteuser; } set { _deleteuser = value; initdeleteuser = true; } }
		[PropertyDescription(default(LogicalFieldType), Hint = @"", Label = @"Delete Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate { get { if(bllObj!= null && !initdeletedate) { initdeletedate = true; _deletedate = bllObj.DeleteDate; } return _deletedate; } set { _deletedate = value; initdeletedate = true; } }

        /// <summary>
        /// Reading this property goes through the MsgTemplateId getter, so it may trigger the lazy
        /// copy from bllObj. It returns an assigned id if one was set, or null when there is no
        /// bllObj and no assignment.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return MsgTemplateId;
            }
        }
    }


}
