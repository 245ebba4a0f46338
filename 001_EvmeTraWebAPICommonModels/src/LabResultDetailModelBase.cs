/*
 * Presents one lab result detail record as a model whose properties are filled lazily from a
 * LabResultDetailBLL supplied at construction. Each property reads its value from that object on
 * the first get, caches it in a private field, and from then on serves the cached field. A private
 * flag per property records whether that field has been filled, so a value assigned through a
 * setter is never replaced by the one from the BLL object. Setters change only the model's own
 * fields and never write back to the BLL object. UniqueNumber reports the record's identity
 * through LabResultDetailId.
 */
using System;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;



namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    /// Model base for a lab result detail. All public properties are virtual, so a subclass can
    /// replace the lazy-read behaviour of any single field. Both constructors are protected, so
    /// only subclasses can create instances.
    /// </summary>
    public class LabResultDetailModelBase: EntityModelBase<LabResultDetailBLL>
    {
        #region Constructors

        /// <summary>
        /// Parameterless default constructor
        /// </summary>
        protected LabResultDetailModelBase() : base() { }

        /// <summary>
        /// Constructor that sets initial fields from a BLL object
        /// </summary>
        /// <param name="bllObj">BLL object to use for initialization</param>
        protected LabResultDetailModelBase(LabResultDetailBLL bllObj): base (bllObj)
        {
            // The BLL object is also handed to the base constructor, but the getters in this class
            // read only this field. It is readonly, so the source of every lazy read is fixed for
            // the object's lifetime. With the parameterless constructor it stays null, and every
            // property then returns only what was assigned to it, or null.
            this.bllObj = bllObj;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Each backing field holds either the value copied from bllObj or the last value assigned.
        /// A field's content has meaning only together with its matching init flag further down. A
        /// null here can mean "not read yet" or "really null".
        /// </summary>
        private  string _hasnotes;
        private  int? _labresultdetailid;
        private  int? _labresultid;
        private  string _valuetype;
        private  string _observationsubid;
        private  string _name;
        private  string _observationvalue;
        private  string _units;
        private  string _referencesrange;
        private  string _abnormalflag;
        private  string _observationresultstatus;
        private  DateTime? _observationdate;
        private  string _responsibleobserver;
        private  string _observationmethod;
        private  DateTime? _dateoflastchngrngeunits;
        private  string _note;
        private  string _createuser;
        private  DateTime? _createdate;
        private  string _updateuser;
        private  DateTime? _updatedate;
        private  string _deleteuser;
        private  DateTime? _deletedate;
        /// <summary>
        /// Source of the lazy reads. It may be null, and every getter checks for that before
        /// touching it.
        /// </summary>
        protected readonly LabResultDetailBLL bllObj;


        #endregion

        #region Properties

        

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label="Notes", Hint="Whether the Lab Result Detail has Notes", Required=false, Scale=0)]
        public virtual string HasNotes
        {
          // Lazy read: the first get with a non-null bllObj copies bllObj.HasNotes into _hasnotes.
          // Every later get returns the cached field without looking at bllObj again. The other
          // properties follow the same pattern with their own field and flag.
          get
          {
              if (bllObj != null && !inithasnotes)
              {
                  // The flag is raised before bllObj is read. If that read throws, the next get
                  // finds the flag already set and returns the field's current value, null here,
                  // without reading again.
                  inithasnotes = true;
                  _hasnotes = bllObj.HasNotes;
              }
              return _hasnotes;
          }
          // Assigning marks the field as initialised, even when the value is null. Any later get
          // therefore returns the assigned value and never consults bllObj for this property.
          set
          {
             _hasnotes = value;
             inithasnotes = true;
          }
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label="Lab Result Detail ID", Hint="The unique number of the Lab Result Detail record.", Required=false, Scale=0)]
        public virtual int? LabResultDetailId
        {
          get
          {
              // When bllObj is null the flag stays false. If a BLL object were ever present it
              // would be read on first access, but bllObj is readonly and set only by the
              // constructor, so in practice this returns _labresultdetailid unchanged.
              if (bllObj != null && !initlabresultdetailid)
              {
                  initlabresultdetailid = true;
                  _labresultdetailid = bllObj.LabResultDetailId;
              }
              return _labresultdetailid;
          }
          set
          {
             // Assigning the identifier also changes what UniqueNumber reports, because
             // UniqueNumber reads this property.
             _labresultdetailid = value;
             initlabresultdetailid = true;
          }
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label="Lab Result ID", Hint="The unique number fo the Lab Result record that the Lab Result Details are associated with.", Required=true, Scale=0)]
        public virtual int? LabResultId
        {
          get
          {
              // The attribute marks this field Required, but neither accessor enforces it. The
              // int? type lets null be read from bllObj or assigned here without any error.
              if (bllObj != null && !initlabresultid)
              {
                  initlabresultid = true;
                  _labresultid = bllObj.LabResultId;
              }
              return _labresultid;
          }
          set
          {
             _labresultid = value;
             initlabresultid = true;
          }
        }

        [PropertyDescription(MaxLength = 2, LogicalFieldType = LogicalFieldType.None, Label="Value Type", Hint="The Value Type of the Results received e.g. Date, Money, Text, Numeric etc.", Required=false, Scale=0)]
        public virtual string ValueType
        {
          get
          {
              // The value is cached on the first read. After that first get, any change later made
              // visible through bllObj.ValueType is no longer seen by this model.
              if (bllObj != null && !initvaluetype)
              {
                  initvaluetype = true;
                  _valuetype = bllObj.ValueType;
              }
              return _valuetype;
          }
          set
          {
             _valuetype = value;
             initvaluetype = true;
          }
        }

        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.None, Label="Observation Sub ID", Hint="The Observation Sub Id.", Required=false, Scale=0)]
        public virtual string ObservationSubId
        {
          get
          {
              if (bllObj != null && !initobservationsubid)
              {
                  initobservationsubid = true;
                  _observationsubid = bllObj.ObservationSubId;
              }
              return _observationsubid;
          }
          set
          {
             _observationsubid = value;
             initobservationsubid = true;
          }
        }

        [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.None, Label="Name", Hint="The name of the Lab Result detail being reported.", Required=false, Scale=0)]
        public virtual string Name
        {
          get
          {
              // Example: if bllObj.Name is non-empty but Name is first assigned null, every get
              // returns null. The assignment raised initname, so this branch is skipped.
              if (bllObj != null && !initname)
              {
                  initname = true;
                  _name = bllObj.Name;
              }
              return _name;
          }
          set
          {
             _name = value;
             initname = true;
          }
        }

        [PropertyDescription(MaxLength = 72, LogicalFieldType = LogicalFieldType.None, Label="Result", Hint="The value of the Lab Result.", Required=false, Scale=0)]
        public virtual string ObservationValue
        {
          get
          {
              if (bllObj != null && !initobservationvalue)
              {
                  // Only the result text is cached here. Units, ReferencesRange and AbnormalFlag
                  // each keep their own flag, so reading one does not load the others.
                  initobservationvalue = true;
                  _observationvalue = bllObj.ObservationValue;
              }
              return _observationvalue;
          }
          set
          {
             _observationvalue = value;
             initobservationvalue = true;
          }
        }

        [PropertyDescription(MaxLength = 15, LogicalFieldType = LogicalFieldType.None, Label="Units", Hint="Units of measure in which the Result is reported.", Required=false, Scale=0)]
        public virtual string Units
        {
          get
          {
              // Each property loads on its own. A model where only Units was read has pulled one
              // value from bllObj and left the others unread.
              if (bllObj != null && !initunits)
              {
                  initunits = true;
                  _units = bllObj.Units;
              }
              return _units;
          }
          set
          {
             _units = value;
             initunits = true;
          }
        }

        [PropertyDescription(MaxLength = 24, LogicalFieldType = LogicalFieldType.None, Label="References Range", Hint="The range in which a reported result would be considered as normal for the age and sex of the patient.", Required=false, Scale=0)]
        public virtual string ReferencesRange
        {
          get
          {
              if (bllObj != null && !initreferencesrange)
              {
                  initreferencesrange = true;
                  _referencesrange = bllObj.ReferencesRange;
              }
              return _referencesrange;
          }
          set
          {
             _referencesrange = value;
             initreferencesrange = true;
          }
        }

        [PropertyDescription(MaxLength = 5, LogicalFieldType = LogicalFieldType.None, Label="Abnormal Flag", Hint="Contains the normalcy status of the result being reported. Valid values may include: L = Below low normal, Above high normal etc.", Required=false, Scale=0)]
        public virtual string AbnormalFlag
        {
          get
          {
              // A MaxLength is declared in the attribute, but the setter accepts any length.
              // Nothing in this class trims or checks the value.
              if (bllObj != null && !initabnormalflag)
              {
                  initabnormalflag = true;
                  _abnormalflag = bllObj.AbnormalFlag;
              }
              return _abnormalflag;
          }
          set
          {
             _abnormalflag = value;
             initabnormalflag = true;
          }
        }

        [PropertyDescription(MaxLength = 20, LogicalFieldType = LogicalFieldType.None, Label="Detail Result Status", Hint="The status of the Lab Result Detail. Values may include:  P for Preliminary, F for Final etc.", Required=false, Scale=0)]
        public virtual string ObservationResultStatus
        {
          get
          {
              if (bllObj != null && !initobservationresultstatus)
              {
                  initobservationresultstatus = true;
                  _observationresultstatus = bllObj.ObservationResultStatus;
              }
              return _observationresultstatus;
          }
          set
          {
             _observationresultstatus = value;
             initobservationresultstatus = true;
          }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label="Observation Date", Hint="The date and time that the observation was reported.", Required=false, Scale=0)]
        public virtual DateTime? ObservationDate
        {
          get
          {
              // For a DateTime? property the flag is what separates "not loaded yet" from "loaded
              // and null". A null ObservationDate read from bllObj is cached, and bllObj is not
              // asked again.
              if (bllObj != null && !initobservationdate)
              {
                  initobservationdate = true;
                  _observationdate = bllObj.ObservationDate;
              }
              return _observationdate;
          }
          set
          {
             _observationdate = value;
             initobservationdate = true;
          }
        }

        [PropertyDescription(MaxLength = 80, LogicalFieldType = LogicalFieldType.None, Label="Observer", Hint="The unique identifier of the responsible filler", Required=false, Scale=0)]
        public virtual string ResponsibleObserver
        {
          get
          {
              if (bllObj != null && !initresponsibleobserver)
              {
                  initresponsibleobserver = true;
                  _responsibleobserver = bllObj.ResponsibleObserver;
              }
              return _responsibleobserver;
          }
          set
          {
             _responsibleobserver = value;
             initresponsibleobserver = true;
          }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label="Observation Method", Hint="This optional field contains the method or procedure by which an observation was obtained.", Required=false, Scale=0)]
        public virtual string ObservationMethod
        {
          get
          {
              if (bllObj != null && !initobservationmethod)
              {
                  initobservationmethod = true;
                  _observationmethod = bllObj.ObservationMethod;
              }
              return _observationmethod;
          }
          set
          {
             _observationmethod = value;
             initobservationmethod = true;
          }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label="Date of Last Change Ref Range or Units", Hint="The date that the Reference Range was last changed.", Required=false, Scale=0)]
        public virtual DateTime? DateOfLastChngRngeUnits
        {
          get
          {
              // Same lazy pattern applied to the nullable date of the last reference range or
              // units change.
              if (bllObj != null && !initdateoflastchngrngeunits)
              {
                  initdateoflastchngrngeunits = true;
                  _dateoflastchngrngeunits = bllObj.DateOfLastChngRngeUnits;
              }
              return _dateoflastchngrngeunits;
          }
          set
          {
             _dateoflastchngrngeunits = value;
             initdateoflastchngrngeunits = true;
          }
        }

        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label="Detail Note", Hint="A General Note related to the Lab Result Detail Record.", Required=false, Scale=0)]
        public virtual string Note
        {
          get
          {
              // Note is a separate property from HasNotes. The two are loaded and cached on their
              // own, and nothing here keeps them consistent with each other.
              if (bllObj != null && !initnote)
              {
                  initnote = true;
                  _note = bllObj.Note;
              }
              return _note;
          }
          set
          {
             _note = value;
             initnote = true;
          }
        }

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label="Create User", Hint="", Required=false, Scale=0)]
        public virtual string CreateUser
        {
          get
          {
              // The audit fields (create, update, delete user and date) use the same lazy copy.
              // Setting them changes only the model, never the BLL object.
              if (bllObj != null && !initcreateuser)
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

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label="Create Date", Hint="", Required=false, Scale=0)]
        public virtual DateTime? CreateDate
        {
          get
          {
              // When the model is built without a BLL object and never assigned, this returns
              // null.
              if (bllObj != null && !initcreatedate)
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

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label="Update User", Hint="", Required=false, Scale=0)]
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
          set
          {
             _updateuser = value;
             initupdateuser = true;
          }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label="Update Date", Hint="", Required=false, Scale=0)]
        public virtual DateTime? UpdateDate
        {
          get
          {
              // The update timestamp is read once from bllObj and cached. It will not pick up a
              // value the BLL object changes afterwards.
              if (bllObj != null && !initupdatedate)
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

        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label="Delete User", Hint="", Required=false, Scale=0)]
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
          set
          {
             _deleteuser = value;
             initdeleteuser = true;
          }
        }

        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label="Delete Date", Hint="", Required=false, Scale=0)]
        public virtual DateTime? DeleteDate
        {
          get
          {
              // Once DeleteDate has been read or assigned, its value is fixed in the model until
              // it is assigned again.
              if (bllObj != null && !initdeletedate)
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

        #endregion

        /// <summary>
        /// Routes through the LabResultDetailId getter, so calling it may trigger that property's
        /// lazy read from bllObj. Example: model built from a BLL object whose LabResultDetailId is
        /// 42, with nothing assigned: the first call returns 42, and after LabResultDetailId = 7 it
        /// returns 7. With no BLL object and no assignment it returns null. The property is
        /// get-only, so the identity can be changed only through LabResultDetailId.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return LabResultDetailId; }
        }

        #region Init variables

        /// <summary>
        /// Init flags, one per property, all false when the object is created. A flag becomes true
        /// on the first get made while bllObj is non-null, or on any set. No code in this class
        /// sets a flag back to false, so a property cannot return to reading bllObj once it has
        /// been loaded or assigned.
        /// </summary>
        private bool inithasnotes;
        private bool initlabresultdetailid;
        private bool initlabresultid;
        private bool initvaluetype;
        private bool initobservationsubid;
        private bool initname;
        private bool initobservationvalue;
        private bool initunits;
        private bool initreferencesrange;
        private bool initabnormalflag;
        private bool initobservationresultstatus;
        private bool initobservationdate;
        private bool initresponsibleobserver;
        private bool initobservationmethod;
        private bool initdateoflastchngrngeunits;
        private bool initnote;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;
 

        #endregion

    }
}
