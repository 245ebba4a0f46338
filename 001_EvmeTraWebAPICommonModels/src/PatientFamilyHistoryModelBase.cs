/*
 * A model that wraps a PatientFamilyHistoryBLL and reads each of its fields lazily, copying the
 * value into a local field the first time its property is read. Each property has its own backing
 * field and init flag. Once a flag is set, by a first read or by any assignment, the getter
 * returns the local field and never reads the business object again. A model built without a
 * business object (the parameterless constructor) only returns what has been assigned to it.
 * UniqueNumber exposes PatientFamilyHistoryId as the record's identifier.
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
/// The PropertyDescription attributes only carry metadata. No getter or setter here checks
/// MaxLength or Required, so those limits are enforced elsewhere or not at all.
/// </summary>
public class PatientFamilyHistoryModelBase : EntityModelBase <PatientFamilyHistoryBLL>
{
	 /// <summary>
	 /// Backing fields hold either the value copied from bllObj or an assigned value. Null can mean
	 /// "not yet loaded" or "loaded/assigned as null", and only the matching init flag tells these
	 /// apart.
	 /// </summary>
	 private 			Nullable <Int32> _patientfamilyhistoryid;
	 private 			Nullable <Int32> _patientid;
	 private string _familyhistorydate;
	 private string _description;
	 private string _relations;
	 private string _note;
	 private Nullable <Boolean> _restricted;
	 private string _createuser;
	 private Nullable <DateTime> _createdate;
	 private string _updateuser;
	 private Nullable <DateTime> _updatedate;
	 private string _deleteuser;
	 private Nullable <DateTime> _deletedate;
/// <summary>
/// Kept here so the getters can read from it. It stays null when the parameterless constructor is
/// used, and then every getter skips loading.
/// </summary>
protected readonly	 PatientFamilyHistoryBLL bllObj;

	 /// <summary>
	 /// One flag per property, set on the first load or on any assignment. Nothing here resets a
	 /// flag, so each field is loaded from bllObj at most once per instance.
	 /// </summary>
	 private bool initpatientfamilyhistoryid;
	 private bool initpatientid;
	 private bool initfamilyhistorydate;
	 private bool initdescription;
	 private bool initrelations;
	 private bool initnote;
	 private bool initrestricted;
	 private bool initcreateuser;
	 private bool initcreatedate;
	 private bool initupdateuser;
	 private bool initupdatedate;
	 private bool initdeleteuser;
	 private bool initdeletedate;
	/// <summary>
	/// Leaves bllObj null, so each property starts as null and only changes when it is assigned.
	/// </summary>
	protected PatientFamilyHistoryModelBase()
	{
	}
	
	/// <summary>
	/// The same object goes to the base constructor and to the local field that the property
	/// getters read from.
	/// </summary>
	protected PatientFamilyHistoryModelBase(PatientFamilyHistoryBLL bllObj)
		:		base(bllObj)
	{
	this.bllObj=bllObj;
	}

	[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient Family History ID", Hint = "The unique number of the Patient Family History entry.", Required = false, Scale = 0)]
	public virtual 			Nullable <Int32> PatientFamilyHistoryId{
	get{
	// For example, if bllObj.PatientFamilyHistoryId is 42 on the first read, 42 is cached and
	// returned. If bllObj later changes to 43, this getter still returns 42.
	if((bllObj!=null) && (!initpatientfamilyhistoryid)) {
		// The flag is set before the read. If reading from bllObj throws, the flag stays true and
		// the field keeps its default null, so a later read returns null instead of retrying.
		initpatientfamilyhistoryid=true;
		_patientfamilyhistoryid=bllObj.PatientFamilyHistoryId;
	}
	return _patientfamilyhistoryid;
	}
	set{
	// Setting the flag stops a later get from overwriting the assigned value with bllObj's.
	// Assigning null is kept as null for the same reason.
	_patientfamilyhistoryid=value;
		initpatientfamilyhistoryid=true;
	}
	}
	[PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Patient", Hint = "The Patient that the Family History entry is associated with on the Problem List.", Required = true, Scale = 0)]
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
	[PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "Date", Hint = "The date associated with the Patient Family History entry on the Problem list.", Required = false, Scale = 0)]
	public virtual string FamilyHistoryDate{
	get{
	if((bllObj!=null) && (!initfamilyhistorydate)) {
		initfamilyhistorydate=true;
		_familyhistorydate=bllObj.FamilyHistoryDate;
	}
	return _familyhistorydate;
	}
	set{
	_familyhistorydate=value;
		initfamilyhistorydate=true;
	}
	}
	[PropertyDescription(MaxLength = 100, LogicalFieldType = default(LogicalFieldType), Label = "Description", Hint = "The description of the Patient Family History entry on the Problem List.", Required = true, Scale = 0)]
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
	[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Relations", Hint = "The Relation(s) associated with the Patient Family History entry on the Problem List.", Required = false, Scale = 0)]
	public virtual string Relations{
	get{
	if((bllObj!=null) && (!initrelations)) {
		initrelations=true;
		_relations=bllObj.Relations;
	}
	return _relations;
	}
	set{
	_relations=value;
		initrelations=true;
	}
	}
	[PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Note", Hint = "A general Note related to the Patient Family History entry on the Patient Problem List.", Required = false, Scale = 0)]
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
	/// This is a nullable flag, so callers must handle null as well as true and false. Null comes
	/// back when bllObj holds null or when there is no bllObj and nothing was assigned.
	/// </summary>
	[PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Restricted", Hint = "Indicates if the Patient Family History Record is Restricted and is viewable/printable by users with the assigned security level.", Required = true, Scale = 0)]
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
	/// The audit fields use the same lazy copy. Nothing in this class fills them from the clock or
	/// the current user.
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
/// Goes through the virtual property, not the field. An override of PatientFamilyHistoryId or an
/// assigned id is therefore reflected, and the first read of UniqueNumber triggers the lazy load.
/// </summary>
public override 			Nullable <Int32> UniqueNumber{ 
	get{
		return PatientFamilyHistoryId;
	}
}
}
}
