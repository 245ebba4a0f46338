/*
 * Presents an injury record held by an InjuryBLL object as nullable, overridable properties, each
 * of which copies its value from that object the first time it is read and keeps that copy. Each
 * property pairs a private backing field with a private bool flag. The getter loads from bllObj
 * only while the flag is false and bllObj is not null. The setter stores the value and raises the
 * flag, so the wrapped object is no longer read for that property. Setters write only to the
 * model's own fields and never to the InjuryBLL instance, and UniqueNumber reads InjuryId, so the
 * record's identity follows the same load-once rule.
 */
using System;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Exceptions;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;

namespace EvmeTra.WebAPI.Common.Models
{
    /// <summary>
    ///Model class for the Injury BLL object.
    /// </summary>
    public class InjuryModelBase:EntityModelBase<InjuryBLL>
    {
        /// <summary>
        /// Model-side copies of each value. A field means something only after its matching init
        /// flag is true; until then it holds its type's default, null.
        /// </summary>
        private string _diagnosticcodedescription;
        private string _fulldranelixcode;
        private int? _injuryid;
        private int? _bodypartid;
        private string _name;
        private DranelixInjuryCode? _dranelixcode;
        private bool? _active;
        private int? _diagnosticcodeid;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Object the getters load from. It is readonly and assigned only by the constructor that
        /// takes it. Models made with the parameterless constructor keep it null, and each of their
        /// getters then returns only what was assigned, or null.
        /// </summary>
        protected readonly InjuryBLL bllObj;

        /// <summary>
        /// One flag per property, raised by the first load from bllObj or by any assignment.
        /// Nothing in this class clears a flag, so each value is read from bllObj at most once per
        /// model, and later changes on the InjuryBLL object are not seen.
        /// </summary>
        private bool initdiagnosticcodedescription;
        private bool initfulldranelixcode;
        private bool initinjuryid;
        private bool initbodypartid;
        private bool initname;
        private bool initdranelixcode;
        private bool initactive;
        private bool initdiagnosticcodeid;
        private bool initcreateuser;
        private bool initcreatedate;
        private bool initupdateuser;
        private bool initupdatedate;
        private bool initdeleteuser;
        private bool initdeletedate;

        /// <summary>
        /// Builds a model with no wrapped object, so no getter ever loads anything.
        /// </summary>
        protected InjuryModelBase()
        {
        }

        /// <summary>
        /// Hands the object to EntityModelBase and also keeps it in bllObj, the reference this
        /// class's getters read from.
        /// </summary>
        protected InjuryModelBase(InjuryBLL bllObj) : base(bllObj)
        {
            this.bllObj = bllObj;
        }

        /// <summary>
        /// Description text copied from InjuryBLL.DiagnosticCodeDescription. It is cached under its
        /// own flag, apart from DiagnosticCodeId, so assigning one property leaves the other as it
        /// was loaded.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Diagnostic Code", Hint = "", Required = false, Scale = 0)]
        public virtual string DiagnosticCodeDescription
        {
            get
            {
                // Loads only when there is a wrapped object and neither an earlier read nor the
                // setter has filled the field. With bllObj null, the flag stays false and the
                // field is returned unchanged.
                if (bllObj != null && !initdiagnosticcodedescription)
                {
                    // The flag is raised before the read from bllObj. If that read throws, later
                    // reads return the field's current value instead of trying the load again.
                    initdiagnosticcodedescription = true;
                    _diagnosticcodedescription = bllObj.DiagnosticCodeDescription;
                }
                return _diagnosticcodedescription;
            }
            set
            {
                // Any assignment, null included, marks the field as filled. After setting null,
                // the getter returns null even when bllObj holds a description.
                _diagnosticcodedescription = value;
                initdiagnosticcodedescription = true;
            }
        }

        /// <summary>
        /// String code copied from InjuryBLL.FullDranelixCode. It is cached apart from
        /// DranelixCode, so the two can disagree once either one is assigned on the model.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = default(LogicalFieldType), Label = "Dranelix Code", Hint = "", Required = false, Scale = 0)]
        public virtual string FullDranelixCode
        {
            get
            {
                if (bllObj != null && !initfulldranelixcode)
                {
                    initfulldranelixcode = true;
                    _fulldranelixcode = bllObj.FullDranelixCode;
                }
                return _fulldranelixcode;
            }
            set
            {
                _fulldranelixcode = value;
                initfulldranelixcode = true;
            }
        }

        /// <summary>
        /// Record key, loaded once from bllObj. UniqueNumber returns this property, so assigning
        /// InjuryId also changes what UniqueNumber reports.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Injury ID", Hint = "The unique number of the Injury record.", Required = false, Scale = 0)]
        public virtual int? InjuryId
        {
            get
            {
                if (bllObj != null && !initinjuryid)
                {
                    initinjuryid = true;
                    _injuryid = bllObj.InjuryId;
                }
                return _injuryid;
            }
            set
            {
                _injuryid = value;
                initinjuryid = true;
            }
        }

        /// <summary>
        /// PropertyDescription marks it Required, but this class does not enforce that. The getter
        /// returns null when there is no wrapped object or when null was assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Body Part", Hint = "The Body Part that the Injury is related to.", Required = true, Scale = 0)]
        public virtual int? BodyPartId
        {
            get
            {
                if (bllObj != null && !initbodypartid)
                {
                    initbodypartid = true;
                    _bodypartid = bllObj.BodyPartId;
                }
                return _bodypartid;
            }
            set
            {
                _bodypartid = value;
                initbodypartid = true;
            }
        }

        /// <summary>
        /// Example: for a model built on an InjuryBLL whose Name is "Sprain", the first read copies
        /// "Sprain". If the InjuryBLL's Name later becomes "Strain", this getter still returns
        /// "Sprain" until a value is assigned here.
        /// </summary>
        [PropertyDescription(MaxLength = 80, LogicalFieldType = default(LogicalFieldType), Label = "Name", Hint = "The name of the Injury.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get
            {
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

        /// <summary>
        /// A nullable DranelixInjuryCode copied from bllObj.DranelixCode. Null comes back when
        /// there is no wrapped object, when the wrapped value is null, or when null was assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Dranelix Code", Hint = "The Dranelix Injury or Illness code.", Required = false, Scale = 0)]
        public virtual DranelixInjuryCode? DranelixCode
        {
            get
            {
                if (bllObj != null && !initdranelixcode)
                {
                    initdranelixcode = true;
                    _dranelixcode = bllObj.DranelixCode;
                }
                return _dranelixcode;
            }
            set
            {
                _dranelixcode = value;
                initdranelixcode = true;
            }
        }

        /// <summary>
        /// A null result is distinct from false, despite the Required setting. It means nothing was
        /// loaded or null was assigned.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = default(LogicalFieldType), Label = "Active", Hint = "Indicates if the Injury is active.", Required = true, Scale = 0)]
        public virtual bool? Active
        {
            get
            {
                if (bllObj != null && !initactive)
                {
                    initactive = true;
                    _active = bllObj.Active;
                }
                return _active;
            }
            set
            {
                _active = value;
                initactive = true;
            }
        }

        [PropertyDescription(MaxLength = 9, LogicalFieldType = default(LogicalFieldType), Label = "Diagnostic Code ID", Hint = "The Diagnosis Code ID for the Injury.", Required = false, Scale = 0)]
        public virtual int? DiagnosticCodeId
        {
            get
            {
                if (bllObj != null && !initdiagnosticcodeid)
                {
                    initdiagnosticcodeid = true;
                    _diagnosticcodeid = bllObj.DiagnosticCodeId;
                }
                return _diagnosticcodeid;
            }
            set
            {
                _diagnosticcodeid = value;
                initdiagnosticcodeid = true;
            }
        }

        /// <summary>
        /// The create, update and delete user and date properties from here on follow the same
        /// load-once rule. This class only copies them from bllObj or takes assigned values; it
        /// does not stamp users or times itself.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get
            {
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

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get
            {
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

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Update User", Hint = "", Required = false, Scale = 0)]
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

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get
            {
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

        [PropertyDescription(MaxLength = 60, LogicalFieldType = default(LogicalFieldType), Label = "Delete User", Hint = "", Required = false, Scale = 0)]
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

        [PropertyDescription(MaxLength = 0, LogicalFieldType = default(LogicalFieldType), Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get
            {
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

        /// <summary>
        /// Overrides the base member by reading the InjuryId property rather than _injuryid, so
        /// asking for UniqueNumber can trigger the lazy load of InjuryId. It has no setter, so the
        /// identity changes only through InjuryId.
        /// </summary>
        public override int? UniqueNumber
        {
            get
            {
                return InjuryId;
            }
        }
    }
}
