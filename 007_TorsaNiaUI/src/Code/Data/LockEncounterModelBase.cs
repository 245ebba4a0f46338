/*
 * Holds the inputs for locking or unlocking an encounter note on a ModelBase subclass: the note id
 * and row version, a Lock flag and a credential string. Three of the four properties carry
 * DataAnnotations [Required]. Lock does not, because as a plain bool it always has a value. Each
 * setter skips an equal value and otherwise stores it and then calls OnPropertyChanged with it.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class LockEncounterModelBase : ModelBase
	{
		private int? _encounterNoteId = default(int?);
		private string _encounterNoteRowVersion = default(string);
		/// <summary>
		/// Plain bool starting false, so an unset Lock reads as false and [Required] would not
		/// apply to it anyway.
		/// </summary>
		private bool _lock = default(bool);
		private string _credential = default(string);

		/// <summary>
		/// [Required] on an int? fails only when the value is null; 0 and negative ids pass.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note id")]
		[Required(ErrorMessage = "Encounter Note id is required")]
		public virtual int?  EncounterNoteId
		{
			get
			{
				return _encounterNoteId;
			}
			set
			{
				
				if(value == _encounterNoteId)
				{
					return;
				}

				_encounterNoteId = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// [Required] on a string rejects null, empty and whitespace-only values by default.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Row Version")]
		[Required(ErrorMessage = "Row Version is required")]
		public virtual string EncounterNoteRowVersion
		{
			get
			{
				return _encounterNoteRowVersion;
			}
			set
			{
				
				if(value == _encounterNoteRowVersion)
				{
					return;
				}

				_encounterNoteRowVersion = value;				
				OnPropertyChanged(value);
			
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lock Unlock", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Lock Unlock")]
		public virtual bool Lock
		{
			get
			{
				return _lock;
			}
			set
			{
				
				if(value == _lock)
				{
					return;
				}

				_lock = value;				
				OnPropertyChanged(value);
			
			}
		}

		/// <summary>
		/// A Credential of "   " or "" fails [Required], since empty strings are not allowed by
		/// default.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Credential", Description = "", Hint = "Password or PIN", ParentTable = "")]
		[DisplayName("Credential")]
		[Required(ErrorMessage = "Credential is required")]
		public virtual string Credential
		{
			get
			{
				return _credential;
			}
			set
			{
				
				// Ordinal, case-sensitive comparison, so "1234" over "1234" raises no
				// notification.
				if(value == _credential)
				{
					return;
				}

				_credential = value;				
				OnPropertyChanged(value);
			
			}
		}

	}
}
