/*
 * Carries the inputs of a task save: the encounter note's id and row version, the current task, a
 * credential with a sign-off comment, and a list of follow-up tasks. The four field-backed
 * properties share one setter pattern: an equality check against the backing field returns early
 * on no change; otherwise the field is stored and OnPropertyChanged receives the new value and the
 * property name. CurrentTask and FollowUpTasks are auto-properties that raise no notification.
 */
using TorsaNia.Shared;
using System;
using System.Collections.Generic;
using TorsaNia.UI.Code.Data.Tasks;

namespace TorsaNia.UI.Code.Data
{
	public class TaskSaveModelBase : ModelBase 	{
	#region Fields
		private int? _encounterNoteId;
		private string _encounterNoteRowVersion;
		private string _credential;
		private string _signOffComment;
		#endregion
		
		#region Properties
		///<summary>
		///Encounter Note Id : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Encounter Note Id", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Id")]
		public virtual int? EncounterNoteId
		{
			get
			{
				return _encounterNoteId;
			}
		
			set
			{
				if (value == _encounterNoteId)
				{
					// no change, exit
					return;
				}
		
				_encounterNoteId = value;
				OnPropertyChanged(value, "EncounterNoteId");
			}
		}
		
		///<summary>
		///Encounter Note Row Version : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Encounter Note Row Version", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Row Version")]
		public virtual string EncounterNoteRowVersion
		{
			get
			{
				return _encounterNoteRowVersion;
			}
		
			set
			{
				// String == compares contents, so assigning an equal row version held in a
				// different string instance raises no notification.
				if (value == _encounterNoteRowVersion)
				{
					// no change, exit
					return;
				}
		
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value, "EncounterNoteRowVersion");
			}
		}
		
		///<summary>
		///Current Task : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Current Task", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Current Task")]
		public virtual TorsaNia.UI.Code.Data.Tasks.TaskModel CurrentTask
		{
			// Starts as null, since nothing in this type assigns it.
			get;
			set;
		}
		
		///<summary>
		///Credential : Either password or PIN
		///Description : 
		///Hint : Either password or PIN
		///HtmlHint : Either password or PIN
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Credential", Description = @"", Hint = @"Either password or PIN", ParentTable = "")]
		[System.ComponentModel.DisplayName("Credential")]
		public virtual string Credential
		{
			get
			{
				return _credential;
			}
		
			// The credential is kept as a plain string exactly as assigned, with no length or
			// format check, so null and an empty string are distinct values and a change between
			// them raises a notification.
			set
			{
				if (value == _credential)
				{
					// no change, exit
					return;
				}
		
				_credential = value;
				OnPropertyChanged(value, "Credential");
			}
		}
		
		///<summary>
		///Sign Off Comment : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Sign Off Comment", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Sign Off Comment")]
		public virtual string SignOffComment
		{
			get
			{
				return _signOffComment;
			}
		
			set
			{
				if (value == _signOffComment)
				{
					// no change, exit
					return;
				}
		
				_signOffComment = value;
				OnPropertyChanged(value, "SignOffComment");
			}
		}
		
		///<summary>
		///Follow Up Tasks : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Follow Up Tasks", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Follow Up Tasks")]
		public virtual List<TorsaNia.UI.Code.Data.Tasks.TaskModel> FollowUpTasks
		{
			// The initializer gives every new instance its own empty list, so reading it yields
			// null only if null is assigned; adding or removing tasks changes the list in place
			// and, unlike a setter call, triggers no notification.
			get;
			set;
		} = new List<TorsaNia.UI.Code.Data.Tasks.TaskModel>();
		
		#endregion
	}
}
