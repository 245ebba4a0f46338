/*
 * Holds six independent values (five nullable ints and one bool) on a ModelBase subclass, each
 * kept in a private field behind a virtual property. A setter returns early when the new value
 * equals the stored one; otherwise it writes the field and then passes the value and the
 * property's name to the inherited OnPropertyChanged. No property touches another, so they can be
 * set in any order.
 */
using Microsoft.AspNetCore.Components;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections.Immutable;
using System.ServiceModel.Channels;
using Newtonsoft.Json;
using System.Linq.Expressions;
using TorsaNia.Shared;
using HtmlAgilityPack;

namespace TorsaNia.UI.Code.Data
{
    public class ReferralOutboundViewSearchArgsModelBase : ModelBase
    {
		/// <summary>
		/// The nullable fields start as null, so each id and paging value reads as null until
		/// assigned.
		/// </summary>
		private Nullable<int> _referralOutboundId; 
		private Nullable<int> _patientId; 
		private Nullable<int> _encounterId; 
		/// <summary>
		/// This one starts as false, with no separate unset state.
		/// </summary>
		private bool _activeOnly; 
		private Nullable<int> _page; 
		private Nullable<int> _pageSize; 

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Referral Outbound Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Referral Outbound Id")]

		public virtual Nullable<int> ReferralOutboundId 
		{ 
			get
			{ 
				return _referralOutboundId;
			} 
			set
			{ 
				// Two nulls compare equal, so re-assigning null is ignored, while changing between
				// null and any number, 0 included, is stored and notified.
				if (value == _referralOutboundId) return; 

				_referralOutboundId = value; 
				// The notification comes after the write, so handlers see the updated value.
				OnPropertyChanged(value, "ReferralOutboundId"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Patient Id")]

		public virtual Nullable<int> PatientId 
		{ 
			get
			{ 
				return _patientId;
			} 
			set
			{ 
				if (value == _patientId) return; 

				_patientId = value; 
				OnPropertyChanged(value, "PatientId"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Encounter Id", Description="", Hint="", ParentTable="")]
		[DisplayName("Encounter Id")]

		public virtual Nullable<int> EncounterId 
		{ 
			get
			{ 
				return _encounterId;
			} 
			set
			{ 
				if (value == _encounterId) return; 

				_encounterId = value; 
				OnPropertyChanged(value, "EncounterId"); 
			}

		}

		/// <summary>
		/// Label and DisplayName say "Active" while the property is named ActiveOnly.
		/// </summary>
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="", ParentTable="")]
		[DisplayName("Active")]

		public virtual bool ActiveOnly 
		{ 
			get
			{ 
				return _activeOnly;
			} 
			set
			{ 
				if (value == _activeOnly) return; 

				_activeOnly = value; 
				OnPropertyChanged(value, "ActiveOnly"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page", Description="", Hint="", ParentTable="")]
		[DisplayName("Page")]

		public virtual Nullable<int> Page 
		{ 
			get
			{ 
				return _page;
			} 
			set
			{ 
				// Zero or negative pages pass through unchecked.
				if (value == _page) return; 

				_page = value; 
				OnPropertyChanged(value, "Page"); 
			}

		}

		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Page Size", Description="", Hint="", ParentTable="")]
		[DisplayName("Page Size")]

		public virtual Nullable<int> PageSize 
		{ 
			get
			{ 
				return _pageSize;
			} 
			set
			{ 
				// Page size is stored without any bounds check.
				if (value == _pageSize) return; 

				_pageSize = value; 
				OnPropertyChanged(value, "PageSize"); 
			}

		}
	}
}
