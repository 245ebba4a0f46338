/*
 * Wraps a MedicationFillBLL object in a web API model whose properties copy their values from that
 * object lazily, one property at a time. Each getter checks a private flag: the first read copies
 * the value from the wrapped object into a private field, and every later read returns that field.
 * A setter writes the field and raises the same flag, so a set value always wins over the wrapped
 * object, even when it is null. When the parameterless constructor is used there is no wrapped
 * object, and the properties act as plain storage. UniqueNumber reads through MedicationFillId.
 */
using System;
using System.Security;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq;
using System.Web;
namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Every property follows the same lazy pattern and is virtual. A subclass can override one
	/// property's behaviour, but the private fields and flags behind it stay out of its reach.
	/// </summary>
	public class MedicationFillModelBase : EntityModelBase<MedicationFillBLL> 
	{
		/// <summary>
		/// Backing fields start at null. A null here does not show whether the value was loaded,
		/// because the wrapped object's own value may be null; only the matching init flag records
		/// that.
		/// </summary>
		private string _description;
		private bool? _billable;
		private int? _medicationfillid;
		private int? _medicationid;
		private int? _medid;
		private string _pmid;
		private int? _clinicalcodeid;
		private string _code;
		private string _inputcode;
		private string _shortdescription;
		private BillStatus? _billstatus;
		private decimal? _fee;
		private decimal? _patientresponsibility;
		private decimal? _insuranceresponsibility;
		private DateTime? _filldate;
		private string _filluser;
		private decimal? _quantityfilled;
		private DateTime? _dispensedate;
		private string _dispenseuser;
		private string _sig;
		private string _specialinstructions;
		private string _prescriptionnumber;
		private string _internalnote;
		private string _nabpnumber;
		private string _locationdescription;
		private MedicationFillStatus? _fillstatus;
		private int? _patientplanid;
		private int? _interfaceid;
		private bool? _showonstatement;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;
		
		/// <summary>
		/// This is assigned only in the second constructor and is readonly, so the source object
		/// cannot be swapped after construction. When it is null, every getter skips the copy and
		/// returns whatever was set, or null.
		/// </summary>
		protected readonly MedicationFillBLL bllObj;
		/// <summary>
		/// There is one flag per property. False means the next get still copies from bllObj. True
		/// means the field is final until the setter runs again. Nothing resets a flag, so each
		/// property copies from bllObj at most once per instance.
		/// </summary>
		bool initdescription;
		bool initbillable;
		bool initmedicationfillid;
		bool initmedicationid;
		bool initmedid;
		bool initpmid;
		bool initclinicalcodeid;
		bool initcode;
		bool initinputcode;
		bool initshortdescription;
		bool initbillstatus;
		bool initfee;
		bool initpatientresponsibility;
		bool initinsuranceresponsibility;
		bool initfilldate;
		bool initfilluser;
		bool initquantityfilled;
		bool initdispensedate;
		bool initdispenseuser;
		bool initsig;
		bool initspecialinstructions;
		bool initprescriptionnumber;
		bool initinternalnote;
		bool initnabpnumber;
		bool initlocationdescription;
		bool initfillstatus;
		bool initpatientplanid;
		bool initinterfaceid;
		bool initshowonstatement;
		bool initcreateuser;
		bool initcreatedate;
		bool initupdateuser;
		bool initupdatedate;
		bool initdeleteuser;
		bool initdeletedate;
		
		/// <summary>
		/// No source object is kept, so every property returns null until a caller sets it.
		/// </summary>
		protected MedicationFillModelBase()
		{}
		
		/// <summary>
		/// The wrapped object is handed to the base constructor and also kept here for the getters.
		/// No property is read at this point, so changes made to bllObj before a property's first
		/// get are still picked up.
		/// </summary>
		protected MedicationFillModelBase(MedicationFillBLL bllObj):base(bllObj)
		{
			this.bllObj = bllObj;
		}
		
		/// <summary>
		/// Required and MaxLength are attribute metadata only; the setter below accepts null, empty
		/// or longer strings without a check.
		/// </summary>
		[PropertyDescription(Label="Description", MaxLength=200, Hint=@"The name of the Medication that was filled.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=0)]
		public virtual string Description
		{
			// Example: bllObj.Description is "A" on the first get, so "A" is stored and returned.
			// If bllObj later changes to "B", this getter still returns "A", because the flag is
			// already set.
			get
			{
				if(bllObj != null && !initdescription)
				{
					// The flag is raised before the wrapped property is read. If that read throws,
					// the flag stays set, and later gets return the field's default instead of
					// trying the read again.
					initdescription = true;
					_description = bllObj.Description;
				}
				return _description;
			}
			// Setting the property marks it as initialised, so a later get never overwrites the
			// assigned value with the one from bllObj.
			set
			{
				// Assigning null also sticks: after Description = null, the getter returns null
				// even if bllObj.Description holds text.
				_description = value;
				initdescription = true;
			}
		}
		/// <summary>
		/// The nullable bool gives three states: null when the wrapped value is null or nothing was
		/// loaded or set, and true or false otherwise.
		/// </summary>
		[PropertyDescription(Label="Billable", MaxLength=0, Hint=@"Indicates if the Medication should be included in the billing process.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual bool? Billable
		{
			get
			{
				if(bllObj != null && !initbillable)
				{
					initbillable = true;
					_billable = bllObj.Billable;
				}
				return _billable;
			}
			set
			{
				_billable = value;
				initbillable = true;
			}
		}
		/// <summary>
		/// UniqueNumber at the end of the class reads this property, so a value set here also
		/// changes the identity the base class sees through that override.
		/// </summary>
		[PropertyDescription(Label="Medication Fill ID", MaxLength=9, Hint=@"The unique number of the Medication Fill Record.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual int? MedicationFillId
		{
			get
			{
				if(bllObj != null && !initmedicationfillid)
				{
					initmedicationfillid = true;
					_medicationfillid = bllObj.MedicationFillId;
				}
				return _medicationfillid;
			}
			set
			{
				_medicationfillid = value;
				initmedicationfillid = true;
			}
		}
		[PropertyDescription(Label="Medication", MaxLength=9, Hint=@"The name of the Medication that was filled.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=0)]
		public virtual int? MedicationId
		{
			get
			{
				if(bllObj != null && !initmedicationid)
				{
					initmedicationid = true;
					_medicationid = bllObj.MedicationId;
				}
				return _medicationid;
			}
			set
			{
				_medicationid = value;
				initmedicationid = true;
			}
		}
		[PropertyDescription(Label="MEDID", MaxLength=9, Hint=@"The unique number from the FDB_DISPENSABLE table.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual int? Medid
		{
			get
			{
				if(bllObj != null && !initmedid)
				{
					initmedid = true;
					_medid = bllObj.Medid;
				}
				return _medid;
			}
			set
			{
				_medid = value;
				initmedid = true;
			}
		}
		[PropertyDescription(Label="PMID", MaxLength=20, Hint=@"The unique number of the Package selected from the Drug Database.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string Pmid
		{
			get
			{
				if(bllObj != null && !initpmid)
				{
					initpmid = true;
					_pmid = bllObj.Pmid;
				}
				return _pmid;
			}
			set
			{
				_pmid = value;
				initpmid = true;
			}
		}
		[PropertyDescription(Label="Clinical Code", MaxLength=9, Hint=@"The Clinical Code ID (unique number) associated with the Medication Order.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual int? ClinicalCodeId
		{
			get
			{
				if(bllObj != null && !initclinicalcodeid)
				{
					initclinicalcodeid = true;
					_clinicalcodeid = bllObj.ClinicalCodeId;
				}
				return _clinicalcodeid;
			}
			set
			{
				_clinicalcodeid = value;
				initclinicalcodeid = true;
			}
		}
		/// <summary>
		/// The attribute marks this as required, but neither accessor enforces it. Validation, if
		/// any, must read the attribute elsewhere.
		/// </summary>
		[PropertyDescription(Label="NDC", MaxLength=80, Hint=@"The ten digit NDC number identifies the Labeler, product and package size of the Medication.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=0)]
		public virtual string Code
		{
			get
			{
				if(bllObj != null && !initcode)
				{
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
		/// No uniqueness check happens here. Two models may hold the same InputCode; the getter and
		/// setter treat it as an ordinary string.
		/// </summary>
		[PropertyDescription(Label="Input Code", MaxLength=80, Hint=@"If a Clinical Code needs to be entered more than once then the input code must be different for each entry in order to support reporting and billing.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string InputCode
		{
			get
			{
				if(bllObj != null && !initinputcode)
				{
					initinputcode = true;
					_inputcode = bllObj.InputCode;
				}
				return _inputcode;
			}
			set
			{
				_inputcode = value;
				initinputcode = true;
			}
		}
		[PropertyDescription(Label="Short Description", MaxLength=200, Hint=@"The short description of the Medication that was filled.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string ShortDescription
		{
			get
			{
				if(bllObj != null && !initshortdescription)
				{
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
		/// <summary>
		/// The nullable enum is null until a value is loaded or set. The setter stores whatever
		/// enum value it is given, including a value cast from an integer that has no named member.
		/// </summary>
		[PropertyDescription(Label="Bill Status", MaxLength=9, Hint=@"Indicates the Bill Status for a Medication Fill record e.g. To Be Invoiced, Not Billable, Invoiced or Reversed.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=0)]
		public virtual BillStatus? BillStatus
		{
			get
			{
				if(bllObj != null && !initbillstatus)
				{
					initbillstatus = true;
					_billstatus = bllObj.BillStatus;
				}
				return _billstatus;
			}
			set
			{
				_billstatus = value;
				initbillstatus = true;
			}
		}
		/// <summary>
		/// Example: bllObj.Fee is 12.50 at the first get, so 12.50 is cached. Setting Fee = 15
		/// afterwards returns 15 from then on. The wrapped object is not updated by this model's
		/// setter.
		/// </summary>
		[PropertyDescription(Label="Fee", MaxLength=11, Hint=@"The Fee for the Medication that is populated from a Pharmacy Interface.", LogicalFieldType=LogicalFieldType.Decimal, Required=false, Scale=2)]
		public virtual decimal? Fee
		{
			get
			{
				if(bllObj != null && !initfee)
				{
					initfee = true;
					_fee = bllObj.Fee;
				}
				return _fee;
			}
			set
			{
				_fee = value;
				initfee = true;
			}
		}
		/// <summary>
		/// This is the same lazy copy as Fee. The accessors do no arithmetic linking it to Fee or
		/// InsuranceResponsibility, so the three amounts are stored independently.
		/// </summary>
		[PropertyDescription(Label="Allowed Amount", MaxLength=11, Hint=@"The Allowed Amount for the Medication that is populated from a Pharmacy Interface.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=2)]
		public virtual decimal? PatientResponsibility
		{
			get
			{
				if(bllObj != null && !initpatientresponsibility)
				{
					initpatientresponsibility = true;
					_patientresponsibility = bllObj.PatientResponsibility;
				}
				return _patientresponsibility;
			}
			set
			{
				_patientresponsibility = value;
				initpatientresponsibility = true;
			}
		}
		[PropertyDescription(Label="Insurance Responsibility", MaxLength=11, Hint=@"The Insurance Responsibility associted with the Medication that is populated from a Pharmacy Interface.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=2)]
		public virtual decimal? InsuranceResponsibility
		{
			get
			{
				if(bllObj != null && !initinsuranceresponsibility)
				{
					initinsuranceresponsibility = true;
					_insuranceresponsibility = bllObj.InsuranceResponsibility;
				}
				return _insuranceresponsibility;
			}
			set
			{
				_insuranceresponsibility = value;
				initinsuranceresponsibility = true;
			}
		}
		/// <summary>
		/// DateTime? is a value type, so the cached value is a copy. Later changes to
		/// bllObj.FillDate after the first get are not reflected.
		/// </summary>
		[PropertyDescription(Label="Fill Date", MaxLength=-1, Hint=@"The date that the Medication Order was filled.", LogicalFieldType=LogicalFieldType.Date, Required=true, Scale=0)]
		public virtual DateTime? FillDate
		{
			get
			{
				if(bllObj != null && !initfilldate)
				{
					initfilldate = true;
					_filldate = bllObj.FillDate;
				}
				return _filldate;
			}
			set
			{
				_filldate = value;
				initfilldate = true;
			}
		}
		[PropertyDescription(Label="Fill User", MaxLength=100, Hint=@"The user who filled the Medication Order.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=0)]
		public virtual string FillUser
		{
			get
			{
				if(bllObj != null && !initfilluser)
				{
					initfilluser = true;
					_filluser = bllObj.FillUser;
				}
				return _filluser;
			}
			set
			{
				_filluser = value;
				initfilluser = true;
			}
		}
		/// <summary>
		/// Scale=3 is metadata only; the setter does no rounding. Assigning 1.23456 returns 1.23456
		/// unchanged.
		/// </summary>
		[PropertyDescription(Label="Quantity Filled", MaxLength=8, Hint=@"The quantity provided to the Patient when the Medication Order was filled.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=3)]
		public virtual decimal? QuantityFilled
		{
			get
			{
				if(bllObj != null && !initquantityfilled)
				{
					initquantityfilled = true;
					_quantityfilled = bllObj.QuantityFilled;
				}
				return _quantityfilled;
			}
			set
			{
				_quantityfilled = value;
				initquantityfilled = true;
			}
		}
		/// <summary>
		/// Nothing here compares this date with FillDate. An earlier dispense date than fill date
		/// is stored as given.
		/// </summary>
		[PropertyDescription(Label="Dispense Date", MaxLength=-1, Hint=@"The date that the Medication Order was dispensed to the Patient.", LogicalFieldType=LogicalFieldType.Date, Required=false, Scale=0)]
		public virtual DateTime? DispenseDate
		{
			get
			{
				if(bllObj != null && !initdispensedate)
				{
					initdispensedate = true;
					_dispensedate = bllObj.DispenseDate;
				}
				return _dispensedate;
			}
			set
			{
				_dispensedate = value;
				initdispensedate = true;
			}
		}
		[PropertyDescription(Label="Dispense User", MaxLength=100, Hint=@"The user who dispensed the Medication Order.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string DispenseUser
		{
			get
			{
				if(bllObj != null && !initdispenseuser)
				{
					initdispenseuser = true;
					_dispenseuser = bllObj.DispenseUser;
				}
				return _dispenseuser;
			}
			set
			{
				_dispenseuser = value;
				initdispenseuser = true;
			}
		}
		/// <summary>
		/// MaxLength=-1 appears on the free-text and date properties of this class. In the shown
		/// code it only travels with the attribute; the setter applies no length limit.
		/// </summary>
		[PropertyDescription(Label="Sig", MaxLength=-1, Hint=@"The sig or Patient Instructions for the filled Medication Order.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=0)]
		public virtual string Sig
		{
			get
			{
				if(bllObj != null && !initsig)
				{
					initsig = true;
					_sig = bllObj.Sig;
				}
				return _sig;
			}
			set
			{
				_sig = value;
				initsig = true;
			}
		}
		[PropertyDescription(Label="Special Instructions", MaxLength=-1, Hint=@"Any additional Special Instructions for the filled Medication Order.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string SpecialInstructions
		{
			get
			{
				if(bllObj != null && !initspecialinstructions)
				{
					initspecialinstructions = true;
					_specialinstructions = bllObj.SpecialInstructions;
				}
				return _specialinstructions;
			}
			set
			{
				_specialinstructions = value;
				initspecialinstructions = true;
			}
		}
		/// <summary>
		/// Like every string property here, an empty string from bllObj is cached as an empty
		/// string rather than converted to null.
		/// </summary>
		[PropertyDescription(Label="Rx Number", MaxLength=100, Hint=@"The Prescription Number for the filled Medication Order.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string PrescriptionNumber
		{
			get
			{
				if(bllObj != null && !initprescriptionnumber)
				{
					initprescriptionnumber = true;
					_prescriptionnumber = bllObj.PrescriptionNumber;
				}
				return _prescriptionnumber;
			}
			set
			{
				_prescriptionnumber = value;
				initprescriptionnumber = true;
			}
		}
		[PropertyDescription(Label="Internal Note", MaxLength=-1, Hint=@"An Internal Note related to the filled Medication Order.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string InternalNote
		{
			get
			{
				if(bllObj != null && !initinternalnote)
				{
					initinternalnote = true;
					_internalnote = bllObj.InternalNote;
				}
				return _internalnote;
			}
			set
			{
				_internalnote = value;
				initinternalnote = true;
			}
		}
		[PropertyDescription(Label="NABP Number", MaxLength=20, Hint=@"The National Association of Boards of Pharmacy Number.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string NabpNumber
		{
			get
			{
				if(bllObj != null && !initnabpnumber)
				{
					initnabpnumber = true;
					_nabpnumber = bllObj.NabpNumber;
				}
				return _nabpnumber;
			}
			set
			{
				_nabpnumber = value;
				initnabpnumber = true;
			}
		}
		[PropertyDescription(Label="Dispense Location", MaxLength=20, Hint=@"The location from which the Medication was dispensed.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string LocationDescription
		{
			get
			{
				if(bllObj != null && !initlocationdescription)
				{
					initlocationdescription = true;
					_locationdescription = bllObj.LocationDescription;
				}
				return _locationdescription;
			}
			set
			{
				_locationdescription = value;
				initlocationdescription = true;
			}
		}
		/// <summary>
		/// This is a nullable enum like BillStatus. The getters and setters of the two status
		/// properties are independent, so setting one does not change the other.
		/// </summary>
		[PropertyDescription(Label="Fill Status", MaxLength=9, Hint=@"Indicates if the Medication was Filled, Dispensed or Returned to Stock.", LogicalFieldType=LogicalFieldType.String, Required=true, Scale=0)]
		public virtual MedicationFillStatus? FillStatus
		{
			get
			{
				if(bllObj != null && !initfillstatus)
				{
					initfillstatus = true;
					_fillstatus = bllObj.FillStatus;
				}
				return _fillstatus;
			}
			set
			{
				_fillstatus = value;
				initfillstatus = true;
			}
		}
		/// <summary>
		/// This is an integer key that is copied as is. The accessor does not check that a plan
		/// with this id exists.
		/// </summary>
		[PropertyDescription(Label="Patient Plan Id", MaxLength=9, Hint=@"The unique number of the Patient Plan that should be billed for the Insurance Responsibility amount.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual int? PatientPlanId
		{
			get
			{
				if(bllObj != null && !initpatientplanid)
				{
					initpatientplanid = true;
					_patientplanid = bllObj.PatientPlanId;
				}
				return _patientplanid;
			}
			set
			{
				_patientplanid = value;
				initpatientplanid = true;
			}
		}
		/// <summary>
		/// The value is cached on first get like the others; a model built without bllObj returns
		/// null here until it is set.
		/// </summary>
		[PropertyDescription(Label="Interface ID", MaxLength=9, Hint=@"The Pharmacy Interface that provided the Medication Fill information.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual int? InterfaceId
		{
			get
			{
				if(bllObj != null && !initinterfaceid)
				{
					initinterfaceid = true;
					_interfaceid = bllObj.InterfaceId;
				}
				return _interfaceid;
			}
			set
			{
				_interfaceid = value;
				initinterfaceid = true;
			}
		}
		/// <summary>
		/// This is a three-state flag like Billable. Null is returned when nothing was loaded or
		/// set, so callers must decide how to treat it.
		/// </summary>
		[PropertyDescription(Label="Show On Statement", MaxLength=1, Hint=@"Indicates if the Clinical Code should be printed on the Patient Statement.", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual bool? ShowOnStatement
		{
			get
			{
				if(bllObj != null && !initshowonstatement)
				{
					initshowonstatement = true;
					_showonstatement = bllObj.ShowOnStatement;
				}
				return _showonstatement;
			}
			set
			{
				_showonstatement = value;
				initshowonstatement = true;
			}
		}
		/// <summary>
		/// The audit properties that follow have empty hints but still have public setters. A
		/// caller can overwrite them on the model, and the cached value then hides the wrapped
		/// object's value for this instance.
		/// </summary>
		[PropertyDescription(Label="Create User", MaxLength=60, Hint=@"", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string CreateUser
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
		/// This is cached on first read, so a value bllObj gains afterwards is not seen by this
		/// model instance.
		/// </summary>
		[PropertyDescription(Label="Create Date", MaxLength=0, Hint=@"", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual DateTime? CreateDate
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
		[PropertyDescription(Label="Update User", MaxLength=60, Hint=@"", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string UpdateUser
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
		/// This follows the same one-time copy as CreateDate. A value assigned through the setter
		/// replaces the loaded one for all later reads.
		/// </summary>
		[PropertyDescription(Label="Update Date", MaxLength=0, Hint=@"", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual DateTime? UpdateDate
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
		[PropertyDescription(Label="Delete User", MaxLength=60, Hint=@"", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual string DeleteUser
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
		/// This is null until loaded or set. A null from bllObj is cached as well, so it is not
		/// re-read later.
		/// </summary>
		[PropertyDescription(Label="Delete Date", MaxLength=0, Hint=@"", LogicalFieldType=LogicalFieldType.String, Required=false, Scale=0)]
		public virtual DateTime? DeleteDate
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
		/// Going through the property rather than the field makes the lazy copy happen here too.
		/// Example: after MedicationFillId = 42, this returns 42 whatever bllObj holds. With no
		/// bllObj and nothing set, it returns null.
		/// </summary>
		public override int? UniqueNumber { get { return MedicationFillId; } }
	}
}
