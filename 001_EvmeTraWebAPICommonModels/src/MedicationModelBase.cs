/*
 * Presents a medication order to the web API as a flat set of nullable properties that mirror a
 * MedicationBLL business object. Each property reads its value from the wrapped object only on its
 * first get, then keeps its own copy in a private backing field guarded by a matching init flag,
 * so later reads never go back to the business object. Assigning a property stores the value
 * locally and sets the flag, which permanently hides the business object's value for that
 * property. Nothing in this class writes values back to the business object, and the identity
 * reported through UniqueNumber comes from MedicationId under the same rule.
 */
using System;
using System.Linq;
using System.Web;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Medication;
using EvmeTra.WebAPI.Common;


namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// The generic base is closed over MedicationBLL. The class is not sealed and every property is
	/// virtual, so a derived model can replace any getter or setter. An override that skips the
	/// base accessor also skips the one-time copy and the init flag, so the derived property then
	/// decides on its own when, or whether, the business object is consulted.
	/// </summary>
	public class MedicationModelBase : EntityModelBase<SelveMex.Common.BLL.Medication.MedicationBLL>
	{
		#region "Constructor"
		/// <summary>
		/// The parameterless constructor leaves bllObj null, so every getter returns its backing
		/// field unchanged, which is null for each property until a setter assigns it. Because the
		/// constructor is protected, only derived types can build such a detached model.
		/// </summary>
		protected MedicationModelBase() : base() { }
		/// <summary>
		/// Passes the business object to the base and also stores it in this class's own readonly
		/// field, which every getter below reads. A null argument gives the same behaviour as the
		/// parameterless constructor: nothing is ever copied.
		/// </summary>
		protected MedicationModelBase(SelveMex.Common.BLL.Medication.MedicationBLL bllObj) : base(bllObj) { 
			// A readonly field can only be assigned in a constructor, so the wrapped object cannot
			// be swapped later. The model stays tied to the one instance given here for its whole
			// lifetime.
			this.bllObj = bllObj;
		}
		#endregion

		#region "Properties"
	    /// <summary>
	    /// The attribute only carries metadata for other code to read. Neither accessor checks
	    /// Required, MaxLength, Scale or LogicalFieldType, so any value, including null, is
	    /// accepted. StartDate is the first of many properties that share the cached-read pattern
	    /// described on its accessors.
	    /// </summary>
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Start Date", Hint="The Start Date for the Medication Order.", Required=false, Scale=0)]
		public virtual DateTime? StartDate
		{
			// The copy happens once. The first get with a business object present copies
			// bllObj.StartDate into _startdate and sets the flag. Every later get returns that
			// cached copy even if the business object has changed since. Example: the business
			// object holds date D1 and the model is read, returning D1. If the business object is
			// then changed to D2, the model still returns D1.
			get {
				// Both tests are needed. With no business object there is nothing to copy. Once
				// the flag is set the copy is skipped, so a value assigned through the setter is
				// never overwritten by the business object's value.
				if(bllObj != null && !initstartdate) {
					// The getter sets the same flag that the setter sets, so a single flag decides
					// whether the local field is authoritative, whichever accessor ran first.
					initstartdate = true;
					_startdate = bllObj.StartDate;
				}						
				return _startdate;
			}
			
			// Setting the property marks it initialised, so the business object's value is never
			// read afterwards. Assigning null therefore hides a non-null value in the business
			// object: the getter returns null instead of falling back to bllObj.StartDate.
			set { 
				_startdate = value;
				initstartdate = true; 
			}
		}
		
	    /// <summary>
	    /// The attribute marks Refills as required. The getter can still return null, for example
	    /// on a model built without a business object before anything has been assigned.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Refills", Hint="The number of refills allowed for the Medication Order.", Required=true, Scale=0)]
		public virtual int? Refills
		{
			get {
				if(bllObj != null && !initrefills) {
					initrefills = true;
					_refills = bllObj.Refills;
				}						
				return _refills;
			}
			
			set { 
				_refills = value;
				initrefills = true; 
			}
		}
		
	    /// <summary>
	    /// Scale 3 exists only in the metadata. No rounding happens here, so a value such as 2.5004
	    /// is stored and returned exactly as assigned or as read from the business object.
	    /// </summary>
	    [PropertyDescription(MaxLength=8, LogicalFieldType=LogicalFieldType.FreeText, Label="Quantity", Hint="The quantity for the Medication ordered.", Required=true, Scale=3)]
		public virtual decimal? Quantity
		{
			get {
				if(bllObj != null && !initquantity) {
					initquantity = true;
					_quantity = bllObj.Quantity;
				}						
				return _quantity;
			}
			
			set { 
				_quantity = value;
				initquantity = true; 
			}
		}
		
	    /// <summary>
	    /// QuantityRemaining is cached separately from Quantity, with its own flag. Reading or
	    /// setting one does not refresh or change the other. Because each copy is taken on that
	    /// property's first read, the two can reflect different moments if the business object
	    /// changes between those reads.
	    /// </summary>
	    [PropertyDescription(MaxLength=8, LogicalFieldType=LogicalFieldType.FreeText, Label="Quantity Remaining", Hint="The number of remaining units to be filled for the Medication Order.", Required=false, Scale=3)]
		public virtual decimal? QuantityRemaining
		{
			get {
				if(bllObj != null && !initquantityremaining) {
					initquantityremaining = true;
					_quantityremaining = bllObj.QuantityRemaining;
				}						
				return _quantityremaining;
			}
			
			set { 
				_quantityremaining = value;
				initquantityremaining = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Days Supply", Hint="The Days Supply specified for the Medication Order.", Required=false, Scale=0)]
		public virtual int? DaysSupply
		{
			get {
				if(bllObj != null && !initdayssupply) {
					initdayssupply = true;
					_dayssupply = bllObj.DaysSupply;
				}						
				return _dayssupply;
			}
			
			set { 
				_dayssupply = value;
				initdayssupply = true; 
			}
		}
		
	    /// <summary>
	    /// A null result here cannot tell apart a detached model that was never assigned from a
	    /// null that was assigned or copied. All three cases leave the backing field null, and only
	    /// the private flag differs.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Medication Type", Hint="The Medication Type e.g. In House, Off Site Pharmacy, Currenrt Medication or Local Inventory.", Required=true, Scale=0)]
		public virtual MedicationType? MedicationType
		{
			get {
				if(bllObj != null && !initmedicationtype) {
					initmedicationtype = true;
					_medicationtype = bllObj.MedicationType;
				}						
				return _medicationtype;
			}
			
			set { 
				_medicationtype = value;
				initmedicationtype = true; 
			}
		}
		
	    /// <summary>
	    /// String properties follow the same rule as the value types. An empty string that is
	    /// assigned or copied is kept as a real value and is not treated as unset, because only the
	    /// flag, not the content, records initialisation.
	    /// </summary>
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Sig", Hint="The Sig for the Medication Order.", Required=true, Scale=0)]
		public virtual string Sig
		{
			get {
				if(bllObj != null && !initsig) {
					initsig = true;
					_sig = bllObj.Sig;
				}						
				return _sig;
			}
			
			set { 
				_sig = value;
				initsig = true; 
			}
		}
		
	    /// <summary>
	    /// The property name and its label differ. Code that looks properties up by name uses
	    /// SpecialInstructions, while the attribute's Label carries the pharmacist-notes wording
	    /// shown to users.
	    /// </summary>
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Notes to Pharmacist", Hint="Notes entered are for the Pharmacist only and will not be shared with the Patient.  Prescription information that have designated fields e.g. Sig should not be entered here.", Required=false, Scale=0)]
		public virtual string SpecialInstructions
		{
			get {
				if(bllObj != null && !initspecialinstructions) {
					initspecialinstructions = true;
					_specialinstructions = bllObj.SpecialInstructions;
				}						
				return _specialinstructions;
			}
			
			set { 
				_specialinstructions = value;
				initspecialinstructions = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Interface Id", Hint="The interface that the Medication is associated with.", Required=false, Scale=0)]
		public virtual int? InterfaceId
		{
			get {
				if(bllObj != null && !initinterfaceid) {
					initinterfaceid = true;
					_interfaceid = bllObj.InterfaceId;
				}						
				return _interfaceid;
			}
			
			set { 
				_interfaceid = value;
				initinterfaceid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Prescriber", Hint="The On Site provider who ordered the Medication.", Required=false, Scale=0)]
		public virtual int? PrescribingProviderId
		{
			get {
				if(bllObj != null && !initprescribingproviderid) {
					initprescribingproviderid = true;
					_prescribingproviderid = bllObj.PrescribingProviderId;
				}						
				return _prescribingproviderid;
			}
			
			set { 
				_prescribingproviderid = value;
				initprescribingproviderid = true; 
			}
		}
		
	    /// <summary>
	    /// Signature, Digest, PublicKey, SignedDate and DigestVersion are each cached
	    /// independently, like every other property. Reading one never refreshes another. A caller
	    /// that needs them to describe one consistent state should read them while the business
	    /// object is not changing, or assign all of them together.
	    /// </summary>
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Signature", Hint="The digest value signed with prescribing provider's private key", Required=false, Scale=0)]
		public virtual string Signature
		{
			get {
				if(bllObj != null && !initsignature) {
					initsignature = true;
					_signature = bllObj.Signature;
				}						
				return _signature;
			}
			
			set { 
				_signature = value;
				initsignature = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Compound MedID", Hint="If the Medication is a Compound that contains a Controlled Substance, the Compound MEDID represents the most restrained Controlled Substance in the Compound.", Required=false, Scale=0)]
		public virtual int? CompoundMedid
		{
			get {
				if(bllObj != null && !initcompoundmedid) {
					initcompoundmedid = true;
					_compoundmedid = bllObj.CompoundMedid;
				}						
				return _compoundmedid;
			}
			
			set { 
				_compoundmedid = value;
				initcompoundmedid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Outside Pharmacy", Hint="The Outside Pharmacy selected for the Medication.", Required=false, Scale=0)]
		public virtual int? OutsidePharmacyId
		{
			get {
				if(bllObj != null && !initoutsidepharmacyid) {
					initoutsidepharmacyid = true;
					_outsidepharmacyid = bllObj.OutsidePharmacyId;
				}						
				return _outsidepharmacyid;
			}
			
			set { 
				_outsidepharmacyid = value;
				initoutsidepharmacyid = true; 
			}
		}
		
	    /// <summary>
	    /// MedicationId is also the source of UniqueNumber at the end of the class. Assigning
	    /// MedicationId changes the identity the model reports, and the first read of either
	    /// property triggers the same one-time copy.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Medication ID", Hint="The unique number of the Medication Order.", Required=false, Scale=0)]
		public virtual int? MedicationId
		{
			get {
				if(bllObj != null && !initmedicationid) {
					initmedicationid = true;
					_medicationid = bllObj.MedicationId;
				}						
				return _medicationid;
			}
			
			set { 
				_medicationid = value;
				initmedicationid = true; 
			}
		}
		
	    /// <summary>
	    /// PatientId and EncounterId are required only in metadata. Nothing here rejects a null,
	    /// and a detached model returns null until they are assigned.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Patient ID", Hint="The unique number of the Patient that the Medication is associated with.", Required=true, Scale=0)]
		public virtual int? PatientId
		{
			get {
				if(bllObj != null && !initpatientid) {
					initpatientid = true;
					_patientid = bllObj.PatientId;
				}						
				return _patientid;
			}
			
			set { 
				_patientid = value;
				initpatientid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Encounter ID", Hint="The Encounter that the Medication Order is associated with.", Required=true, Scale=0)]
		public virtual int? EncounterId
		{
			get {
				if(bllObj != null && !initencounterid) {
					initencounterid = true;
					_encounterid = bllObj.EncounterId;
				}						
				return _encounterid;
			}
			
			set { 
				_encounterid = value;
				initencounterid = true; 
			}
		}
		
	    /// <summary>
	    /// Medid and CompoundMedid are separate fields with separate flags. Setting one neither
	    /// derives nor clears the other.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="MEDID", Hint="The unique number from the FDB_DISPENSABLE table.", Required=false, Scale=0)]
		public virtual int? Medid
		{
			get {
				if(bllObj != null && !initmedid) {
					initmedid = true;
					_medid = bllObj.Medid;
				}						
				return _medid;
			}
			
			set { 
				_medid = value;
				initmedid = true; 
			}
		}
		
	    /// <summary>
	    /// Pmid is a string, unlike the integer identifiers around it, so values are kept as text.
	    /// No numeric parsing or length check happens here, although the metadata gives a maximum
	    /// length of 20.
	    /// </summary>
	    [PropertyDescription(MaxLength=20, LogicalFieldType=LogicalFieldType.FreeText, Label="PMID", Hint="The unique number of the Package selected from the Drug Database.", Required=false, Scale=0)]
		public virtual string Pmid
		{
			get {
				if(bllObj != null && !initpmid) {
					initpmid = true;
					_pmid = bllObj.Pmid;
				}						
				return _pmid;
			}
			
			set { 
				_pmid = value;
				initpmid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Clinical Code ID", Hint="The Clinical Code ID (unique number) associated with the Medication Order.", Required=false, Scale=0)]
		public virtual int? ClinicalCodeId
		{
			get {
				if(bllObj != null && !initclinicalcodeid) {
					initclinicalcodeid = true;
					_clinicalcodeid = bllObj.ClinicalCodeId;
				}						
				return _clinicalcodeid;
			}
			
			set { 
				_clinicalcodeid = value;
				initclinicalcodeid = true; 
			}
		}
		
	    /// <summary>
	    /// Code and InputCode are not derived from ClinicalCodeId. Changing ClinicalCodeId through
	    /// its setter leaves the cached Code and InputCode exactly as they were.
	    /// </summary>
	    [PropertyDescription(MaxLength=80, LogicalFieldType=LogicalFieldType.FreeText, Label="Code", Hint="The Clinical Code for the Medication Order at the time it was placed.", Required=false, Scale=0)]
		public virtual string Code
		{
			get {
				if(bllObj != null && !initcode) {
					initcode = true;
					_code = bllObj.Code;
				}						
				return _code;
			}
			
			set { 
				_code = value;
				initcode = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=80, LogicalFieldType=LogicalFieldType.FreeText, Label="Input Code", Hint="The Input Code for the Medication Order at the time it was placed.", Required=false, Scale=0)]
		public virtual string InputCode
		{
			get {
				if(bllObj != null && !initinputcode) {
					initinputcode = true;
					_inputcode = bllObj.InputCode;
				}						
				return _inputcode;
			}
			
			set { 
				_inputcode = value;
				initinputcode = true; 
			}
		}
		
	    /// <summary>
	    /// The labels are crossed relative to the property names. Description carries the label
	    /// "Name" and ShortDescription carries the label "Description", so anything that displays
	    /// Label shows those words rather than the property names.
	    /// </summary>
	    [PropertyDescription(MaxLength=200, LogicalFieldType=LogicalFieldType.FreeText, Label="Name", Hint="The Description of the Medication Order at the time it was placed.", Required=true, Scale=0)]
		public virtual string Description
		{
			get {
				if(bllObj != null && !initdescription) {
					initdescription = true;
					_description = bllObj.Description;
				}						
				return _description;
			}
			
			set { 
				_description = value;
				initdescription = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=200, LogicalFieldType=LogicalFieldType.FreeText, Label="Description", Hint="The Short Description of the Medication Order at the time it was placed.", Required=false, Scale=0)]
		public virtual string ShortDescription
		{
			get {
				if(bllObj != null && !initshortdescription) {
					initshortdescription = true;
					_shortdescription = bllObj.ShortDescription;
				}						
				return _shortdescription;
			}
			
			set { 
				_shortdescription = value;
				initshortdescription = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Order Date", Hint="The date that the Medication was ordered.", Required=true, Scale=0)]
		public virtual DateTime? OrderDate
		{
			get {
				if(bllObj != null && !initorderdate) {
					initorderdate = true;
					_orderdate = bllObj.OrderDate;
				}						
				return _orderdate;
			}
			
			set { 
				_orderdate = value;
				initorderdate = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Ordering User", Hint="The Dravivel User who placed the Medication Order.", Required=true, Scale=0)]
		public virtual int? OrderingUserId
		{
			get {
				if(bllObj != null && !initorderinguserid) {
					initorderinguserid = true;
					_orderinguserid = bllObj.OrderingUserId;
				}						
				return _orderinguserid;
			}
			
			set { 
				_orderinguserid = value;
				initorderinguserid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Outside Provider", Hint="The Outside Provider who wrote the prescription for the Medication.", Required=false, Scale=0)]
		public virtual int? OutsideProviderId
		{
			get {
				if(bllObj != null && !initoutsideproviderid) {
					initoutsideproviderid = true;
					_outsideproviderid = bllObj.OutsideProviderId;
				}						
				return _outsideproviderid;
			}
			
			set { 
				_outsideproviderid = value;
				initoutsideproviderid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Supervising User", Hint="The Supervising provider of the On Site provider who ordered the Medication.", Required=false, Scale=0)]
		public virtual int? SupervisingProviderId
		{
			get {
				if(bllObj != null && !initsupervisingproviderid) {
					initsupervisingproviderid = true;
					_supervisingproviderid = bllObj.SupervisingProviderId;
				}						
				return _supervisingproviderid;
			}
			
			set { 
				_supervisingproviderid = value;
				initsupervisingproviderid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=100, LogicalFieldType=LogicalFieldType.FreeText, Label="Quantity Units", Hint="The units related to the quantity for a Medication e.g. Blister Pack, Tablet.", Required=false, Scale=0)]
		public virtual string QuantityUnits
		{
			get {
				if(bllObj != null && !initquantityunits) {
					initquantityunits = true;
					_quantityunits = bllObj.QuantityUnits;
				}						
				return _quantityunits;
			}
			
			set { 
				_quantityunits = value;
				initquantityunits = true; 
			}
		}
		
	    /// <summary>
	    /// This property has three states: true, false or null. MaxLength 1 is metadata only; the
	    /// accessors do no conversion to or from a single character.
	    /// </summary>
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="Dispense as Written", Hint="Indicates if the Medication needs to be Dispensed as Written (no subsitutions allowed).", Required=true, Scale=0)]
		public virtual bool? DispenseAsWritten
		{
			get {
				if(bllObj != null && !initdispenseaswritten) {
					initdispenseaswritten = true;
					_dispenseaswritten = bllObj.DispenseAsWritten;
				}						
				return _dispenseaswritten;
			}
			
			set { 
				_dispenseaswritten = value;
				initdispenseaswritten = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=100, LogicalFieldType=LogicalFieldType.FreeText, Label="Rx Number", Hint="The prescription number for the Medication order.", Required=false, Scale=0)]
		public virtual string PrescriptionNumber
		{
			get {
				if(bllObj != null && !initprescriptionnumber) {
					initprescriptionnumber = true;
					_prescriptionnumber = bllObj.PrescriptionNumber;
				}						
				return _prescriptionnumber;
			}
			
			set { 
				_prescriptionnumber = value;
				initprescriptionnumber = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="Substituted", Hint="Indicates if the Medication had been substituted when processed.", Required=false, Scale=0)]
		public virtual bool? Substituted
		{
			get {
				if(bllObj != null && !initsubstituted) {
					initsubstituted = true;
					_substituted = bllObj.Substituted;
				}						
				return _substituted;
			}
			
			set { 
				_substituted = value;
				initsubstituted = true; 
			}
		}
		
	    /// <summary>
	    /// No link to Status is enforced here. StopDate and Status are cached and assigned
	    /// separately, so the model can hold a stop date together with any Status value.
	    /// </summary>
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Stop Date", Hint="The Stop Date for the Medication Order.  This determines if the Medication is Active or Inactive.", Required=false, Scale=0)]
		public virtual DateTime? StopDate
		{
			get {
				if(bllObj != null && !initstopdate) {
					initstopdate = true;
					_stopdate = bllObj.StopDate;
				}						
				return _stopdate;
			}
			
			set { 
				_stopdate = value;
				initstopdate = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Note", Hint="A general Internal Note related to the Medication Order.", Required=false, Scale=0)]
		public virtual string InternalNote
		{
			get {
				if(bllObj != null && !initinternalnote) {
					initinternalnote = true;
					_internalnote = bllObj.InternalNote;
				}						
				return _internalnote;
			}
			
			set { 
				_internalnote = value;
				initinternalnote = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="Restricted", Hint="Indicates if the Medication Order is restricted.", Required=true, Scale=0)]
		public virtual bool? Restricted
		{
			get {
				if(bllObj != null && !initrestricted) {
					initrestricted = true;
					_restricted = bllObj.Restricted;
				}						
				return _restricted;
			}
			
			set { 
				_restricted = value;
				initrestricted = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Expiration Date", Hint="The Expiration Date of the Medication Order/Prescription.", Required=false, Scale=0)]
		public virtual DateTime? ExpirationDate
		{
			get {
				if(bllObj != null && !initexpirationdate) {
					initexpirationdate = true;
					_expirationdate = bllObj.ExpirationDate;
				}						
				return _expirationdate;
			}
			
			set { 
				_expirationdate = value;
				initexpirationdate = true; 
			}
		}
		
	    /// <summary>
	    /// The property holds another medication's id as a plain number. The model does not load,
	    /// compare or validate the referenced medication.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Renewal of Medication ID", Hint="The unique number of the Medication that the Renewal was created from.", Required=false, Scale=0)]
		public virtual int? RenewalOfMedicationId
		{
			get {
				if(bllObj != null && !initrenewalofmedicationid) {
					initrenewalofmedicationid = true;
					_renewalofmedicationid = bllObj.RenewalOfMedicationId;
				}						
				return _renewalofmedicationid;
			}
			
			set { 
				_renewalofmedicationid = value;
				initrenewalofmedicationid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="Custom", Hint="Indicates if the Medication is a Custom Medication.", Required=true, Scale=0)]
		public virtual bool? Custom
		{
			get {
				if(bllObj != null && !initcustom) {
					initcustom = true;
					_custom = bllObj.Custom;
				}						
				return _custom;
			}
			
			set { 
				_custom = value;
				initcustom = true; 
			}
		}
		
	    /// <summary>
	    /// Status is a nullable enum cached like the other properties. Discontinuing through this
	    /// setter does not touch DiscontinuedReason or StopDate.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Status", Hint="Indicates if Status is active or discontinued.", Required=true, Scale=0)]
		public virtual MedicationStatus? Status
		{
			get {
				if(bllObj != null && !initstatus) {
					initstatus = true;
					_status = bllObj.Status;
				}						
				return _status;
			}
			
			set { 
				_status = value;
				initstatus = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=250, LogicalFieldType=LogicalFieldType.FreeText, Label="Discontinued Reason", Hint="The reason that a Medication was discontinued.", Required=false, Scale=0)]
		public virtual string DiscontinuedReason
		{
			get {
				if(bllObj != null && !initdiscontinuedreason) {
					initdiscontinuedreason = true;
					_discontinuedreason = bllObj.DiscontinuedReason;
				}						
				return _discontinuedreason;
			}
			
			set { 
				_discontinuedreason = value;
				initdiscontinuedreason = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="Billable", Hint="Indicates if the Medication should be included in the billing process.", Required=true, Scale=0)]
		public virtual bool? Billable
		{
			get {
				if(bllObj != null && !initbillable) {
					initbillable = true;
					_billable = bllObj.Billable;
				}						
				return _billable;
			}
			
			set { 
				_billable = value;
				initbillable = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="Show On Statement", Hint="Indicates if the Clinical Code should be printed on the Patient Statement.", Required=true, Scale=0)]
		public virtual bool? ShowOnStatement
		{
			get {
				if(bllObj != null && !initshowonstatement) {
					initshowonstatement = true;
					_showonstatement = bllObj.ShowOnStatement;
				}						
				return _showonstatement;
			}
			
			set { 
				_showonstatement = value;
				initshowonstatement = true; 
			}
		}
		
	    /// <summary>
	    /// The value is kept as a string with a metadata limit of 128 characters. No Guid parsing
	    /// happens here, so any text is accepted and returned unchanged.
	    /// </summary>
	    [PropertyDescription(MaxLength=128, LogicalFieldType=LogicalFieldType.FreeText, Label="Action Guid", Hint="Indicates if the Medication was applied as a result of a Form Action.", Required=false, Scale=0)]
		public virtual string ActionGuid
		{
			get {
				if(bllObj != null && !initactionguid) {
					initactionguid = true;
					_actionguid = bllObj.ActionGuid;
				}						
				return _actionguid;
			}
			
			set { 
				_actionguid = value;
				initactionguid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Medication Favorite Id", Hint="The unique number of the Medication Favorite.", Required=false, Scale=0)]
		public virtual int? MedicationFavoriteId
		{
			get {
				if(bllObj != null && !initmedicationfavoriteid) {
					initmedicationfavoriteid = true;
					_medicationfavoriteid = bllObj.MedicationFavoriteId;
				}						
				return _medicationfavoriteid;
			}
			
			set { 
				_medicationfavoriteid = value;
				initmedicationfavoriteid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=35, LogicalFieldType=LogicalFieldType.FreeText, Label="Prior Authorization", Hint="Prior Authorization Number.", Required=false, Scale=0)]
		public virtual string PriorAuth
		{
			get {
				if(bllObj != null && !initpriorauth) {
					initpriorauth = true;
					_priorauth = bllObj.PriorAuth;
				}						
				return _priorauth;
			}
			
			set { 
				_priorauth = value;
				initpriorauth = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Dradara Renewal Id", Hint="Id of Dradara renewal object that is the source of this medication.", Required=false, Scale=0)]
		public virtual int? DradaraRenewalId
		{
			get {
				if(bllObj != null && !initdradararenewalid) {
					initdradararenewalid = true;
					_dradararenewalid = bllObj.DradaraRenewalId;
				}						
				return _dradararenewalid;
			}
			
			set { 
				_dradararenewalid = value;
				initdradararenewalid = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=2, LogicalFieldType=LogicalFieldType.FreeText, Label="DEA Class Code", Hint="DEA Class Code", Required=false, Scale=0)]
		public virtual string DeaCode
		{
			get {
				if(bllObj != null && !initdeacode) {
					initdeacode = true;
					_deacode = bllObj.DeaCode;
				}						
				return _deacode;
			}
			
			set { 
				_deacode = value;
				initdeacode = true; 
			}
		}
		
	    /// <summary>
	    /// EffectiveDate is tagged FreeText in its metadata, while StartDate, StopDate and
	    /// ExpirationDate are tagged Date. The accessors behave the same either way, so the
	    /// difference matters only to code that reads the attribute.
	    /// </summary>
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Effective Date", Hint="For Schedule II Medications, this is the earliest date on which a pharmacy may fill the prescription.", Required=false, Scale=0)]
		public virtual DateTime? EffectiveDate
		{
			get {
				if(bllObj != null && !initeffectivedate) {
					initeffectivedate = true;
					_effectivedate = bllObj.EffectiveDate;
				}						
				return _effectivedate;
			}
			
			set { 
				_effectivedate = value;
				initeffectivedate = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Digest", Hint="The Digest value of this medication.", Required=false, Scale=0)]
		public virtual string Digest
		{
			get {
				if(bllObj != null && !initdigest) {
					initdigest = true;
					_digest = bllObj.Digest;
				}						
				return _digest;
			}
			
			set { 
				_digest = value;
				initdigest = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Public Key", Hint="The prescribing provider's public key.", Required=false, Scale=0)]
		public virtual string PublicKey
		{
			get {
				if(bllObj != null && !initpublickey) {
					initpublickey = true;
					_publickey = bllObj.PublicKey;
				}						
				return _publickey;
			}
			
			set { 
				_publickey = value;
				initpublickey = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Signed Date", Hint="Date the Medication was signed for EPCS", Required=false, Scale=0)]
		public virtual DateTime? SignedDate
		{
			get {
				if(bllObj != null && !initsigneddate) {
					initsigneddate = true;
					_signeddate = bllObj.SignedDate;
				}						
				return _signeddate;
			}
			
			set { 
				_signeddate = value;
				initsigneddate = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.FreeText, Label="Signing Ready Date", Hint="The Date Time that the medication was marked ready for signinng.", Required=false, Scale=0)]
		public virtual DateTime? SigningReadyDate
		{
			get {
				if(bllObj != null && !initsigningreadydate) {
					initsigningreadydate = true;
					_signingreadydate = bllObj.SigningReadyDate;
				}						
				return _signingreadydate;
			}
			
			set { 
				_signingreadydate = value;
				initsigningreadydate = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Dradara Registration", Hint="Dradara Registration Id", Required=false, Scale=0)]
		public virtual int? DradaraRegistrationId
		{
			get {
				if(bllObj != null && !initdradararegistrationid) {
					initdradararegistrationid = true;
					_dradararegistrationid = bllObj.DradaraRegistrationId;
				}						
				return _dradararegistrationid;
			}
			
			set { 
				_dradararegistrationid = value;
				initdradararegistrationid = true; 
			}
		}
		
	    /// <summary>
	    /// Assigning null sets the flag, so null then sticks even if the business object later
	    /// reports a compound type. Picking up the business object's current value needs a new
	    /// model instance.
	    /// </summary>
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Compound Type", Hint="If null, medication is not a compound. Otherwise represents the type of compound.", Required=false, Scale=0)]
		public virtual CompoundType? CompoundType
		{
			get {
				if(bllObj != null && !initcompoundtype) {
					initcompoundtype = true;
					_compoundtype = bllObj.CompoundType;
				}						
				return _compoundtype;
			}
			
			set { 
				_compoundtype = value;
				initcompoundtype = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="Medical Device", Hint="If true, Medication is a device.", Required=false, Scale=0)]
		public virtual bool? MedicalDevice
		{
			get {
				if(bllObj != null && !initmedicaldevice) {
					initmedicaldevice = true;
					_medicaldevice = bllObj.MedicalDevice;
				}						
				return _medicaldevice;
			}
			
			set { 
				_medicaldevice = value;
				initmedicaldevice = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.FreeText, Label="PRN", Hint="Indiciates if the Medication is PRN.", Required=false, Scale=0)]
		public virtual bool? Prn
		{
			get {
				if(bllObj != null && !initprn) {
					initprn = true;
					_prn = bllObj.Prn;
				}						
				return _prn;
			}
			
			set { 
				_prn = value;
				initprn = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.FreeText, Label="Digest Version", Hint="The version of the Digest Builder used for EPCS.", Required=false, Scale=0)]
		public virtual EpcsDigest? DigestVersion
		{
			get {
				if(bllObj != null && !initdigestversion) {
					initdigestversion = true;
					_digestversion = bllObj.DigestVersion;
				}						
				return _digestversion;
			}
			
			set { 
				_digestversion = value;
				initdigestversion = true; 
			}
		}
		
	    /// <summary>
	    /// The token is stored as plain text, with a metadata limit of 250 characters. This class
	    /// does not validate or compare it.
	    /// </summary>
	    [PropertyDescription(MaxLength=250, LogicalFieldType=LogicalFieldType.FreeText, Label="Client Notification Token", Hint="Token used to validate mobile authenticaiton.", Required=false, Scale=0)]
		public virtual string ClientNotificationToken
		{
			get {
				if(bllObj != null && !initclientnotificationtoken) {
					initclientnotificationtoken = true;
					_clientnotificationtoken = bllObj.ClientNotificationToken;
				}						
				return _clientnotificationtoken;
			}
			
			set { 
				_clientnotificationtoken = value;
				initclientnotificationtoken = true; 
			}
		}
		
	    /// <summary>
	    /// The audit fields from here to the end have empty hints and are never stamped by this
	    /// class. Their values come only from the business object on first read or from a setter.
	    /// </summary>
	    [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.FreeText, Label="Create User", Hint="", Required=false, Scale=0)]
		public virtual string CreateUser
		{
			get {
				if(bllObj != null && !initcreateuser) {
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}						
				return _createuser;
			}
			
			set { 
				_createuser = value;
				initcreateuser = true; 
			}
		}
		
	    /// <summary>
	    /// A MaxLength of 0 on a DateTime? is metadata only and is not read anywhere in this class.
	    /// </summary>
	    [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.FreeText, Label="Create Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? CreateDate
		{
			get {
				if(bllObj != null && !initcreatedate) {
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}						
				return _createdate;
			}
			
			set { 
				_createdate = value;
				initcreatedate = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.FreeText, Label="Update User", Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser
		{
			get {
				if(bllObj != null && !initupdateuser) {
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}						
				return _updateuser;
			}
			
			set { 
				_updateuser = value;
				initupdateuser = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.FreeText, Label="Update Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? UpdateDate
		{
			get {
				if(bllObj != null && !initupdatedate) {
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}						
				return _updatedate;
			}
			
			set { 
				_updatedate = value;
				initupdatedate = true; 
			}
		}
		
	    /// <summary>
	    /// A non-null DeleteUser or DeleteDate does not stop any accessor from working. The model
	    /// applies no deletion check of its own.
	    /// </summary>
	    [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.FreeText, Label="Delete User", Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser
		{
			get {
				if(bllObj != null && !initdeleteuser) {
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}						
				return _deleteuser;
			}
			
			set { 
				_deleteuser = value;
				initdeleteuser = true; 
			}
		}
		
	    [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.FreeText, Label="Delete Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? DeleteDate
		{
			get {
				if(bllObj != null && !initdeletedate) {
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}						
				return _deletedate;
			}
			
			set { 
				_deletedate = value;
				initdeletedate = true; 
			}
		}
		
		#endregion
	
		
		
		/// <summary>
		/// There is one backing field per property. Each stays at its default, null, until the
		/// matching getter copies from the business object or the setter assigns it. Once its flag
		/// is true, the field is the value the model reports.
		/// </summary>
		private DateTime? _startdate;
		private int? _refills;
		private decimal? _quantity;
		private decimal? _quantityremaining;
		private int? _dayssupply;
		private MedicationType? _medicationtype;
		private string _sig;
		private string _specialinstructions;
		private int? _interfaceid;
		private int? _prescribingproviderid;
		private string _signature;
		private int? _compoundmedid;
		private int? _outsidepharmacyid;
		private int? _medicationid;
		private int? _patientid;
		private int? _encounterid;
		private int? _medid;
		private string _pmid;
		private int? _clinicalcodeid;
		private string _code;
		private string _inputcode;
		private string _description;
		private string _shortdescription;
		private DateTime? _orderdate;
		private int? _orderinguserid;
		private int? _outsideproviderid;
		private int? _supervisingproviderid;
		private string _quantityunits;
		private bool? _dispenseaswritten;
		private string _prescriptionnumber;
		private bool? _substituted;
		private DateTime? _stopdate;
		private string _internalnote;
		private bool? _restricted;
		private DateTime? _expirationdate;
		private int? _renewalofmedicationid;
		private bool? _custom;
		private MedicationStatus? _status;
		private string _discontinuedreason;
		private bool? _billable;
		private bool? _showonstatement;
		private string _actionguid;
		private int? _medicationfavoriteid;
		private string _priorauth;
		private int? _dradararenewalid;
		private string _deacode;
		private DateTime? _effectivedate;
		private string _digest;
		private string _publickey;
		private DateTime? _signeddate;
		private DateTime? _signingreadydate;
		private int? _dradararegistrationid;
		private CompoundType? _compoundtype;
		private bool? _medicaldevice;
		private bool? _prn;
		private EpcsDigest? _digestversion;
		private string _clientnotificationtoken;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		#region "BLL Object"
		/// <summary>
		/// The business object is used only as the source for first reads. It is null when the
		/// parameterless constructor was used, which is why every getter tests it before touching
		/// it.
		/// </summary>
		protected readonly SelveMex.Common.BLL.Medication.MedicationBLL bllObj; 
		#endregion
	
		#region "Init Property Methods"
		/// <summary>
		/// The flags start false, and each one pairs with exactly one backing field. Nothing in
		/// this class ever resets a flag, so a property cannot be made to re-read the business
		/// object once it has been read or assigned.
		/// </summary>
		private bool initstartdate;
		private bool initrefills;
		private bool initquantity;
		private bool initquantityremaining;
		private bool initdayssupply;
		private bool initmedicationtype;
		private bool initsig;
		private bool initspecialinstructions;
		private bool initinterfaceid;
		private bool initprescribingproviderid;
		private bool initsignature;
		private bool initcompoundmedid;
		private bool initoutsidepharmacyid;
		private bool initmedicationid;
		private bool initpatientid;
		private bool initencounterid;
		private bool initmedid;
		private bool initpmid;
		private bool initclinicalcodeid;
		private bool initcode;
		private bool initinputcode;
		private bool initdescription;
		private bool initshortdescription;
		private bool initorderdate;
		private bool initorderinguserid;
		private bool initoutsideproviderid;
		private bool initsupervisingproviderid;
		private bool initquantityunits;
		private bool initdispenseaswritten;
		private bool initprescriptionnumber;
		private bool initsubstituted;
		private bool initstopdate;
		private bool initinternalnote;
		private bool initrestricted;
		private bool initexpirationdate;
		private bool initrenewalofmedicationid;
		private bool initcustom;
		private bool initstatus;
		private bool initdiscontinuedreason;
		private bool initbillable;
		private bool initshowonstatement;
		private bool initactionguid;
		private bool initmedicationfavoriteid;
		private bool initpriorauth;
		private bool initdradararenewalid;
		private bool initdeacode;
		private bool initeffectivedate;
		private bool initdigest;
		private bool initpublickey;
		private bool initsigneddate;
		private bool initsigningreadydate;
		private bool initdradararegistrationid;
		private bool initcompoundtype;
		private bool initmedicaldevice;
		private bool initprn;
		private bool initdigestversion;
		private bool initclientnotificationtoken;
		private bool initcreateuser;
		private bool initcreatedate;
		private bool initupdateuser;
		private bool initupdatedate;
		private bool initdeleteuser;
		private bool initdeletedate;
		#endregion

		#region "Overrides"
		/// <summary>
		/// UniqueNumber has no setter, so the identity can change only through MedicationId. On a
		/// detached model where MedicationId was never assigned, it returns null.
		/// </summary>
		public override int? UniqueNumber { 
			get { 
				// The value is read through the MedicationId property rather than its backing
				// field. An override of MedicationId in a derived model therefore also changes
				// UniqueNumber, and the one-time copy from the business object still runs on first
				// access.
				return MedicationId;; 
			} 
		}

		#endregion
	}
}
