/*
 * A model over a PatientHospitalizationBLL that copies each property from the business object only
 * on its first read, then serves that cached copy. Every property pairs a backing field with an
 * init flag. Reading or assigning sets the flag, after which the business object is no longer
 * consulted for that property. So assigned values win over loaded ones, and later changes in the
 * business object are not seen. With no business object, every property returns only what was
 * assigned. UniqueNumber maps to PatientHospitalizationId.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace
EvmeTra.WebAPI.Common.Models
{
/// <summary>
/// The PropertyDescription attributes describe each field for other code. None of the limits they
/// list, such as MaxLength or Required, are checked by these accessors.
/// </summary>
public class PatientHospitalizationModelBase : EntityModelBase <PatientHospitalizationBLL>
{
	 /// <summary>
	 /// Each backing field is paired with an init flag below. The field alone can't show whether
	 /// null was loaded, assigned, or never touched.
	 /// </summary>
	 private 			Nullable <Int32> _patienthospitalizationid;
	 private 			Nullable <Int32> _patientid;
	 private string _startdate;
	 private string _enddate;
	 private string _description;
	 private string _physician;
	 private string _institution;
	 private string _address;
	 private string _note;
	 private Nullable <Boolean> _restricted;
	 private string _createuser;
	 private Nullable <DateTime> _createdate;
	 private string _updateuser;
	 private Nullable <DateTime> _updatedate;
	 private string _deleteuser;
	 private Nullable <DateTime> _deletedate;
/// <summary>
/// Null when built with the parameterless constructor, in which case no getter reads anything from
/// it.
/// </summary>
protected readonly	 PatientHospitalizationBLL bllObj;

	 /// <summary>
	 /// A flag goes true on the first get (when bllObj exists) or on any set, and nothing here
	 /// clears it. A property is therefore copied from bllObj at most once per instance.
	 /// </summary>
	 private bool initpatienthospitalizationid;
	 private bool initpatientid;
	 private bool initstartdate;
	 private bool initenddate;
	 private bool initdescription;
	 private bool initphysician;
	 private bool initinstitution;
	 private bool initaddress;
	 private bool initnote;
	 private bool initrestricted;
	 private bool initcreateuser;
	 private bool initcreatedate;
	 private bool initupdateuser;
	 private bool initupdatedate;
	 private bool initdeleteuser;
	 private bool initdeletedate;
	/// <summary>
	/// Builds a model with no business object. Every property reads as null until it is assigned.
	/// </summary>
	protected PatientHospitalizationModelBase()
	{
	}
	
	/// <summary>
	/// The business object is passed on to the base and also kept locally, because the getters read
	/// from the local copy.
	/// </summary>
	protected PatientHospitalizationModelBase(PatientHospitalizationBLL bllObj)
		:		base(bllObj)
	{
	this.bllObj=bllObj;
	}

	[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Hospitalization ID", Hint = "The unique number of the Patient Hospitalization Record.", Required = false, Scale = 0)]
	public virtual 			Nullable <Int32> PatientHospitalizationId{
	get{
	// Say bllObj.PatientHospitalizationId is 7 at first read: 7 is cached and returned. If the id
	// is assigned 9 beforehand instead, the flag is already true, bllObj is never read, and 9 is
	// returned.
	if((bllObj!=null) && (!initpatienthospitalizationid)) {
		// The flag is raised before the copy. If the bllObj read throws, the property stays null
		// from then on rather than retrying.
		initpatienthospitalizationid=true;
		_patienthospitalizationid=bllObj.PatientHospitalizationId;
	}
	return _patienthospitalizationid;
	}
	set{
	// Marking the flag here stops a later get from replacing the assigned value with bllObj's.
	// This holds even when null is assigned.
	_patienthospitalizationid=value;
		initpatienthospitalizationid=true;
	}
	}
	[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient ID", Hint = "The Patient that the Hospitalization is associated with on the Problem List.", Required = true, Scale = 0)]
	public virtual 			Nullable <Int32> PatientId{
	get{
	if((bllObj!=null) && (!initpatientid)) {
		initpatientid=true;
		_patientid=bllObj.PatientId;
	}
	return _patientid;
	}
	set{
	_patientid=value;
		initpatientid=true;
	}
	}
	/// <summary>
	/// Dates are kept as strings. No parsing or validation happens here, so any text passes through
	/// unchanged.
	/// </summary>
	[PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "Start Date", Hint = "The Start Date of the Patient Hospitalization.", Required = false, Scale = 0)]
	public virtual string StartDate{
	get{
	if((bllObj!=null) && (!initstartdate)) {
		initstartdate=true;
		_startdate=bllObj.StartDate;
	}
	return _startdate;
	}
	set{
	_startdate=value;
		initstartdate=true;
	}
	}
	[PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "End Date", Hint = "The End Date of the Patient Hospitalization.", Required = false, Scale = 0)]
	public virtual string EndDate{
	get{
	if((bllObj!=null) && (!initenddate)) {
		initenddate=true;
		_enddate=bllObj.EndDate;
	}
	return _enddate;
	}
	set{
	_enddate=value;
		initenddate=true;
	}
	}
	/// <summary>
	/// Marked Required, but neither accessor rejects null or empty text.
	/// </summary>
	[PropertyDescription(MaxLength = 1000, LogicalFieldType = default(LogicalFieldType), Label = "Description", Hint = "The Description of the Patient Hospitalization.", Required = true, Scale = 0)]
	public virtual string Description{
	get{
	if((bllObj!=null) && (!initdescription)) {
		initdescription=true;
		_description=bllObj.Description;
	}
	return _description;
	}
	set{
	_description=value;
		initdescription=true;
	}
	}
	[PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "Physician", Hint = "The Physician who managed the Patient's care during the Hospitalization.", Required = false, Scale = 0)]
	public virtual string Physician{
	get{
	if((bllObj!=null) && (!initphysician)) {
		initphysician=true;
		_physician=bllObj.Physician;
	}
	return _physician;
	}
	set{
	_physician=value;
		initphysician=true;
	}
	}
	[PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "Institution", Hint = "The Hospital or Institution where the Hospitalization took place.", Required = false, Scale = 0)]
	public virtual string Institution{
	get{
	if((bllObj!=null) && (!initinstitution)) {
		initinstitution=true;
		_institution=bllObj.Institution;
	}
	return _institution;
	}
	set{
	_institution=value;
		initinstitution=true;
	}
	}
	/// <summary>
	/// Loaded and cached the same way as the other properties. The length limit in the attribute is
	/// not applied by this setter.
	/// </summary>
	[PropertyDescription(MaxLength = 2000, LogicalFieldType = default(LogicalFieldType), Label = "Insitution Address", Hint = "The address of the Hospital or Institution where the Hospitalization took place.", Required = false, Scale = 0)]
	public virtual string Address{
	get{
	if((bllObj!=null) && (!initaddress)) {
		initaddress=true;
		_address=bllObj.Address;
	}
	return _address;
	}
	set{
	_address=value;
		initaddress=true;
	}
	}
	[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Note", Hint = "A general note related to the Patient Hospitalization.", Required = false, Scale = 0)]
	public virtual string Note{
	get{
	if((bllObj!=null) && (!initnote)) {
		initnote=true;
		_note=bllObj.Note;
	}
	return _note;
	}
	set{
	_note=value;
		initnote=true;
	}
	}
	/// <summary>
	/// A nullable Boolean, so callers get null rather than false when bllObj holds null or nothing
	/// was loaded or assigned.
	/// </summary>
	[PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Restricted", Hint = "Indicates if the Patient Hospitalization Record is Restricted and is viewable/printable by users with the assigned security level.", Required = true, Scale = 0)]
	public virtual 			Nullable <Boolean> Restricted{
	get{
	if((bllObj!=null) && (!initrestricted)) {
		initrestricted=true;
		_restricted=bllObj.Restricted;
	}
	return _restricted;
	}
	set{
	_restricted=value;
		initrestricted=true;
	}
	}
	[PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]
	public virtual string CreateUser{
	get{
	if((bllObj!=null) && (!initcreateuser)) {
		initcreateuser=true;
		_createuser=bllObj.CreateUser;
	}
	return _createuser;
	}
	set{
	_createuser=value;
		initcreateuser=true;
	}
	}
	/// <summary>
	/// The audit columns follow the same load-once pattern. This class never sets them from the
	/// current time or user.
	/// </summary>
	[PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]
	public virtual 			Nullable <DateTime> CreateDate{
	get{
	if((bllObj!=null) && (!initcreatedate)) {
		initcreatedate=true;
		_createdate=bllObj.CreateDate;
	}
	return _createdate;
	}
	set{
	_createdate=value;
		initcreatedate=true;
	}
	}
	[PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]
	public virtual string UpdateUser{
	get{
	if((bllObj!=null) && (!initupdateuser)) {
		initupdateuser=true;
		_updateuser=bllObj.UpdateUser;
	}
	return _updateuser;
	}
	set{
	_updateuser=value;
		initupdateuser=true;
	}
	}
	[PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]
	public virtual 			Nullable <DateTime> UpdateDate{
	get{
	if((bllObj!=null) && (!initupdatedate)) {
		initupdatedate=true;
		_updatedate=bllObj.UpdateDate;
	}
	return _updatedate;
	}
	set{
	_updatedate=value;
		initupdatedate=true;
	}
	}
	[PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]
	public virtual string DeleteUser{
	get{
	if((bllObj!=null) && (!initdeleteuser)) {
		initdeleteuser=true;
		_deleteuser=bllObj.DeleteUser;
	}
	return _deleteuser;
	}
	set{
	_deleteuser=value;
		initdeleteuser=true;
	}
	}
	[PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
	public virtual 			Nullable <DateTime> DeleteDate{
	get{
	if((bllObj!=null) && (!initdeletedate)) {
		initdeletedate=true;
		_deletedate=bllObj.DeleteDate;
	}
	return _deletedate;
	}
	set{
	_deletedate=value;
		initdeletedate=true;
	}
	}
/// <summary>
/// Reads through the virtual property, so a subclass override or an assigned id is what is
/// returned. The first call also triggers the lazy load from bllObj.
/// </summary>
public override 			Nullable <Int32> UniqueNumber{ 
	get{
		return PatientHospitalizationId;
	}
}
}
}
