/*
 * Exposes a snippet record as a web API model whose fifteen properties read lazily from a wrapped
 * SnippetBLL object. Each property has a private backing field and a matching init flag. On the
 * first get, if a business object was supplied, its value is copied into the field and the flag is
 * set, and every later get returns the field. A set stores the value and sets the flag, so an
 * assigned value wins over the business object from then on. UniqueNumber is served from
 * SnippetId, so reading it can trigger that property's first copy.
 */
using System;

using SelveMex.Common.BLL.Encounter.Charting;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL;

namespace EvmeTra.WebAPI.Common.Models 
{
    /// <summary>
    /// Provides the Base class for the <see cref="EvmeTra.WebAPI.Common.Models.SnippetModel" /> implementations.
    /// </summary>
    public class SnippetModelBase : EntityModelBase<SnippetBLL>
    {
        /// <summary>
        /// Backing fields hold either the cached copy or the assigned value; they start as null and
        /// are only used once the matching init flag below is true.
        /// </summary>
        private string _institutionaldisplay;
        private string _displayname;
        private int? _snippetid;
        private string _name;
        private int? _draviveluserid;
        private string _snippettext;
        private string _category;
        private bool? _institutional;
        private SnippetType? _snippettype;
        private string _createuser;
        private DateTime? _createdate;
        private string _updateuser;
        private DateTime? _updatedate;
        private string _deleteuser;
        private DateTime? _deletedate;

        /// <summary>
        /// Source of first-read values, null when the parameterless constructor is used. Being
        /// readonly, it is fixed for the model's lifetime, so the properties can never be pointed
        /// at a different business object after construction.
        /// </summary>
        protected readonly SnippetBLL bllObj;

        /// <summary>
        /// With no business object, every getter skips the copy and returns its backing field,
        /// which stays null until a setter assigns a value.
        /// </summary>
        protected SnippetModelBase() { }
        protected SnippetModelBase(SnippetBLL bllObj) : base(bllObj) { 
            // Kept here as well as handed to the base, so the getters in this class can read the
            // typed SnippetBLL members directly.
            this.bllObj = bllObj;
        }

        /// <summary>
        /// One flag per property, all false at construction. A flag turns true on the first get
        /// that copies from bllObj, or on any set, and nothing in this class resets it, so each
        /// property copies from bllObj at most once.
        /// </summary>
        private bool initinstitutionaldisplay, initdisplayname, initsnippetid, initname, initdraviveluserid, initsnippettext, initcategory, initinstitutional, initsnippettype, initcreateuser, initcreatedate, initupdateuser, initupdatedate, initdeleteuser, initdeletedate;



        /// <summary>
        /// This string property and the bool? Institutional property both carry the label
        /// "Institutional" but have separate fields and flags, so assigning one does not change
        /// what the other returns.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Institutional", Hint = "When true (Y), the Snippet is Institutional", Required = false, Scale = 0)]
        public virtual string InstitutionalDisplay
        {
            get {
                // The first get copies bllObj.InstitutionalDisplay into the field; later gets
                // return the cached copy even if the business object's value has since changed.
                if (bllObj != null && initinstitutionaldisplay == false)
                {
                    // The flag is set before the copy, so if reading the business object throws,
                    // the flag is already true and later gets return the still-null field instead
                    // of reading bllObj again.
                    initinstitutionaldisplay = true;
                    _institutionaldisplay = bllObj.InstitutionalDisplay;
                }
                return _institutionaldisplay;
            }
            // Assigning marks the property as initialized, which stops any later get from copying
            // from bllObj.
            set {
                _institutionaldisplay = value;
                initinstitutionaldisplay = true;
            }
        }
        

        [PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Display Name", Hint = "Display Name", Required = false, Scale = 0)]
        public virtual string DisplayName
        {
            get {
                if (bllObj != null && initdisplayname == false)
                {
                    initdisplayname = true;
                    _displayname = bllObj.DisplayName;
                }
                return _displayname;
            }
            // An assigned null also sticks: setting DisplayName = null before any read makes every
            // later get return null without consulting bllObj.DisplayName.
            set {
                _displayname = value;
                initdisplayname = true;
            }
        }
        

        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Snippet ID", Hint = "The unique number of the Snippet Record.", Required = false, Scale = 0)]
        public virtual int? SnippetId
        {
            get {
                // SnippetId is also what UniqueNumber returns, so its first read, whether direct
                // or through UniqueNumber, fixes the identifier this model reports from then on
                // unless SnippetId is assigned.
                if (bllObj != null && initsnippetid == false)
                {
                    initsnippetid = true;
                    _snippetid = bllObj.SnippetId;
                }
                return _snippetid;
            }
            set {
                _snippetid = value;
                initsnippetid = true;
            }
        }
        

        /// <summary>
        /// The attribute declares Name as required with MaxLength 20, but the setter itself
        /// enforces neither; a 30-character or null name is stored as given.
        /// </summary>
        [PropertyDescription(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Name", Hint = "The name assigned to a Snippet.", Required = true, Scale = 0)]
        public virtual string Name
        {
            get {
                if (bllObj != null && initname == false)
                {
                    initname = true;
                    _name = bllObj.Name;
                }
                return _name;
            }
            set {
                _name = value;
                initname = true;
            }
        }
        

        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Dravivel User ID", Hint = "The DraviVel User that created the Snippet.", Required = false, Scale = 0)]
        public virtual int? DravivelUserId
        {
            get {
                if (bllObj != null && initdraviveluserid == false)
                {
                    initdraviveluserid = true;
                    _draviveluserid = bllObj.DravivelUserId;
                }
                return _draviveluserid;
            }
            set {
                _draviveluserid = value;
                initdraviveluserid = true;
            }
        }
        

        [PropertyDescription(MaxLength = -1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Snippet Text", Hint = "The text associated with the Snippet.", Required = true, Scale = 0)]
        public virtual string SnippetText
        {
            get {
                if (bllObj != null && initsnippettext == false)
                {
                    initsnippettext = true;
                    _snippettext = bllObj.SnippetText;
                }
                return _snippettext;
            }
            set {
                _snippettext = value;
                initsnippettext = true;
            }
        }
        

        [PropertyDescription(MaxLength = 20, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Category", Hint = "The Category that the Snippet was placed in.", Required = false, Scale = 0)]
        public virtual string Category
        {
            get {
                if (bllObj != null && initcategory == false)
                {
                    initcategory = true;
                    _category = bllObj.Category;
                }
                return _category;
            }
            set {
                _category = value;
                initcategory = true;
            }
        }
        

        /// <summary>
        /// Nullable, so a get returns null when no business object was supplied and nothing was
        /// assigned, even though the attribute marks it Required.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Institutional", Hint = "When true, the snippet is institutional.", Required = true, Scale = 0)]
        public virtual bool? Institutional
        {
            get {
                if (bllObj != null && initinstitutional == false)
                {
                    initinstitutional = true;
                    _institutional = bllObj.Institutional;
                }
                return _institutional;
            }
            set {
                _institutional = value;
                initinstitutional = true;
            }
        }
        

        [PropertyDescription(MaxLength = 9, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Snippet Type", Hint = "Identifies the context in which the snippet is made available.", Required = true, Scale = 0)]
        public virtual SnippetType? SnippetType
        {
            get {
                if (bllObj != null && initsnippettype == false)
                {
                    initsnippettype = true;
                    _snippettype = bllObj.SnippetType;
                }
                return _snippettype;
            }
            set {
                _snippettype = value;
                initsnippettype = true;
            }
        }
        

        /// <summary>
        /// The create, update and delete audit properties follow the same copy-once pattern, so a
        /// model built from a business object reports the values it held when each property was
        /// first read.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
        public virtual string CreateUser
        {
            get {
                if (bllObj != null && initcreateuser == false)
                {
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
        

        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? CreateDate
        {
            get {
                // DateTime? is a value type, so the cached field holds its own copy; changing
                // bllObj.CreateDate after the first read cannot affect what this getter returns.
                if (bllObj != null && initcreatedate == false)
                {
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
        

        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Update User", Hint = "", Required = false, Scale = 0)]
        public virtual string UpdateUser
        {
            get {
                if (bllObj != null && initupdateuser == false)
                {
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
        

        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? UpdateDate
        {
            get {
                if (bllObj != null && initupdatedate == false)
                {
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
        

        [PropertyDescription(MaxLength = 60, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
        public virtual string DeleteUser
        {
            get {
                if (bllObj != null && initdeleteuser == false)
                {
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
        

        [PropertyDescription(MaxLength = 0, LogicalFieldType = SelveMex.Common.Shared.Enums.LogicalFieldType.None, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
        public virtual DateTime? DeleteDate
        {
            get {
                if (bllObj != null && initdeletedate == false)
                {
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

        /// <summary>
        /// Overrides the base identifier with SnippetId and has no setter, so the identifier
        /// changes only through SnippetId. Reading it copies bllObj.SnippetId if that has not
        /// happened yet. For example, a model built on a business object whose SnippetId is 42
        /// reports 42 here until SnippetId is set to something else.
        /// </summary>
        public override int? UniqueNumber {
            get { return SnippetId; }
        }
    }
}
