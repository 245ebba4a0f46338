/*
 * Carries a flattened, display-oriented view of a conversation together with a list of thread view
 * models. The scalar properties follow the entity pattern: compare with the backing field, return
 * on equality, otherwise store the value and call OnPropertyChanged with it and the property name.
 * Unlike the entity classes, it derives from ModelBase and overrides no ID. PatientId,
 * OwnerDravivelUserId and PassedResrictedCheck are non-nullable, so they read 0 or false until
 * set. Threads is a plain auto-property and raises no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using TorsaNia.UI.Code.Data.SecureMessage;

namespace TorsaNia.UI.Code.Data
{
    public class MsgConversationCompViewModelBase : ModelBase
    {
        /// <summary>
        /// PatientId and OwnerDravivelUserId are plain int, so a value of 0 cannot be told apart
        /// from one never assigned. No DataAnnotations validators are attached to any property
        /// here.
        /// </summary>
        private int _patientId;
        private string _displayName;
        private string _subject;
        private string _institutionId;
        private string _emailAddress;
        /// <summary>
        /// ConversationType is the only nullable value-type field, so null can mean that no type
        /// has been set.
        /// </summary>
        private MsgConversationType? _conversationType;
        private int _ownerDravivelUserId;
        private bool _passedResrictedCheck;

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Patient Id")]
        public virtual int PatientId
        {
            get { return _patientId; }
            set
            {
                // On a new instance, assigning 0 returns here without notifying, because the field
                // already holds 0.
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Display Name", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Display Name")]
        public virtual string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (value == _displayName) return;
                _displayName = value;
                OnPropertyChanged(value, "DisplayName");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subject", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Subject")]
        public virtual string Subject
        {
            get { return _subject; }
            set
            {
                if (value == _subject) return;
                _subject = value;
                OnPropertyChanged(value, "Subject");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Institution Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Institution Id")]
        public virtual string InstitutionId
        {
            get { return _institutionId; }
            set
            {
                if (value == _institutionId) return;
                _institutionId = value;
                OnPropertyChanged(value, "InstitutionId");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Email", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Email")]
        public virtual string EmailAddress
        {
            get { return _emailAddress; }
            set
            {
                if (value == _emailAddress) return;
                _emailAddress = value;
                OnPropertyChanged(value, "EmailAddress");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Type", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Type")]
        public virtual MsgConversationType? ConversationType
        {
            get { return _conversationType; }
            set
            {
                // Lifted equality on the nullable enum: clearing a type that is already null does
                // nothing, while changing from null to any member is stored and reported.
                if (value == _conversationType) return;
                _conversationType = value;
                OnPropertyChanged(value, "ConversationType");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Owner Id", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Owner Id")]
        public virtual int OwnerDravivelUserId
        {
            get { return _ownerDravivelUserId; }
            set
            {
                if (value == _ownerDravivelUserId) return;
                _ownerDravivelUserId = value;
                OnPropertyChanged(value, "OwnerDravivelUserId");
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Passed Restriced Check", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Passed Restriced Check")]
        public virtual bool PassedResrictedCheck
        {
            get { return _passedResrictedCheck; }
            set
            {
                // Assigning false to a new instance raises nothing, since the field already
                // defaults to false.
                if (value == _passedResrictedCheck) return;
                _passedResrictedCheck = value;
                OnPropertyChanged(value, "PassedResrictedCheck");
            }
        }

        /// <summary>
        /// Starts as an empty list, so a new instance reads an empty list rather than null unless
        /// null is assigned later. Adding items or replacing the list never calls
        /// OnPropertyChanged, so listeners that depend on that callback hear nothing about thread
        /// changes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Threads", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Threads")]
        public virtual List<MsgConversationThreadViewModel> Threads { get; set; } = new List<MsgConversationThreadViewModel>();
    }
}
