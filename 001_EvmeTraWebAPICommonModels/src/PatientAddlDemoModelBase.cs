/*
 * Wraps a PatientAddlDemoBLL object as a model whose properties load their values from it lazily
 * and then keep their own copies. Each property pairs a backing field with an init flag. When a
 * wrapped object exists, the first get raises the flag and copies the wrapped object's property of
 * the same name into the field, and every later get returns the field. A set stores the value and
 * raises the flag, so that property never reads the wrapped object's value again, and the set
 * writes nothing back to the wrapped object. Each property also carries a PropertyDescription
 * attribute with a label, hint, length, scale and required marker, none of which the accessors
 * check, and UniqueNumber reaches the primary key through the same lazy path.
 */
using System;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;

namespace EvmeTra.WebAPI.Common.Models
{
    public class PatientAddlDemoModelBase : EntityModelBase<PatientAddlDemoBLL>
    {
        #region Field used to Hold the property values.
            /// <summary>
            /// Backing stores, one per property. Each starts at its type's default of null and
            /// holds either the value copied from the wrapped object on first read or whatever a
            /// setter last stored.
            /// </summary>
            private Int32?            _patientaddldemoid;
            private Int32?            _patientid;
            private string            _text1;
            private string            _text2;
            private string            _text3;
            private string            _text4;
            private string            _text5;
            private string            _text6;
            private string            _text7;
            private string            _text8;
            private string            _text9;
            private string            _text10;
            private DateTime?         _date1;
            private DateTime?         _date2;
            private DateTime?         _date3;
            private DateTime?         _date4;
            private DateTime?         _date5;
            private DateTime?         _date6;
            private decimal?          _money1;
            private decimal?          _money2;
            private decimal?          _money3;
            private decimal?          _money4;
            private decimal?          _money5;
            private string            _memo1;
            private string            _memo2;
            private Byte[]            _image1;
            private Byte[]            _image2;
            private decimal?          _decimal1;
            private decimal?          _decimal2;
            private decimal?          _decimal3;
            private Int32?            _integer1;
            private Int32?            _integer2;
            private Int32?            _integer3;
            private Int32?            _integer4;
            private string            _text11;
            private string            _text12;
            private string            _text13;
            private string            _text14;
            private string            _text15;
            private Int32?            _integer5;
            private Int32?            _integer6;
            private Int32?            _integer7;
            private Int32?            _integer8;
            private Int32?            _integer9;
            private DateTime?         _date7;
            private DateTime?         _date8;
            private DateTime?         _date9;
            private DateTime?         _date10;
            private DateTime?         _date11;
            private bool?             _boolean1;
            private bool?             _boolean2;
            private bool?             _boolean3;
            private bool?             _boolean4;
            private bool?             _boolean5;
            /// <summary>
            /// The audit values are held like every other value; nothing in this class fills them
            /// in automatically.
            /// </summary>
            private string            _createuser;
            private DateTime?         _createdate;
            private string            _updateuser;
            private DateTime?         _updatedate;
            private string            _deleteuser;
            private DateTime?         _deletedate;
        #endregion

        
        #region Initialization Values for Each Field
            /// <summary>
            /// Load flags, one per backing field. False means the field has been neither filled
            /// from the wrapped object nor set. Once true, the getter stops consulting the wrapped
            /// object, and nothing in this class sets a flag back to false.
            /// </summary>
            private     bool initpatientaddldemoid = false;
            private     bool initpatientid = false;
            private     bool inittext1 = false;
            private     bool inittext2 = false;
            private     bool inittext3 = false;
            private     bool inittext4 = false;
            private     bool inittext5 = false;
            private     bool inittext6 = false;
            private     bool inittext7 = false;
            private     bool inittext8 = false;
            private     bool inittext9 = false;
            private     bool inittext10 = false;
            private     bool initdate1 = false;
            private     bool initdate2 = false;
            private     bool initdate3 = false;
            private     bool initdate4 = false;
            private     bool initdate5 = false;
            private     bool initdate6 = false;
            private     bool initmoney1 = false;
            private     bool initmoney2 = false;
            private     bool initmoney3 = false;
            private     bool initmoney4 = false;
            private     bool initmoney5 = false;
            private     bool initmemo1 = false;
            private     bool initmemo2 = false;
            private     bool initimage1 = false;
            private     bool initimage2 = false;
            private     bool initdecimal1 = false;
            private     bool initdecimal2 = false;
            private     bool initdecimal3 = false;
            private     bool initinteger1 = false;
            private     bool initinteger2 = false;
            private     bool initinteger3 = false;
            private     bool initinteger4 = false;
            private     bool inittext11 = false;
            private     bool inittext12 = false;
            private     bool inittext13 = false;
            private     bool inittext14 = false;
            private     bool inittext15 = false;
            private     bool initinteger5 = false;
            private     bool initinteger6 = false;
            private     bool initinteger7 = false;
            private     bool initinteger8 = false;
            private     bool initinteger9 = false;
            private     bool initdate7 = false;
            private     bool initdate8 = false;
            private     bool initdate9 = false;
            private     bool initdate10 = false;
            private     bool initdate11 = false;
            private     bool initboolean1 = false;
            private     bool initboolean2 = false;
            private     bool initboolean3 = false;
            private     bool initboolean4 = false;
            private     bool initboolean5 = false;
            private     bool initcreateuser = false;
            private     bool initcreatedate = false;
            private     bool initupdateuser = false;
            private     bool initupdatedate = false;
            private     bool initdeleteuser = false;
            private     bool initdeletedate = false;
        #endregion

        #region Protected Constructor
        /// <summary>
        /// Leaves bllObj null, so every getter skips its load branch and returns only what its
        /// setter stored, or null if it was never set. Because bllObj is readonly, such an instance
        /// can never start reading from a wrapped object later.
        /// </summary>
        protected PatientAddlDemoModelBase()
        {
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Passes the object to the base class and also keeps a typed reference here, which the
        /// getters read from. Passing null gives the same behaviour as the parameterless
        /// constructor.
        /// </summary>
        protected PatientAddlDemoModelBase(PatientAddlDemoBLL bllObj) : base(bllObj)
        {
            // A readonly field can only be assigned in a constructor. Without this line every
            // getter would see null and never load.
            this.bllObj = bllObj;
        }
        #endregion

        #region Protected Data
        /// <summary>
        /// The wrapped object that every getter copies from on first read. Being readonly, it is
        /// fixed for the life of the model, so a null here stays null.
        /// </summary>
        protected readonly PatientAddlDemoBLL bllObj;
        #endregion
        #region Properties
        /// <summary>
        /// Loaded from the wrapped object's PatientAddlDemoId on first read. UniqueNumber reads
        /// through this property, so calling UniqueNumber first also triggers the load and raises
        /// this flag.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Patient_Addl_ Demo_ID", Hint = "Primary key for the PATIENT_ADDL_DEMO table.", Required = false, Scale = 0)]
        public virtual Int32? PatientAddlDemoId
        {
            get 
            {
                // Both checks are needed. With no wrapped object there is nothing to copy from,
                // and once the flag is up a reload would overwrite a value stored through the
                // setter. Example: wrapped id 7, so the first get copies 7; after a set to 9, get
                // returns 9 and the wrapped id is not read again.
                if (bllObj != null && !initpatientaddldemoid)
                {
                    // The flag is raised before the copy. If reading the wrapped property throws,
                    // the flag is already true, so later gets return the field's current value,
                    // null, without trying the read again.
                    initpatientaddldemoid = true;
                    _patientaddldemoid = bllObj.PatientAddlDemoId;
                }
                return _patientaddldemoid;
            }
            set 
            {
                // Assigning null is a real value, not a reset. The flag still becomes true, so a
                // later get returns null instead of loading the wrapped id.
                _patientaddldemoid = value;
                initpatientaddldemoid = true;
            }
        }

        /// <summary>
        /// The attribute marks this as Required, but neither accessor enforces it. Setting null is
        /// stored and returned like any other value, so any required check has to happen wherever
        /// the attribute is read.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Patient ID", Hint = "Patient ID is the Primary Key for the PATIENT Table.", Required = true, Scale = 0)]
        public virtual Int32? PatientId
        {
            get 
            {
                if (bllObj != null && !initpatientid)
                {
                    initpatientid = true;
                    _patientid = bllObj.PatientId;
                }
                return _patientid;
            }
            // Changing PatientId on the model changes only the backing field; this setter leaves
            // the wrapped object's PatientId as it was.
            set 
            {
                _patientid = value;
                initpatientid = true;
            }
        }

        /// <summary>
        /// Text fields carry MaxLength 250 in the attribute, but the setter stores strings of any
        /// length unchanged. A 300-character value is kept whole, and trimming or rejecting it is
        /// left to whatever reads the attribute.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 1", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text1
        {
            get 
            {
                // Example: the wrapped Text1 holds A, so the first get returns A and raises the
                // flag. If the wrapped object's Text1 later becomes B, this getter still returns
                // A, because it reads the wrapped object only once.
                if (bllObj != null && !inittext1)
                {
                    inittext1 = true;
                    _text1 = bllObj.Text1;
                }
                return _text1;
            }
            set 
            {
                _text1 = value;
                inittext1 = true;
            }
        }

        /// <summary>
        /// An empty string set here is stored as empty and counts as set, so the wrapped Text2 is
        /// not consulted afterward.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 2", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text2
        {
            get 
            {
                if (bllObj != null && !inittext2)
                {
                    inittext2 = true;
                    _text2 = bllObj.Text2;
                }
                return _text2;
            }
            set 
            {
                _text2 = value;
                inittext2 = true;
            }
        }

        /// <summary>
        /// Reading Text3 loads only Text3. Each property has its own flag, so every other field
        /// stays unloaded until its own getter runs.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 3", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text3
        {
            get 
            {
                if (bllObj != null && !inittext3)
                {
                    inittext3 = true;
                    _text3 = bllObj.Text3;
                }
                return _text3;
            }
            set 
            {
                _text3 = value;
                inittext3 = true;
            }
        }

        /// <summary>
        /// If Text4 is set before any get, the wrapped Text4 is never read at all: the setter
        /// raises the flag, and the getter's load branch is skipped from then on.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 4", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text4
        {
            get 
            {
                if (bllObj != null && !inittext4)
                {
                    inittext4 = true;
                    _text4 = bllObj.Text4;
                }
                return _text4;
            }
            set 
            {
                _text4 = value;
                inittext4 = true;
            }
        }

        /// <summary>
        /// Because the property is virtual, a subclass override that does not call this base getter
        /// also skips the load, leaving the backing field untouched.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 5", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text5
        {
            get 
            {
                if (bllObj != null && !inittext5)
                {
                    inittext5 = true;
                    _text5 = bllObj.Text5;
                }
                return _text5;
            }
            set 
            {
                _text5 = value;
                inittext5 = true;
            }
        }

        /// <summary>
        /// No length check happens on load either. Whatever string the wrapped Text6 returns,
        /// including one longer than 250 characters, is cached as is.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 6", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text6
        {
            get 
            {
                if (bllObj != null && !inittext6)
                {
                    inittext6 = true;
                    _text6 = bllObj.Text6;
                }
                return _text6;
            }
            set 
            {
                _text6 = value;
                inittext6 = true;
            }
        }

        /// <summary>
        /// A null from the wrapped Text7 is cached like any other value. The flag stays true, so a
        /// null result does not cause a retry on the next get.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 7", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text7
        {
            get 
            {
                if (bllObj != null && !inittext7)
                {
                    inittext7 = true;
                    _text7 = bllObj.Text7;
                }
                return _text7;
            }
            set 
            {
                _text7 = value;
                inittext7 = true;
            }
        }

        /// <summary>
        /// After a set, the model's Text8 and the wrapped object's Text8 can differ, and nothing in
        /// this class reconciles them.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 8", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text8
        {
            get 
            {
                if (bllObj != null && !inittext8)
                {
                    inittext8 = true;
                    _text8 = bllObj.Text8;
                }
                return _text8;
            }
            set 
            {
                _text8 = value;
                inittext8 = true;
            }
        }

        /// <summary>
        /// The Label and Hint strings in the attribute are descriptive metadata only; no accessor
        /// here reads them.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 9", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text9
        {
            get 
            {
                if (bllObj != null && !inittext9)
                {
                    inittext9 = true;
                    _text9 = bllObj.Text9;
                }
                return _text9;
            }
            set 
            {
                _text9 = value;
                inittext9 = true;
            }
        }

        /// <summary>
        /// Text10 ends the first run of ten text fields. Text11 through Text15, declared further
        /// down, share the same 250 limit and the same pattern.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 10", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text10
        {
            get 
            {
                if (bllObj != null && !inittext10)
                {
                    inittext10 = true;
                    _text10 = bllObj.Text10;
                }
                return _text10;
            }
            set 
            {
                _text10 = value;
                inittext10 = true;
            }
        }

        /// <summary>
        /// Date fields are nullable DateTime values copied as is. The accessors neither convert
        /// time zones nor strip the time part, so a value holding 14:30 keeps 14:30.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 1", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date1
        {
            get 
            {
                if (bllObj != null && !initdate1)
                {
                    initdate1 = true;
                    _date1 = bllObj.Date1;
                }
                return _date1;
            }
            set 
            {
                _date1 = value;
                initdate1 = true;
            }
        }

        /// <summary>
        /// DateTime is a value type, so the getter returns a copy of the stored date. A caller can
        /// change the cached value only through the setter.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 2", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date2
        {
            get 
            {
                if (bllObj != null && !initdate2)
                {
                    initdate2 = true;
                    _date2 = bllObj.Date2;
                }
                return _date2;
            }
            set 
            {
                _date2 = value;
                initdate2 = true;
            }
        }

        /// <summary>
        /// Setting null clears Date3 on the model only; this setter does not touch the wrapped
        /// object's Date3.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 3", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date3
        {
            get 
            {
                if (bllObj != null && !initdate3)
                {
                    initdate3 = true;
                    _date3 = bllObj.Date3;
                }
                return _date3;
            }
            set 
            {
                _date3 = value;
                initdate3 = true;
            }
        }

        /// <summary>
        /// Date4 is loaded independently of Date1 to Date3, and no order between date fields is
        /// checked, so Date4 may be earlier than Date3.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 4", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date4
        {
            get 
            {
                if (bllObj != null && !initdate4)
                {
                    initdate4 = true;
                    _date4 = bllObj.Date4;
                }
                return _date4;
            }
            set 
            {
                _date4 = value;
                initdate4 = true;
            }
        }

        /// <summary>
        /// Date5 reads from the wrapped object only when the model was built with one. On a model
        /// from the parameterless constructor it stays null until set.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 5", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date5
        {
            get 
            {
                if (bllObj != null && !initdate5)
                {
                    initdate5 = true;
                    _date5 = bllObj.Date5;
                }
                return _date5;
            }
            set 
            {
                _date5 = value;
                initdate5 = true;
            }
        }

        /// <summary>
        /// Date6 closes the first block of six dates. Date7 to Date11 follow the same load-once
        /// pattern further down.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 6", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date6
        {
            get 
            {
                if (bllObj != null && !initdate6)
                {
                    initdate6 = true;
                    _date6 = bllObj.Date6;
                }
                return _date6;
            }
            set 
            {
                _date6 = value;
                initdate6 = true;
            }
        }

        /// <summary>
        /// Money fields are decimal? with Scale 2 in the attribute, yet the setter keeps every
        /// digit. Setting 12.345 stores and returns 12.345, not 12.35, so any rounding must happen
        /// where the attribute is applied.
        /// </summary>
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Money, Label = "Money 1", Hint = "User Defined Patient Field of the Type Money.", Required = false, Scale = 2)]
        public virtual decimal? Money1
        {
            get 
            {
                if (bllObj != null && !initmoney1)
                {
                    initmoney1 = true;
                    _money1 = bllObj.Money1;
                }
                return _money1;
            }
            set 
            {
                _money1 = value;
                initmoney1 = true;
            }
        }

        /// <summary>
        /// MaxLength 11 and Scale 2 are metadata only. A value such as 123456789012.50 passes
        /// through the setter and getter unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Money, Label = "Money 2", Hint = "User Defined Patient Field of the Type Money.", Required = false, Scale = 2)]
        public virtual decimal? Money2
        {
            get 
            {
                if (bllObj != null && !initmoney2)
                {
                    initmoney2 = true;
                    _money2 = bllObj.Money2;
                }
                return _money2;
            }
            set 
            {
                _money2 = value;
                initmoney2 = true;
            }
        }

        /// <summary>
        /// Null and zero are distinct. Setting 0 stores and returns 0m, while setting null stores
        /// null, and both raise the flag.
        /// </summary>
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Money, Label = "Money 3", Hint = "User Defined Patient Field of the Type Money.", Required = false, Scale = 2)]
        public virtual decimal? Money3
        {
            get 
            {
                if (bllObj != null && !initmoney3)
                {
                    initmoney3 = true;
                    _money3 = bllObj.Money3;
                }
                return _money3;
            }
            set 
            {
                _money3 = value;
                initmoney3 = true;
            }
        }

        /// <summary>
        /// Negative amounts are accepted. For example, minus 5.00 is stored and returned as minus
        /// 5.00, since neither accessor checks the sign.
        /// </summary>
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Money, Label = "Money 4", Hint = "User Defined Patient Field of the Type Money.", Required = false, Scale = 2)]
        public virtual decimal? Money4
        {
            get 
            {
                if (bllObj != null && !initmoney4)
                {
                    initmoney4 = true;
                    _money4 = bllObj.Money4;
                }
                return _money4;
            }
            set 
            {
                _money4 = value;
                initmoney4 = true;
            }
        }

        /// <summary>
        /// Decimal is a value type, so each get returns its own copy of the cached amount.
        /// Arithmetic on the result does not change the field.
        /// </summary>
        [PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.Money, Label = "Money 5", Hint = "User Defined Patient Field of the Type Money.", Required = false, Scale = 2)]
        public virtual decimal? Money5
        {
            get 
            {
                if (bllObj != null && !initmoney5)
                {
                    initmoney5 = true;
                    _money5 = bllObj.Money5;
                }
                return _money5;
            }
            set 
            {
                _money5 = value;
                initmoney5 = true;
            }
        }

        /// <summary>
        /// Memo fields are plain strings held exactly like the text fields. The setter stores any
        /// length, and the getter returns the cached string.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Label = "Memo 1", Hint = "User Defined Patient Field of the Type Memo.", Required = false, Scale = 0)]
        public virtual string Memo1
        {
            get 
            {
                if (bllObj != null && !initmemo1)
                {
                    initmemo1 = true;
                    _memo1 = bllObj.Memo1;
                }
                return _memo1;
            }
            set 
            {
                _memo1 = value;
                initmemo1 = true;
            }
        }

        /// <summary>
        /// A large memo loaded from the wrapped object stays referenced by this model for its
        /// lifetime, because the cache is never cleared.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Label = "Memo 2", Hint = "User Defined Patient Field of the Type Memo.", Required = false, Scale = 0)]
        public virtual string Memo2
        {
            get 
            {
                if (bllObj != null && !initmemo2)
                {
                    initmemo2 = true;
                    _memo2 = bllObj.Memo2;
                }
                return _memo2;
            }
            set 
            {
                _memo2 = value;
                initmemo2 = true;
            }
        }

        /// <summary>
        /// The getter returns the cached array reference itself, not a copy made here, so writing
        /// into the returned bytes alters what later gets return. Replacing the whole image takes a
        /// set.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Label = "Image 1", Hint = "User Defined Patient Field of the Type Image.", Required = false, Scale = 0)]
        public virtual Byte[] Image1
        {
            get 
            {
                if (bllObj != null && !initimage1)
                {
                    initimage1 = true;
                    _image1 = bllObj.Image1;
                }
                return _image1;
            }
            set 
            {
                _image1 = value;
                initimage1 = true;
            }
        }

        /// <summary>
        /// An empty array and null are different values. Setting new byte[0] stores an empty array
        /// and setting null stores null; both raise the flag, so the wrapped Image2 is no longer
        /// read.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Text, Label = "Image 2", Hint = "User Defined Patient Field of the Type Image.", Required = false, Scale = 0)]
        public virtual Byte[] Image2
        {
            get 
            {
                if (bllObj != null && !initimage2)
                {
                    initimage2 = true;
                    _image2 = bllObj.Image2;
                }
                return _image2;
            }
            set 
            {
                _image2 = value;
                initimage2 = true;
            }
        }

        /// <summary>
        /// Scale 2 in the attribute is not applied, so setting 1.005 stores 1.005. Like the money
        /// fields, the value is cached the first time it is read.
        /// </summary>
        [PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.Text, Label = "Decimal 1", Hint = "User Defined Patient Field of the Type Decimal.", Required = false, Scale = 2)]
        public virtual decimal? Decimal1
        {
            get 
            {
                if (bllObj != null && !initdecimal1)
                {
                    initdecimal1 = true;
                    _decimal1 = bllObj.Decimal1;
                }
                return _decimal1;
            }
            set 
            {
                _decimal1 = value;
                initdecimal1 = true;
            }
        }

        /// <summary>
        /// MaxLength 10 is not checked; a value with more than ten digits is stored and returned
        /// unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.Text, Label = "Decimal 2", Hint = "User Defined Patient Field of the Type Decimal.", Required = false, Scale = 2)]
        public virtual decimal? Decimal2
        {
            get 
            {
                if (bllObj != null && !initdecimal2)
                {
                    initdecimal2 = true;
                    _decimal2 = bllObj.Decimal2;
                }
                return _decimal2;
            }
            set 
            {
                _decimal2 = value;
                initdecimal2 = true;
            }
        }

        /// <summary>
        /// Decimal3 has its own flag, so reading Decimal1 or Decimal2 does not load it.
        /// </summary>
        [PropertyDescription(MaxLength = 10, LogicalFieldType = LogicalFieldType.Text, Label = "Decimal 3", Hint = "User Defined Patient Field of the Type Decimal.", Required = false, Scale = 2)]
        public virtual decimal? Decimal3
        {
            get 
            {
                if (bllObj != null && !initdecimal3)
                {
                    initdecimal3 = true;
                    _decimal3 = bllObj.Decimal3;
                }
                return _decimal3;
            }
            set 
            {
                _decimal3 = value;
                initdecimal3 = true;
            }
        }

        /// <summary>
        /// Integer fields are Int32?. Values across the full int range, such as 2147483647, pass
        /// through with no regard to the attribute's MaxLength of 9.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 1", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer1
        {
            get 
            {
                if (bllObj != null && !initinteger1)
                {
                    initinteger1 = true;
                    _integer1 = bllObj.Integer1;
                }
                return _integer1;
            }
            set 
            {
                _integer1 = value;
                initinteger1 = true;
            }
        }

        /// <summary>
        /// Storing 0 counts as set, so a later get returns 0 rather than falling back to the
        /// wrapped Integer2.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 2", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer2
        {
            get 
            {
                if (bllObj != null && !initinteger2)
                {
                    initinteger2 = true;
                    _integer2 = bllObj.Integer2;
                }
                return _integer2;
            }
            set 
            {
                _integer2 = value;
                initinteger2 = true;
            }
        }

        /// <summary>
        /// Int32 is a value type, so incrementing the value returned by the getter does not change
        /// the cache. The new value has to be written back with the setter.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 3", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer3
        {
            get 
            {
                if (bllObj != null && !initinteger3)
                {
                    initinteger3 = true;
                    _integer3 = bllObj.Integer3;
                }
                return _integer3;
            }
            set 
            {
                _integer3 = value;
                initinteger3 = true;
            }
        }

        /// <summary>
        /// Integer4 closes the first integer block. Integer5 to Integer9 appear after the later
        /// text fields and behave the same way.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 4", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer4
        {
            get 
            {
                if (bllObj != null && !initinteger4)
                {
                    initinteger4 = true;
                    _integer4 = bllObj.Integer4;
                }
                return _integer4;
            }
            set 
            {
                _integer4 = value;
                initinteger4 = true;
            }
        }

        /// <summary>
        /// Text11 opens the second block of text fields. Although it sits after the integers, it
        /// uses the same 250-length attribute and the same lazy load.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 11", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text11
        {
            get 
            {
                if (bllObj != null && !inittext11)
                {
                    inittext11 = true;
                    _text11 = bllObj.Text11;
                }
                return _text11;
            }
            set 
            {
                _text11 = value;
                inittext11 = true;
            }
        }

        /// <summary>
        /// On a model built without a wrapped object, reading Text12 returns null and leaves its
        /// flag false, because the load branch needs a non-null wrapped object.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 12", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text12
        {
            get 
            {
                if (bllObj != null && !inittext12)
                {
                    inittext12 = true;
                    _text12 = bllObj.Text12;
                }
                return _text12;
            }
            set 
            {
                _text12 = value;
                inittext12 = true;
            }
        }

        /// <summary>
        /// On such a model, setting Text13 stores the value and raises the flag, and from then on
        /// the getter returns the stored string.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 13", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text13
        {
            get 
            {
                if (bllObj != null && !inittext13)
                {
                    inittext13 = true;
                    _text13 = bllObj.Text13;
                }
                return _text13;
            }
            set 
            {
                _text13 = value;
                inittext13 = true;
            }
        }

        /// <summary>
        /// Whitespace is not trimmed: a value of three spaces is stored and returned as three
        /// spaces.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 14", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text14
        {
            get 
            {
                if (bllObj != null && !inittext14)
                {
                    inittext14 = true;
                    _text14 = bllObj.Text14;
                }
                return _text14;
            }
            set 
            {
                _text14 = value;
                inittext14 = true;
            }
        }

        /// <summary>
        /// No accessor groups or counts the text fields, so each one, including Text15, must be
        /// read or set by name.
        /// </summary>
        [PropertyDescription(MaxLength = 250, LogicalFieldType = LogicalFieldType.Text, Label = "Text 15", Hint = "User Defined Text Field associated with Patients.", Required = false, Scale = 0)]
        public virtual string Text15
        {
            get 
            {
                if (bllObj != null && !inittext15)
                {
                    inittext15 = true;
                    _text15 = bllObj.Text15;
                }
                return _text15;
            }
            set 
            {
                _text15 = value;
                inittext15 = true;
            }
        }

        /// <summary>
        /// Like Integer1, Integer5 is nullable, cached on first read and overwritten only through
        /// its setter.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 5", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer5
        {
            get 
            {
                if (bllObj != null && !initinteger5)
                {
                    initinteger5 = true;
                    _integer5 = bllObj.Integer5;
                }
                return _integer5;
            }
            set 
            {
                _integer5 = value;
                initinteger5 = true;
            }
        }

        /// <summary>
        /// Negative values are stored as given. Minus 1 is kept as minus 1, since there is no range
        /// check here.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 6", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer6
        {
            get 
            {
                if (bllObj != null && !initinteger6)
                {
                    initinteger6 = true;
                    _integer6 = bllObj.Integer6;
                }
                return _integer6;
            }
            set 
            {
                _integer6 = value;
                initinteger6 = true;
            }
        }

        /// <summary>
        /// The cached value is held for the model's lifetime. Since no flag is ever cleared, a
        /// fresh value from the wrapped object needs a new model instance.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 7", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer7
        {
            get 
            {
                if (bllObj != null && !initinteger7)
                {
                    initinteger7 = true;
                    _integer7 = bllObj.Integer7;
                }
                return _integer7;
            }
            set 
            {
                _integer7 = value;
                initinteger7 = true;
            }
        }

        /// <summary>
        /// Like the other integers, Integer8 has Required set to false, and it stays null until it
        /// is loaded or set.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 8", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer8
        {
            get 
            {
                if (bllObj != null && !initinteger8)
                {
                    initinteger8 = true;
                    _integer8 = bllObj.Integer8;
                }
                return _integer8;
            }
            set 
            {
                _integer8 = value;
                initinteger8 = true;
            }
        }

        /// <summary>
        /// Two gets in a row touch the wrapped Integer9 at most once; the second returns the cached
        /// field.
        /// </summary>
        [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Text, Label = "Integer 9", Hint = "User Defined Patient Field of the Type Integer.", Required = false, Scale = 0)]
        public virtual Int32? Integer9
        {
            get 
            {
                if (bllObj != null && !initinteger9)
                {
                    initinteger9 = true;
                    _integer9 = bllObj.Integer9;
                }
                return _integer9;
            }
            set 
            {
                _integer9 = value;
                initinteger9 = true;
            }
        }

        /// <summary>
        /// Date7 begins the second date block. Like Date1, it copies the wrapped value once and
        /// returns that copy from then on.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 7", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date7
        {
            get 
            {
                if (bllObj != null && !initdate7)
                {
                    initdate7 = true;
                    _date7 = bllObj.Date7;
                }
                return _date7;
            }
            set 
            {
                _date7 = value;
                initdate7 = true;
            }
        }

        /// <summary>
        /// DateTime.MinValue or any other extreme date is stored as given; the accessors apply no
        /// range check.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 8", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date8
        {
            get 
            {
                if (bllObj != null && !initdate8)
                {
                    initdate8 = true;
                    _date8 = bllObj.Date8;
                }
                return _date8;
            }
            set 
            {
                _date8 = value;
                initdate8 = true;
            }
        }

        /// <summary>
        /// Setting Date9 and then reading Date10 has no effect on Date10, since each date loads
        /// only on its own first get.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 9", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date9
        {
            get 
            {
                if (bllObj != null && !initdate9)
                {
                    initdate9 = true;
                    _date9 = bllObj.Date9;
                }
                return _date9;
            }
            set 
            {
                _date9 = value;
                initdate9 = true;
            }
        }

        /// <summary>
        /// After a set, the model's Date10 and the wrapped object's Date10 can differ, because the
        /// setter updates the model alone.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 10", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date10
        {
            get 
            {
                if (bllObj != null && !initdate10)
                {
                    initdate10 = true;
                    _date10 = bllObj.Date10;
                }
                return _date10;
            }
            set 
            {
                _date10 = value;
                initdate10 = true;
            }
        }

        /// <summary>
        /// Date11 is the last date field, and its attribute matches those of the other dates.
        /// </summary>
        [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date 11", Hint = "User Defined Date Field associated with Patients.", Required = false, Scale = 0)]
        public virtual DateTime? Date11
        {
            get 
            {
                if (bllObj != null && !initdate11)
                {
                    initdate11 = true;
                    _date11 = bllObj.Date11;
                }
                return _date11;
            }
            set 
            {
                _date11 = value;
                initdate11 = true;
            }
        }

        /// <summary>
        /// Three states are kept: true, false and null. A null from the wrapped Boolean1 is cached
        /// and returned as null, not turned into false.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Label = "Check 1", Hint = "User Defined Boolean Field associated with a Patient.", Required = false, Scale = 0)]
        public virtual bool? Boolean1
        {
            get 
            {
                if (bllObj != null && !initboolean1)
                {
                    initboolean1 = true;
                    _boolean1 = bllObj.Boolean1;
                }
                return _boolean1;
            }
            set 
            {
                _boolean1 = value;
                initboolean1 = true;
            }
        }

        /// <summary>
        /// Setting false counts as set, so the getter returns false from then on instead of
        /// reloading the wrapped Boolean2.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Label = "Check 2", Hint = "User Defined Boolean Field associated with a Patient.", Required = false, Scale = 0)]
        public virtual bool? Boolean2
        {
            get 
            {
                if (bllObj != null && !initboolean2)
                {
                    initboolean2 = true;
                    _boolean2 = bllObj.Boolean2;
                }
                return _boolean2;
            }
            set 
            {
                _boolean2 = value;
                initboolean2 = true;
            }
        }

        /// <summary>
        /// Callers that need a plain bool must handle null themselves. For example,
        /// GetValueOrDefault() gives false for null.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Label = "Check 3", Hint = "User Defined Boolean Field associated with a Patient.", Required = false, Scale = 0)]
        public virtual bool? Boolean3
        {
            get 
            {
                if (bllObj != null && !initboolean3)
                {
                    initboolean3 = true;
                    _boolean3 = bllObj.Boolean3;
                }
                return _boolean3;
            }
            set 
            {
                _boolean3 = value;
                initboolean3 = true;
            }
        }

        /// <summary>
        /// Boolean4 loads independently, so reading Boolean1 to Boolean3 leaves it unloaded.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Label = "Check 4", Hint = "User Defined Boolean Field associated with a Patient.", Required = false, Scale = 0)]
        public virtual bool? Boolean4
        {
            get 
            {
                if (bllObj != null && !initboolean4)
                {
                    initboolean4 = true;
                    _boolean4 = bllObj.Boolean4;
                }
                return _boolean4;
            }
            set 
            {
                _boolean4 = value;
                initboolean4 = true;
            }
        }

        /// <summary>
        /// Negating with ! keeps null as null, because !null is null for bool?, so a null check
        /// stays null when flipped.
        /// </summary>
        [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Text, Label = "Check 5", Hint = "User Defined Boolean Field associated with a Patient.", Required = false, Scale = 0)]
        public virtual bool? Boolean5
        {
            get 
            {
                if (bllObj != null && !initboolean5)
                {
                    initboolean5 = true;
                    _boolean5 = bllObj.Boolean5;
                }
                return _boolean5;
            }
            set 
            {
                _boolean5 = value;
                initboolean5 = true;
            }
        }

        /// <summary>
        /// Audit fields have getters and setters like the data fields. Nothing here fills them on
        /// create, so a model without a wrapped object returns null until a caller sets them.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Text, Label = "Create User", Hint = "", Required = false, Scale = 0)]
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

        /// <summary>
        /// CreateDate is loaded once from the wrapped CreateDate, so later changes to the wrapped
        /// object's create date are not seen through this model.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Text, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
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

        /// <summary>
        /// The model does not refresh UpdateUser when another property is set. Setting Text1, for
        /// example, leaves UpdateUser unchanged.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Text, Label = "Update User", Hint = "", Required = false, Scale = 0)]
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

        /// <summary>
        /// No setter in this class stamps the time, so UpdateDate stays at its loaded or last set
        /// value.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Text, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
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

        /// <summary>
        /// Setting DeleteUser only stores the string; the setter deletes nothing.
        /// </summary>
        [PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Text, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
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

        /// <summary>
        /// Reading DeleteDate copies the wrapped object's value once. A null result is cached as
        /// null, with the flag raised.
        /// </summary>
        [PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Text, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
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
        #endregion

        #region ID Accessors
        /// <summary>
        /// Overrides the base identifier with the primary key property, so reading it runs the
        /// PatientAddlDemoId getter and may trigger that field's first load. It returns null when
        /// the model has no wrapped object and no id was set. It has no setter, so the id can be
        /// changed only through PatientAddlDemoId.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return PatientAddlDemoId; }
        }
        #endregion
    }
}
