/*
 * Wraps a VitalBLL business object as a web API model for one set of patient vital signs, exposing
 * each of its values as a nullable, virtual property. Every property uses the same lazy copy on
 * first read. A getter checks its own init flag; if a source object is present and the flag is
 * still false, it sets the flag, copies the matching VitalBLL property into a backing field, and
 * from then on returns only that field. A setter writes the backing field and sets the same flag,
 * so an assigned value, null included, wins over the source for the rest of the object's life.
 * Nothing in the class writes back to the VitalBLL, and UniqueNumber reports whatever VitalId
 * currently returns.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Derives from EntityModelBase&lt;VitalBLL&gt; and overrides its UniqueNumber. Both
	/// constructors are protected, so instances come from subclasses, which can also override any
	/// of the virtual properties below to change how a value is read or stored.
	/// </summary>
	public class VitalModelBase : EntityModelBase<VitalBLL>
	{
		#region Constructors
		/// <summary>
		/// Leaves bllObj null, so every getter skips the copy step and returns its backing field.
		/// Each field starts as null until a setter runs, so the model acts as a set of plain
		/// nullable fields filled only through setters.
		/// </summary>
		protected VitalModelBase() : base()
		{
		}
		/// <summary>
		/// Passes the business object to the base constructor and also keeps it in this class's own
		/// readonly bllObj, which is the field every getter here reads. No values are copied at
		/// construction time; each is pulled on the first read of its property.
		/// </summary>
		protected VitalModelBase(VitalBLL bllObj) : base(bllObj)
        {
			// This assignment is the only place bllObj can be set, since it is readonly. Without
			// it, every property would behave as if the parameterless constructor had been used,
			// even though the base received the object. Passing null is accepted and gives that
			// same behavior.
			this.bllObj = bllObj;
		}
		#endregion


        #region Properties
        /// <summary>
        /// Backing field for TemperatureWithScale; it holds null until either the first read copies
        /// the source value or a setter stores one.
        /// </summary>
        private string _temperaturewithscale;
        /// <summary>
        /// These PropertyDescription values are metadata only: nothing in this class reads them or
        /// checks a value against them. MaxLength -1 is the value used here on strings with no
        /// stated length and on most dates.
        /// </summary>
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Temperature with Scale", Hint="", Required=false, Scale=0 )]
        public virtual string TemperatureWithScale
        {
            // Example: with a source whose TemperatureWithScale is some string S, the first get
            // sets the flag, copies S and returns it. A second get finds the flag true and returns
            // the cached S, even if the source has changed since. The flag is set before the copy,
            // so if reading the source property throws, later reads return null rather than
            // retrying.
            get { if(bllObj!=null && !inittemperaturewithscale) { inittemperaturewithscale=true; _temperaturewithscale=bllObj.TemperatureWithScale; } return _temperaturewithscale; }
            // Setting the flag here stops any later get from replacing the assigned value with the
            // source's. Assigning null therefore sticks, and a get after a set never touches
            // bllObj.
            set { _temperaturewithscale = value; inittemperaturewithscale=true; }
        }
        /// <summary>
        /// One flag per property keeps the properties independent: reading or setting one never
        /// loads or marks another. The flag stays false for good when bllObj is null, which does
        /// not matter because bllObj cannot change after construction.
        /// </summary>
        private bool inittemperaturewithscale;

        private string _heightwithunits;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Height with Units", Hint="", Required=false, Scale=0 )]
        public virtual string HeightWithUnits
        {
            // HeightWithUnits is copied as its own string and is not built from Height and
            // UnitsHeight here. Assigning either of those on the model leaves this value as it was
            // read from the source.
            get { if(bllObj!=null && !initheightwithunits) { initheightwithunits=true; _heightwithunits=bllObj.HeightWithUnits; } return _heightwithunits; }
            set { _heightwithunits = value; initheightwithunits=true; }
        }
        private bool initheightwithunits;

        private string _weightwithunits;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Weight with Units", Hint="", Required=false, Scale=0 )]
        public virtual string WeightWithUnits
        {
            // As with HeightWithUnits, WeightWithUnits is cached separately from Weight and
            // UnitsWeight, so the three can disagree once the model is edited.
            get { if(bllObj!=null && !initweightwithunits) { initweightwithunits=true; _weightwithunits=bllObj.WeightWithUnits; } return _weightwithunits; }
            set { _weightwithunits = value; initweightwithunits=true; }
        }
        private bool initweightwithunits;

        private decimal? _height;
        /// <summary>
        /// MaxLength 5 with Scale 2 is the pairing carried by the measured decimal vitals in this
        /// class: Height, Weight, Bmi, Temperature, Oximetry and PeakFlow. The setter does not
        /// round to two places or limit digits, so a value such as 175.456 is stored as given.
        /// </summary>
        [PropertyDescription(MaxLength=5, LogicalFieldType=LogicalFieldType.None, Label="Height", Hint="The Patient's height at the time the Vitals were taken.", Required=false, Scale=2 )]
        public virtual decimal? Height
        {
            // A null source height is cached as null and still counts as loaded, so the source is
            // not asked again on later reads.
            get { if(bllObj!=null && !initheight) { initheight=true; _height=bllObj.Height; } return _height; }
            set { _height = value; initheight=true; }
        }
        private bool initheight;

        private decimal? _weight;
        [PropertyDescription(MaxLength=5, LogicalFieldType=LogicalFieldType.None, Label="Weight", Hint="The Patient's weight at the time the Vitals were taken.", Required=false, Scale=2 )]
        public virtual decimal? Weight
        {
            // Worked case: if the source Weight is 80 and the caller sets Weight to null before
            // any read, the get returns null. The setter has already marked the flag, so the
            // source value is never copied.
            get { if(bllObj!=null && !initweight) { initweight=true; _weight=bllObj.Weight; } return _weight; }
            set { _weight = value; initweight=true; }
        }
        private bool initweight;

        private DistanceUOM? _unitsheight;
        /// <summary>
        /// Label is a bare dash on the unit fields UnitsHeight, UnitsWeight and TempScale. No check
        /// ties a unit to its numeric value, so Height may be set while UnitsHeight stays null.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="-", Hint="The units associated with the height entered.", Required=false, Scale=0 )]
        public virtual DistanceUOM? UnitsHeight
        {
            // Enum values are copied as they are, with no mapping or range check in this getter; a
            // null on the source stays null here.
            get { if(bllObj!=null && !initunitsheight) { initunitsheight=true; _unitsheight=bllObj.UnitsHeight; } return _unitsheight; }
            set { _unitsheight = value; initunitsheight=true; }
        }
        private bool initunitsheight;

        private WeightUOM? _unitsweight;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="-", Hint="The units associated with the weight entered.", Required=false, Scale=0 )]
        public virtual WeightUOM? UnitsWeight
        {
            // The hint ties this to Weight, but the getter reads only bllObj.UnitsWeight. Changing
            // Weight on the model does not clear or change UnitsWeight.
            get { if(bllObj!=null && !initunitsweight) { initunitsweight=true; _unitsweight=bllObj.UnitsWeight; } return _unitsweight; }
            set { _unitsweight = value; initunitsweight=true; }
        }
        private bool initunitsweight;

        private string _hasnote;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Note", Hint="Note exists for the Vital", Required=false, Scale=0 )]
        public virtual string HasNote
        {
            // HasNote is a string copied from the source, not computed from Note. Setting Note on
            // the model does not change what HasNote returns.
            get { if(bllObj!=null && !inithasnote) { inithasnote=true; _hasnote=bllObj.HasNote; } return _hasnote; }
            set { _hasnote = value; inithasnote=true; }
        }
        private bool inithasnote;

        private int? _vitalid;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Vital ID", Hint="The unique number of the Patient Vital Sign.", Required=false, Scale=0 )]
        public virtual int? VitalId
        {
            // VitalId is also what UniqueNumber returns. Reading UniqueNumber first triggers this
            // same lazy copy, and assigning VitalId changes the value UniqueNumber reports.
            get { if(bllObj!=null && !initvitalid) { initvitalid=true; _vitalid=bllObj.VitalId; } return _vitalid; }
            set { _vitalid = value; initvitalid=true; }
        }
        private bool initvitalid;

        private int? _patientid;
        /// <summary>
        /// Required=true appears only here and on TimeVitalAcquired. The property is still int? and
        /// the setter accepts null, so any enforcement of Required has to happen where the
        /// attribute is read.
        /// </summary>
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Patient", Hint="The Patient associated with the Vital The Patient associated with the Vital Sign.", Required=true, Scale=0 )]
        public virtual int? PatientId
        {
            // Because it is copied once, the PatientId returned here reflects the source at first
            // access. Assigning PatientId on the model does not alter the source object.
            get { if(bllObj!=null && !initpatientid) { initpatientid=true; _patientid=bllObj.PatientId; } return _patientid; }
            set { _patientid = value; initpatientid=true; }
        }
        private bool initpatientid;

        private int? _encounterid;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Encounter ID", Hint="The Encounter that the Vitals are associated with.", Required=false, Scale=0 )]
        public virtual int? EncounterId
        {
            // EncounterId is optional in its attribute and may stay null; nothing here checks that
            // it or PatientId refers to an existing record.
            get { if(bllObj!=null && !initencounterid) { initencounterid=true; _encounterid=bllObj.EncounterId; } return _encounterid; }
            set { _encounterid = value; initencounterid=true; }
        }
        private bool initencounterid;

        private DateTime? _timevitalacquired;
        /// <summary>
        /// TimeVitalAcquired is the only property in this class marked LogicalFieldType.Date. The
        /// other DateTime? properties, such as Lmp and Date1, use None even though they also hold
        /// dates.
        /// </summary>
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Date Taken", Hint="The Date that the Patient Vital Signs were taken.", Required=true, Scale=0 )]
        public virtual DateTime? TimeVitalAcquired
        {
            // The DateTime is copied with whatever Kind and time part the source holds; no
            // conversion or truncation to a date happens here despite the Date field type.
            get { if(bllObj!=null && !inittimevitalacquired) { inittimevitalacquired=true; _timevitalacquired=bllObj.TimeVitalAcquired; } return _timevitalacquired; }
            set { _timevitalacquired = value; inittimevitalacquired=true; }
        }
        private bool inittimevitalacquired;

        private decimal? _bmi;
        [PropertyDescription(MaxLength=5, LogicalFieldType=LogicalFieldType.None, Label="BMI", Hint="The Patient's BMI at the time the Vitals were taken.", Required=false, Scale=2 )]
        public virtual decimal? Bmi
        {
            // Bmi is copied from the source rather than calculated from Height and Weight. Editing
            // those on the model leaves Bmi at its first read or assigned value.
            get { if(bllObj!=null && !initbmi) { initbmi=true; _bmi=bllObj.Bmi; } return _bmi; }
            set { _bmi = value; initbmi=true; }
        }
        private bool initbmi;

        private int? _systolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Systolic", Hint="The Patient's Systolic reading at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual int? Systolic
        {
            // Systolic and Diastolic are separate int? values, with no check here that one is
            // higher than the other or that both are present together.
            get { if(bllObj!=null && !initsystolic) { initsystolic=true; _systolic=bllObj.Systolic; } return _systolic; }
            set { _systolic = value; initsystolic=true; }
        }
        private bool initsystolic;

        private int? _diastolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Diastolic", Hint="The Patient's Diastolic reading at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual int? Diastolic
        {
            get { if(bllObj!=null && !initdiastolic) { initdiastolic=true; _diastolic=bllObj.Diastolic; } return _diastolic; }
            set { _diastolic = value; initdiastolic=true; }
        }
        private bool initdiastolic;

        private BPPostural? _postural;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Postural", Hint="The Patient's Postural Position at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual BPPostural? Postural
        {
            // Postural and Location relate to the Systolic and Diastolic reading only through
            // their hints; each is loaded and set on its own.
            get { if(bllObj!=null && !initpostural) { initpostural=true; _postural=bllObj.Postural; } return _postural; }
            set { _postural = value; initpostural=true; }
        }
        private bool initpostural;

        private BPLocation? _location;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Location", Hint="The location of the  Blood Pressure cuff at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual BPLocation? Location
        {
            get { if(bllObj!=null && !initlocation) { initlocation=true; _location=bllObj.Location; } return _location; }
            set { _location = value; initlocation=true; }
        }
        private bool initlocation;

        private decimal? _temperature;
        [PropertyDescription(MaxLength=5, LogicalFieldType=LogicalFieldType.None, Label="Temperature", Hint="The Patient's Temperature at the time the Vitals were taken.", Required=false, Scale=2 )]
        public virtual decimal? Temperature
        {
            // Temperature, TempScale and TemperatureWithScale are three separately cached values.
            // A model that sets Temperature to 38 and changes TempScale still returns the source's
            // TemperatureWithScale string.
            get { if(bllObj!=null && !inittemperature) { inittemperature=true; _temperature=bllObj.Temperature; } return _temperature; }
            set { _temperature = value; inittemperature=true; }
        }
        private bool inittemperature;

        private int? _respiration;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Respiration", Hint="The Patient's Respiration rate at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual int? Respiration
        {
            // Respiration is int?, so a fractional rate cannot be held; the source value is copied
            // as it is.
            get { if(bllObj!=null && !initrespiration) { initrespiration=true; _respiration=bllObj.Respiration; } return _respiration; }
            set { _respiration = value; initrespiration=true; }
        }
        private bool initrespiration;

        private decimal? _oximetry;
        [PropertyDescription(MaxLength=5, LogicalFieldType=LogicalFieldType.None, Label="Oximetry", Hint="The Patient's Pulse Oximetry rate at the time the Vitals were taken.", Required=false, Scale=2 )]
        public virtual decimal? Oximetry
        {
            // Unlike Respiration and Pulse, which are int?, Oximetry and PeakFlow are decimal? and
            // can hold fractional values such as 97.5.
            get { if(bllObj!=null && !initoximetry) { initoximetry=true; _oximetry=bllObj.Oximetry; } return _oximetry; }
            set { _oximetry = value; initoximetry=true; }
        }
        private bool initoximetry;

        private decimal? _peakflow;
        [PropertyDescription(MaxLength=5, LogicalFieldType=LogicalFieldType.None, Label="Peak Flow", Hint="The Patient's Peak Flow percentage at the time the Vitals were taken.", Required=false, Scale=2 )]
        public virtual decimal? PeakFlow
        {
            get { if(bllObj!=null && !initpeakflow) { initpeakflow=true; _peakflow=bllObj.PeakFlow; } return _peakflow; }
            set { _peakflow = value; initpeakflow=true; }
        }
        private bool initpeakflow;

        private DateTime? _lmp;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="LMP", Hint="The date of the Patient's Last Menstrual Period at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual DateTime? Lmp
        {
            // Lmp may be null for any patient, and nothing here relates it to TimeVitalAcquired or
            // checks their order.
            get { if(bllObj!=null && !initlmp) { initlmp=true; _lmp=bllObj.Lmp; } return _lmp; }
            set { _lmp = value; initlmp=true; }
        }
        private bool initlmp;

        private LevelOfPain? _painlevel;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Pain Level", Hint="The Patient's Pain Level at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual LevelOfPain? PainLevel
        {
            // LevelOfPain is copied as a nullable enum; the model does not translate it to a
            // number or text.
            get { if(bllObj!=null && !initpainlevel) { initpainlevel=true; _painlevel=bllObj.PainLevel; } return _painlevel; }
            set { _painlevel = value; initpainlevel=true; }
        }
        private bool initpainlevel;

        private VisualAcuity? _visualleftcorrected;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Left Eye Corrected", Hint="The Patient's Left Eye Corrected Acuity at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual VisualAcuity? VisualLeftCorrected
        {
            // The six visual acuity properties share the VisualAcuity type, but each has its own
            // field and flag. Setting one eye's value never fills or clears the matching
            // corrected, uncorrected or both-eyes value.
            get { if(bllObj!=null && !initvisualleftcorrected) { initvisualleftcorrected=true; _visualleftcorrected=bllObj.VisualLeftCorrected; } return _visualleftcorrected; }
            set { _visualleftcorrected = value; initvisualleftcorrected=true; }
        }
        private bool initvisualleftcorrected;

        private VisualAcuity? _visualrightcorrected;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Right Eye Corrected", Hint="The Patient's Right Eye Corrected Acuity at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual VisualAcuity? VisualRightCorrected
        {
            get { if(bllObj!=null && !initvisualrightcorrected) { initvisualrightcorrected=true; _visualrightcorrected=bllObj.VisualRightCorrected; } return _visualrightcorrected; }
            set { _visualrightcorrected = value; initvisualrightcorrected=true; }
        }
        private bool initvisualrightcorrected;

        private VisualAcuity? _visualleftuncorrected;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Left Eye Uncorrected", Hint="The Patient's Left Eye Uncorrected Acuity at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual VisualAcuity? VisualLeftUncorrected
        {
            get { if(bllObj!=null && !initvisualleftuncorrected) { initvisualleftuncorrected=true; _visualleftuncorrected=bllObj.VisualLeftUncorrected; } return _visualleftuncorrected; }
            set { _visualleftuncorrected = value; initvisualleftuncorrected=true; }
        }
        private bool initvisualleftuncorrected;

        private VisualAcuity? _visualrightuncorrected;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Right Eye Uncorrected", Hint="The Patient's Right Eye Uncorrected Acuity at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual VisualAcuity? VisualRightUncorrected
        {
            get { if(bllObj!=null && !initvisualrightuncorrected) { initvisualrightuncorrected=true; _visualrightuncorrected=bllObj.VisualRightUncorrected; } return _visualrightuncorrected; }
            set { _visualrightuncorrected = value; initvisualrightuncorrected=true; }
        }
        private bool initvisualrightuncorrected;

        private VisualAcuity? _visualbothcorrected;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Both Eyes Corrected", Hint="The Patient's Corrected Acuity for both eyes at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual VisualAcuity? VisualBothCorrected
        {
            get { if(bllObj!=null && !initvisualbothcorrected) { initvisualbothcorrected=true; _visualbothcorrected=bllObj.VisualBothCorrected; } return _visualbothcorrected; }
            set { _visualbothcorrected = value; initvisualbothcorrected=true; }
        }
        private bool initvisualbothcorrected;

        private VisualAcuity? _visualbothuncorrected;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Both Eyes Uncorrected", Hint="The Patient's Uncorrected Acuity for both eyes at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual VisualAcuity? VisualBothUncorrected
        {
            get { if(bllObj!=null && !initvisualbothuncorrected) { initvisualbothuncorrected=true; _visualbothuncorrected=bllObj.VisualBothUncorrected; } return _visualbothuncorrected; }
            set { _visualbothuncorrected = value; initvisualbothuncorrected=true; }
        }
        private bool initvisualbothuncorrected;

        private CuffSize? _cuffmeasure;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Size of Cuff", Hint="The size of the Cuff used when the Vitals were taken.", Required=false, Scale=0 )]
        public virtual CuffSize? CuffMeasure
        {
            // The property is named CuffMeasure while its type is CuffSize. It reads
            // bllObj.CuffMeasure, so renaming it on either side must keep the names matching.
            get { if(bllObj!=null && !initcuffmeasure) { initcuffmeasure=true; _cuffmeasure=bllObj.CuffMeasure; } return _cuffmeasure; }
            set { _cuffmeasure = value; initcuffmeasure=true; }
        }
        private bool initcuffmeasure;

        private TemperatureScale? _tempscale;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="-", Hint="The Temperature Scale related to the Temperature entered.", Required=false, Scale=0 )]
        public virtual TemperatureScale? TempScale
        {
            // Because TempScale is nullable, a Temperature with no scale can be held here; the
            // getter returns whatever the source had, null included.
            get { if(bllObj!=null && !inittempscale) { inittempscale=true; _tempscale=bllObj.TempScale; } return _tempscale; }
            set { _tempscale = value; inittempscale=true; }
        }
        private bool inittempscale;

        private TemperatureSite? _tempsite;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Temp Site", Hint="The Temperature measurement type used.", Required=false, Scale=0 )]
        public virtual TemperatureSite? TempSite
        {
            // TempSite is independent of TempScale; either can be null while the other is set.
            get { if(bllObj!=null && !inittempsite) { inittempsite=true; _tempsite=bllObj.TempSite; } return _tempsite; }
            set { _tempsite = value; inittempsite=true; }
        }
        private bool inittempsite;

        private int? _orthsupinesystolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Supine Systolic", Hint="The Patient's Orthostatic Supine Systolic reading.", Required=false, Scale=0 )]
        public virtual int? OrthSupineSystolic
        {
            // The nine orthostatic properties give systolic, diastolic and pulse for supine,
            // sitting and standing. Each loads on its own, so a partial set, such as standing
            // values only, is kept exactly as read.
            get { if(bllObj!=null && !initorthsupinesystolic) { initorthsupinesystolic=true; _orthsupinesystolic=bllObj.OrthSupineSystolic; } return _orthsupinesystolic; }
            set { _orthsupinesystolic = value; initorthsupinesystolic=true; }
        }
        private bool initorthsupinesystolic;

        private int? _orthsupinediastolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Supine Diastolic", Hint="The Patient's Orthostatic Supine Diastolic reading.", Required=false, Scale=0 )]
        public virtual int? OrthSupineDiastolic
        {
            get { if(bllObj!=null && !initorthsupinediastolic) { initorthsupinediastolic=true; _orthsupinediastolic=bllObj.OrthSupineDiastolic; } return _orthsupinediastolic; }
            set { _orthsupinediastolic = value; initorthsupinediastolic=true; }
        }
        private bool initorthsupinediastolic;

        private int? _orthsupinepulse;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Supine Pulse", Hint="The Patient's Orthostatic Supine Pulse.", Required=false, Scale=0 )]
        public virtual int? OrthSupinePulse
        {
            get { if(bllObj!=null && !initorthsupinepulse) { initorthsupinepulse=true; _orthsupinepulse=bllObj.OrthSupinePulse; } return _orthsupinepulse; }
            set { _orthsupinepulse = value; initorthsupinepulse=true; }
        }
        private bool initorthsupinepulse;

        private int? _orthsittingsystolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Sitting Systolic", Hint="The Patient's Orthostatic Sitting Systolic reading.", Required=false, Scale=0 )]
        public virtual int? OrthSittingSystolic
        {
            get { if(bllObj!=null && !initorthsittingsystolic) { initorthsittingsystolic=true; _orthsittingsystolic=bllObj.OrthSittingSystolic; } return _orthsittingsystolic; }
            set { _orthsittingsystolic = value; initorthsittingsystolic=true; }
        }
        private bool initorthsittingsystolic;

        private int? _orthsittingdiastolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Sitting Diastolic", Hint="The Patient's Orthostatic Sitting Diastolic reading.", Required=false, Scale=0 )]
        public virtual int? OrthSittingDiastolic
        {
            get { if(bllObj!=null && !initorthsittingdiastolic) { initorthsittingdiastolic=true; _orthsittingdiastolic=bllObj.OrthSittingDiastolic; } return _orthsittingdiastolic; }
            set { _orthsittingdiastolic = value; initorthsittingdiastolic=true; }
        }
        private bool initorthsittingdiastolic;

        private int? _orthsittingpulse;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Sitting Pulse", Hint="The Patient's Orthostatic Sitting Pulse.", Required=false, Scale=0 )]
        public virtual int? OrthSittingPulse
        {
            get { if(bllObj!=null && !initorthsittingpulse) { initorthsittingpulse=true; _orthsittingpulse=bllObj.OrthSittingPulse; } return _orthsittingpulse; }
            set { _orthsittingpulse = value; initorthsittingpulse=true; }
        }
        private bool initorthsittingpulse;

        private int? _orthstandingsystolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Standing Systolic", Hint="The Patient's Orthostatic Standing Systolic reading.", Required=false, Scale=0 )]
        public virtual int? OrthStandingSystolic
        {
            get { if(bllObj!=null && !initorthstandingsystolic) { initorthstandingsystolic=true; _orthstandingsystolic=bllObj.OrthStandingSystolic; } return _orthstandingsystolic; }
            set { _orthstandingsystolic = value; initorthstandingsystolic=true; }
        }
        private bool initorthstandingsystolic;

        private int? _orthstandingdiastolic;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Standing Diastolic", Hint="The Patient's Orthostatic Standing Diastolic reading.", Required=false, Scale=0 )]
        public virtual int? OrthStandingDiastolic
        {
            get { if(bllObj!=null && !initorthstandingdiastolic) { initorthstandingdiastolic=true; _orthstandingdiastolic=bllObj.OrthStandingDiastolic; } return _orthstandingdiastolic; }
            set { _orthstandingdiastolic = value; initorthstandingdiastolic=true; }
        }
        private bool initorthstandingdiastolic;

        private int? _orthstandingpulse;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Orthostatic Standing Pulse", Hint="The Patient's Orthostatic Standing Pulse.", Required=false, Scale=0 )]
        public virtual int? OrthStandingPulse
        {
            get { if(bllObj!=null && !initorthstandingpulse) { initorthstandingpulse=true; _orthstandingpulse=bllObj.OrthStandingPulse; } return _orthstandingpulse; }
            set { _orthstandingpulse = value; initorthstandingpulse=true; }
        }
        private bool initorthstandingpulse;

        private int? _pulse;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Pulse", Hint="The Patient's Pulse at the time the Vitals were taken.", Required=false, Scale=0 )]
        public virtual int? Pulse
        {
            // Pulse is separate from the three orthostatic pulse values; none of them is derived
            // from the others.
            get { if(bllObj!=null && !initpulse) { initpulse=true; _pulse=bllObj.Pulse; } return _pulse; }
            set { _pulse = value; initpulse=true; }
        }
        private bool initpulse;

        private string _note;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Note", Hint="A general note regarding the Patient Vitals entry.", Required=false, Scale=0 )]
        public virtual string Note
        {
            // The setter stores a Note of any length, and an empty string stays distinct from
            // null, so a caller testing for a missing note must check both.
            get { if(bllObj!=null && !initnote) { initnote=true; _note=bllObj.Note; } return _note; }
            set { _note = value; initnote=true; }
        }
        private bool initnote;

        private bool? _checkbox1;
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Check Box 1", Hint="User defined check box 1.", Required=false, Scale=0 )]
        public virtual bool? CheckBox1
        {
            // CheckBox1 to CheckBox3 are bool?, so each has three states; a null from the source
            // is cached and returned as null, not as false.
            get { if(bllObj!=null && !initcheckbox1) { initcheckbox1=true; _checkbox1=bllObj.CheckBox1; } return _checkbox1; }
            set { _checkbox1 = value; initcheckbox1=true; }
        }
        private bool initcheckbox1;

        private bool? _checkbox2;
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Check Box 2", Hint="User defined check box 2.", Required=false, Scale=0 )]
        public virtual bool? CheckBox2
        {
            get { if(bllObj!=null && !initcheckbox2) { initcheckbox2=true; _checkbox2=bllObj.CheckBox2; } return _checkbox2; }
            set { _checkbox2 = value; initcheckbox2=true; }
        }
        private bool initcheckbox2;

        private bool? _checkbox3;
        [PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.None, Label="Check Box 3", Hint="User defined check box 3.", Required=false, Scale=0 )]
        public virtual bool? CheckBox3
        {
            get { if(bllObj!=null && !initcheckbox3) { initcheckbox3=true; _checkbox3=bllObj.CheckBox3; } return _checkbox3; }
            set { _checkbox3 = value; initcheckbox3=true; }
        }
        private bool initcheckbox3;

        private string _text1;
        [PropertyDescription(MaxLength=50, LogicalFieldType=LogicalFieldType.None, Label="Text 1", Hint="User defined text field 1.", Required=false, Scale=0 )]
        public virtual string Text1
        {
            // The user-defined text fields carry MaxLength 50, but the setter stores a longer
            // string unchanged; any length check depends on code that reads the attribute.
            get { if(bllObj!=null && !inittext1) { inittext1=true; _text1=bllObj.Text1; } return _text1; }
            set { _text1 = value; inittext1=true; }
        }
        private bool inittext1;

        private string _text2;
        [PropertyDescription(MaxLength=50, LogicalFieldType=LogicalFieldType.None, Label="Text 2", Hint="User defined text field 2.", Required=false, Scale=0 )]
        public virtual string Text2
        {
            get { if(bllObj!=null && !inittext2) { inittext2=true; _text2=bllObj.Text2; } return _text2; }
            set { _text2 = value; inittext2=true; }
        }
        private bool inittext2;

        private string _text3;
        [PropertyDescription(MaxLength=50, LogicalFieldType=LogicalFieldType.None, Label="Text 3", Hint="User defined text field 3.", Required=false, Scale=0 )]
        public virtual string Text3
        {
            get { if(bllObj!=null && !inittext3) { inittext3=true; _text3=bllObj.Text3; } return _text3; }
            set { _text3 = value; inittext3=true; }
        }
        private bool inittext3;

        private decimal? _decimal1;
        /// <summary>
        /// The user-defined decimals carry MaxLength 10 with Scale 2, twice the length given to the
        /// measured vitals. As with those, nothing here rounds or limits the value.
        /// </summary>
        [PropertyDescription(MaxLength=10, LogicalFieldType=LogicalFieldType.None, Label="Decimal 1", Hint="User defined decimal field 1.", Required=false, Scale=2 )]
        public virtual decimal? Decimal1
        {
            get { if(bllObj!=null && !initdecimal1) { initdecimal1=true; _decimal1=bllObj.Decimal1; } return _decimal1; }
            set { _decimal1 = value; initdecimal1=true; }
        }
        private bool initdecimal1;

        private decimal? _decimal2;
        [PropertyDescription(MaxLength=10, LogicalFieldType=LogicalFieldType.None, Label="Decimal 2", Hint="User defined decimal field 2.", Required=false, Scale=2 )]
        public virtual decimal? Decimal2
        {
            get { if(bllObj!=null && !initdecimal2) { initdecimal2=true; _decimal2=bllObj.Decimal2; } return _decimal2; }
            set { _decimal2 = value; initdecimal2=true; }
        }
        private bool initdecimal2;

        private decimal? _decimal3;
        [PropertyDescription(MaxLength=10, LogicalFieldType=LogicalFieldType.None, Label="Decimal 3", Hint="User defined decimal field 3.", Required=false, Scale=2 )]
        public virtual decimal? Decimal3
        {
            get { if(bllObj!=null && !initdecimal3) { initdecimal3=true; _decimal3=bllObj.Decimal3; } return _decimal3; }
            set { _decimal3 = value; initdecimal3=true; }
        }
        private bool initdecimal3;

        private int? _integer1;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Integer 1", Hint="User defined integer field 1.", Required=false, Scale=0 )]
        public virtual int? Integer1
        {
            // A null source value for a user-defined integer is cached like any other, and a later
            // change on the source is not seen.
            get { if(bllObj!=null && !initinteger1) { initinteger1=true; _integer1=bllObj.Integer1; } return _integer1; }
            set { _integer1 = value; initinteger1=true; }
        }
        private bool initinteger1;

        private int? _integer2;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Integer 2", Hint="User defined integer field 2.", Required=false, Scale=0 )]
        public virtual int? Integer2
        {
            get { if(bllObj!=null && !initinteger2) { initinteger2=true; _integer2=bllObj.Integer2; } return _integer2; }
            set { _integer2 = value; initinteger2=true; }
        }
        private bool initinteger2;

        private int? _integer3;
        [PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.None, Label="Integer 3", Hint="User defined integer field 3.", Required=false, Scale=0 )]
        public virtual int? Integer3
        {
            get { if(bllObj!=null && !initinteger3) { initinteger3=true; _integer3=bllObj.Integer3; } return _integer3; }
            set { _integer3 = value; initinteger3=true; }
        }
        private bool initinteger3;

        private DateTime? _date1;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Date 1", Hint="User defined date field 1.", Required=false, Scale=0 )]
        public virtual DateTime? Date1
        {
            // Date1 to Date3 are marked LogicalFieldType.None, unlike TimeVitalAcquired, even
            // though all are DateTime?.
            get { if(bllObj!=null && !initdate1) { initdate1=true; _date1=bllObj.Date1; } return _date1; }
            set { _date1 = value; initdate1=true; }
        }
        private bool initdate1;

        private DateTime? _date2;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Date 2", Hint="User defined date field 2.", Required=false, Scale=0 )]
        public virtual DateTime? Date2
        {
            get { if(bllObj!=null && !initdate2) { initdate2=true; _date2=bllObj.Date2; } return _date2; }
            set { _date2 = value; initdate2=true; }
        }
        private bool initdate2;

        private DateTime? _date3;
        [PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.None, Label="Date 3", Hint="User defined date field 3.", Required=false, Scale=0 )]
        public virtual DateTime? Date3
        {
            get { if(bllObj!=null && !initdate3) { initdate3=true; _date3=bllObj.Date3; } return _date3; }
            set { _date3 = value; initdate3=true; }
        }
        private bool initdate3;

        private string _createuser;
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.None, Label="Create User", Hint="", Required=false, Scale=0 )]
        public virtual string CreateUser
        {
            // The audit fields are copied like any other property and have public setters, so the
            // model can hold a CreateUser or CreateDate that differs from the source. Nothing in
            // this class fills them in on create, update or delete.
            get { if(bllObj!=null && !initcreateuser) { initcreateuser=true; _createuser=bllObj.CreateUser; } return _createuser; }
            set { _createuser = value; initcreateuser=true; }
        }
        private bool initcreateuser;

        private DateTime? _createdate;
        /// <summary>
        /// CreateDate, UpdateDate and DeleteDate carry MaxLength 0, where the other dates use -1;
        /// the value only affects code that reads the attribute.
        /// </summary>
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Hint="", Required=false, Scale=0 )]
        public virtual DateTime? CreateDate
        {
            get { if(bllObj!=null && !initcreatedate) { initcreatedate=true; _createdate=bllObj.CreateDate; } return _createdate; }
            set { _createdate = value; initcreatedate=true; }
        }
        private bool initcreatedate;

        private string _updateuser;
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.None, Label="Update User", Hint="", Required=false, Scale=0 )]
        public virtual string UpdateUser
        {
            get { if(bllObj!=null && !initupdateuser) { initupdateuser=true; _updateuser=bllObj.UpdateUser; } return _updateuser; }
            set { _updateuser = value; initupdateuser=true; }
        }
        private bool initupdateuser;

        private DateTime? _updatedate;
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Hint="", Required=false, Scale=0 )]
        public virtual DateTime? UpdateDate
        {
            get { if(bllObj!=null && !initupdatedate) { initupdatedate=true; _updatedate=bllObj.UpdateDate; } return _updatedate; }
            set { _updatedate = value; initupdatedate=true; }
        }
        private bool initupdatedate;

        private string _deleteuser;
        [PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Hint="", Required=false, Scale=0 )]
        public virtual string DeleteUser
        {
            // DeleteUser and DeleteDate are plain copied values; this class does not filter or
            // otherwise treat a model differently when DeleteDate is set.
            get { if(bllObj!=null && !initdeleteuser) { initdeleteuser=true; _deleteuser=bllObj.DeleteUser; } return _deleteuser; }
            set { _deleteuser = value; initdeleteuser=true; }
        }
        private bool initdeleteuser;

        private DateTime? _deletedate;
        [PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Hint="", Required=false, Scale=0 )]
        public virtual DateTime? DeleteDate
        {
            get { if(bllObj!=null && !initdeletedate) { initdeletedate=true; _deletedate=bllObj.DeleteDate; } return _deletedate; }
            set { _deletedate = value; initdeletedate=true; }
        }
        private bool initdeletedate;

        /// <summary>
        /// Declared here and assigned only in the VitalBLL constructor; with the parameterless one
        /// it stays null, so every bllObj!=null test above fails. Being readonly, it cannot be
        /// swapped later to reload values, so the per-property flags never need resetting.
        /// </summary>
        protected readonly VitalBLL bllObj;

        /// <summary>
        /// UniqueNumber goes through the VitalId getter rather than _vitalid, so it follows the
        /// lazy load and any overriding subclass getter. With no source and no VitalId assigned, it
        /// returns null.
        /// </summary>
        public override int? UniqueNumber { get { return VitalId; } }
        #endregion
    }
}
