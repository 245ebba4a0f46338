/*
 * Wraps a VitalRangeBLL business object and exposes its vital-sign range bounds and audit stamps
 * as nullable properties. Each property has a backing field and a flag. On the first read, the
 * value is copied from the wrapped object and cached; later reads return the cache. Any set stores
 * the new value and raises the flag, so the wrapped object is not consulted again for that
 * property on this instance. The setters do not write back to bllObj. UniqueNumber is answered
 * from VitalRangeId.
 */
namespace EvmeTra.WebAPI.Common.Models
{
  using System;
  using Newtonsoft.Json;
  using SelveMex.Common.Shared;
  using SelveMex.Common.Shared.Enums;
  using SelveMex.Common.BLL.ORMapping;
  using SelveMex.Common.BLL;
  using SelveMex.Common.BLL.Patient;
  
  /// <summary>
  /// Each property below is virtual, so a derived model can override the lazy copy-on-read behavior
  /// for a single field while the rest keep it.
  /// </summary>
  public class VitalRangeModelBase
      : EntityModelBase<VitalRangeBLL>
	{
		/// <summary>
		/// Readonly, so it is assigned only in a constructor. It is null when the parameterless
		/// constructor is used, which is why every getter checks it before reading from it.
		/// </summary>
		protected readonly VitalRangeBLL bllObj;
		
    /// <summary>
    /// Leaves bllObj null. Every getter then skips the copy and returns its backing field, which
    /// stays null until a value is assigned.
    /// </summary>
    protected VitalRangeModelBase()
		{
			
		}

		/// <summary>
		/// Passes the object to the base constructor and also keeps it here for the getters. A null
		/// argument gives the same behavior as the parameterless constructor.
		/// </summary>
		protected VitalRangeModelBase(VitalRangeBLL bllObj)
		  : base(bllObj)
		{
		  this.bllObj = bllObj;
		}

		/// <summary>
		/// The backing field caches the value, and the flag records whether it has been filled. A
		/// null field alone cannot mark this, because null is also a legitimate cached value.
		/// </summary>
		private int? _vitalrangeid;
		private bool initvitalrangeid = false;
    /// <summary>
    /// Metadata only in this code: the getter and setter do not check MaxLength, Required or Scale.
    /// </summary>
    [PropertyDescription(MaxLength = 9, Label = "Vital Range ID", Hint = "The Vital Range unique number.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? VitalRangeId
    {
      get
      {
        // The copy happens at most once per instance. It is skipped with no wrapped object, and
        // after the first read or any set.
        if (bllObj != null && !initvitalrangeid)
        {
          // The flag is raised before the wrapped value is read. If that read throws, the flag
          // stays true and the field stays null, so later reads return null instead of retrying.
          initvitalrangeid = true;
          _vitalrangeid = this.bllObj.VitalRangeId;
        }
        // Example: bllObj.VitalRangeId is 12. The first read copies 12 and returns it. If the
        // wrapped object later changes to 13, this getter still returns 12.
        return _vitalrangeid;
      }
      set
      {
        // Assigning null also counts as initialized. The getter then returns null rather than
        // falling back to the wrapped object's value.
        _vitalrangeid = value;
        initvitalrangeid = true;
      }
    }
	

        private int? _weightminus;
		private bool initweightminus = false;
    [PropertyDescription(MaxLength = 9, Label = "Weight Min Us", Hint = "The minimum Weight in US pounds.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? WeightMinUs
    {
      get
      {
        // Same pattern as VitalRangeId. Example: the wrapped value is 100 and the caller sets 110,
        // so reads return 110 while bllObj still holds 100 as far as this class is concerned.
        if (bllObj != null && !initweightminus)
        {
          initweightminus = true;
          _weightminus = this.bllObj.WeightMinUs;
        }
        return _weightminus;
      }
      set
      {
        _weightminus = value;
        initweightminus = true;
      }
    }
	

        private int? _weightminmetric;
		private bool initweightminmetric = false;
    /// <summary>
    /// The US and metric weights are separate cached fields. Setting one does not convert or change
    /// the other, so callers that edit one unit must update the other themselves.
    /// </summary>
    [PropertyDescription(MaxLength = 9, Label = "Weight Min Metric", Hint = "The minimum metric Weight in kilograms.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? WeightMinMetric
    {
      get
      {
        if (bllObj != null && !initweightminmetric)
        {
          initweightminmetric = true;
          _weightminmetric = this.bllObj.WeightMinMetric;
        }
        return _weightminmetric;
      }
      set
      {
        _weightminmetric = value;
        initweightminmetric = true;
      }
    }
	

        private int? _weightmaxus;
		private bool initweightmaxus = false;
    [PropertyDescription(MaxLength = 9, Label = "Weight Max US", Hint = "The maximum Weight in US pounds.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? WeightMaxUs
    {
      get
      {
        if (bllObj != null && !initweightmaxus)
        {
          initweightmaxus = true;
          // The max value is read independently of WeightMinUs. Nothing in this class relates the
          // two bounds to each other.
          _weightmaxus = this.bllObj.WeightMaxUs;
        }
        return _weightmaxus;
      }
      set
      {
        _weightmaxus = value;
        initweightmaxus = true;
      }
    }
	

        private int? _weightmaxmetric;
		private bool initweightmaxmetric = false;
    [PropertyDescription(MaxLength = 9, Label = "Weight Max Metric", Hint = "The maximum metric Weight in kilograms.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? WeightMaxMetric
    {
      get
      {
        if (bllObj != null && !initweightmaxmetric)
        {
          initweightmaxmetric = true;
          _weightmaxmetric = this.bllObj.WeightMaxMetric;
        }
        return _weightmaxmetric;
      }
      set
      {
        _weightmaxmetric = value;
        initweightmaxmetric = true;
      }
    }
	
		
        private decimal? _tempminus;
		private bool inittempminus = false;
    /// <summary>
    /// Temperatures are decimal? with Scale 2 in the metadata, so a value like 98.60 fits. The
    /// getter keeps whatever precision the wrapped object or the setter supplies.
    /// </summary>
    [PropertyDescription(MaxLength = 5, Label = "Temperature Min US", Hint = "The minimum Temperature using the Fahrenheit scale.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? TempMinUs
    {
      get
      {
        if (bllObj != null && !inittempminus)
        {
          inittempminus = true;
          _tempminus = this.bllObj.TempMinUs;
        }
        return _tempminus;
      }
      set
      {
        _tempminus = value;
        inittempminus = true;
      }
    }
	

        private decimal? _tempminmetric;
		private bool inittempminmetric = false;
    /// <summary>
    /// Paired with TempMinUs only by meaning. Neither setter updates the other.
    /// </summary>
    [PropertyDescription(MaxLength = 5, Label = "Temperature Min Metric", Hint = "The minimum Temperature using the Celcius scale.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? TempMinMetric
    {
      get
      {
        if (bllObj != null && !inittempminmetric)
        {
          inittempminmetric = true;
          _tempminmetric = this.bllObj.TempMinMetric;
        }
        return _tempminmetric;
      }
      set
      {
        _tempminmetric = value;
        inittempminmetric = true;
      }
    }
	
		
        private decimal? _tempmaxus;
		private bool inittempmaxus = false;
    [PropertyDescription(MaxLength = 5, Label = "Temperature Max US", Hint = "The maximum Temperature using the Fahrenheit scale.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? TempMaxUs
    {
      get
      {
        if (bllObj != null && !inittempmaxus)
        {
          inittempmaxus = true;
          // Same one-time copy as the other getters: it runs only on the first read, and only when
          // bllObj is non-null.
          _tempmaxus = this.bllObj.TempMaxUs;
        }
        return _tempmaxus;
      }
      set
      {
        _tempmaxus = value;
        inittempmaxus = true;
      }
    }
	

        private decimal? _tempmaxmetric;
		private bool inittempmaxmetric = false;
    [PropertyDescription(MaxLength = 5, Label = "Temperature Max Metric", Hint = "The maximum Temperature using the Celcius scale.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? TempMaxMetric
    {
      get
      {
        if (bllObj != null && !inittempmaxmetric)
        {
          inittempmaxmetric = true;
          // After this runs, TempMaxMetric is fixed to the copied value unless the setter assigns
          // a new one.
          _tempmaxmetric = this.bllObj.TempMaxMetric;
        }
        return _tempmaxmetric;
      }
      set
      {
        _tempmaxmetric = value;
        inittempmaxmetric = true;
      }
    }
	

        private int? _pulsemin;
		private bool initpulsemin = false;
    /// <summary>
    /// Integer bounds like this one use SSINTEGER with Scale 0, and the decimal bounds use MONEY
    /// with Scale 2. The C# type of the property, int? or decimal?, follows that split.
    /// </summary>
    [PropertyDescription(MaxLength = 9, Label = "Pulse Min", Hint = "The minumum Pulse value.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? PulseMin
    {
      get
      {
        if (bllObj != null && !initpulsemin)
        {
          initpulsemin = true;
          _pulsemin = this.bllObj.PulseMin;
        }
        return _pulsemin;
      }
      set
      {
        _pulsemin = value;
        initpulsemin = true;
      }
    }
	

        private int? _pulsemax;
		private bool initpulsemax = false;
    /// <summary>
    /// PulseMin and PulseMax are cached independently, so reading one does not load the other from
    /// the wrapped object.
    /// </summary>
    [PropertyDescription(MaxLength = 9, Label = "Pulse Max", Hint = "The maximum Pulse value.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? PulseMax
    {
      get
      {
        if (bllObj != null && !initpulsemax)
        {
          initpulsemax = true;
          _pulsemax = this.bllObj.PulseMax;
        }
        return _pulsemax;
      }
      set
      {
        _pulsemax = value;
        initpulsemax = true;
      }
    }
	

        private int? _systolicmin;
		private bool initsystolicmin = false;
    /// <summary>
    /// The blood pressure bounds are four separate properties: systolic min and max, and diastolic
    /// min and max. Each one loads lazily on its own.
    /// </summary>
    [PropertyDescription(MaxLength = 9, Label = "Systolic Min", Hint = "The Blood Pressure Systolic minimum.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? SystolicMin
    {
      get
      {
        if (bllObj != null && !initsystolicmin)
        {
          initsystolicmin = true;
          _systolicmin = this.bllObj.SystolicMin;
        }
        return _systolicmin;
      }
      set
      {
        _systolicmin = value;
        initsystolicmin = true;
      }
    }
	

        private int? _systolicmax;
		private bool initsystolicmax = false;
    [PropertyDescription(MaxLength = 9, Label = "Systolic Max", Hint = "The Blood Pressure Systolic maximum.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? SystolicMax
    {
      get
      {
        if (bllObj != null && !initsystolicmax)
        {
          initsystolicmax = true;
          // Copied once from the wrapped object, like every other getter in this class.
          _systolicmax = this.bllObj.SystolicMax;
        }
        return _systolicmax;
      }
      set
      {
        _systolicmax = value;
        initsystolicmax = true;
      }
    }
	

        private int? _diastolicmin;
		private bool initdiastolicmin = false;
    [PropertyDescription(MaxLength = 9, Label = "Diastolic Min", Hint = "The Blood Pressure Diastolic minimum.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? DiastolicMin
    {
      get
      {
        if (bllObj != null && !initdiastolicmin)
        {
          initdiastolicmin = true;
          // The copy follows the same order as the other getters: raise the flag, then read the
          // wrapped value.
          _diastolicmin = this.bllObj.DiastolicMin;
        }
        return _diastolicmin;
      }
      set
      {
        _diastolicmin = value;
        initdiastolicmin = true;
      }
    }
	

        private int? _diastolicmax;
		private bool initdiastolicmax = false;
    [PropertyDescription(MaxLength = 9, Label = "Diastolic Max", Hint = "The Blood Pressure Diastolic maximum.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? DiastolicMax
    {
      get
      {
        if (bllObj != null && !initdiastolicmax)
        {
          initdiastolicmax = true;
          // Once this copy has run, a change made to bllObj.DiastolicMax through another reference
          // is not seen by this instance.
          _diastolicmax = this.bllObj.DiastolicMax;
        }
        return _diastolicmax;
      }
      set
      {
        _diastolicmax = value;
        initdiastolicmax = true;
      }
    }
	
		
        private decimal? _bmimin;
		private bool initbmimin = false;
    /// <summary>
    /// A decimal? bound with two-place scale metadata. Example: 18.50 as a minimum and 24.90 as a
    /// maximum are both representable.
    /// </summary>
    [PropertyDescription(MaxLength = 5, Label = "BMI Min", Hint = "The BMI minimum.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? BmiMin
    {
      get
      {
        if (bllObj != null && !initbmimin)
        {
          initbmimin = true;
          _bmimin = this.bllObj.BmiMin;
        }
        return _bmimin;
      }
      set
      {
        _bmimin = value;
        initbmimin = true;
      }
    }
	
		
        private decimal? _bmimax;
		private bool initbmimax = false;
    [PropertyDescription(MaxLength = 5, Label = "BMI Max", Hint = "The BMI maximum.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? BmiMax
    {
      get
      {
        if (bllObj != null && !initbmimax)
        {
          initbmimax = true;
          // Reads the wrapped object only when this instance has neither read nor set BmiMax
          // before.
          _bmimax = this.bllObj.BmiMax;
        }
        return _bmimax;
      }
      set
      {
        _bmimax = value;
        initbmimax = true;
      }
    }
	

        private int? _respirationmin;
		private bool initrespirationmin = false;
    /// <summary>
    /// An integer bound like pulse. A null result can mean the wrapped object holds null, or that
    /// there was no wrapped object.
    /// </summary>
    [PropertyDescription(MaxLength = 9, Label = "Respiration Min", Hint = "The Respiration minimum.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? RespirationMin
    {
      get
      {
        if (bllObj != null && !initrespirationmin)
        {
          initrespirationmin = true;
          _respirationmin = this.bllObj.RespirationMin;
        }
        return _respirationmin;
      }
      set
      {
        _respirationmin = value;
        initrespirationmin = true;
      }
    }
	

        private int? _respirationmax;
		private bool initrespirationmax = false;
    [PropertyDescription(MaxLength = 9, Label = "Respiration Max", Hint = "The Respiration maximum.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? RespirationMax
    {
      get
      {
        if (bllObj != null && !initrespirationmax)
        {
          initrespirationmax = true;
          // The copy is guarded by its own flag, initrespirationmax, which is separate from the
          // flag for RespirationMin.
          _respirationmax = this.bllObj.RespirationMax;
        }
        return _respirationmax;
      }
      set
      {
        _respirationmax = value;
        initrespirationmax = true;
      }
    }
	
		
        private decimal? _oximetrymin;
		private bool initoximetrymin = false;
    /// <summary>
    /// Stored as decimal? with scale 2 metadata, unlike the integer pulse and respiration bounds.
    /// </summary>
    [PropertyDescription(MaxLength = 5, Label = "Oximetry Min", Hint = "The Oximetry minimum.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? OximetryMin
    {
      get
      {
        if (bllObj != null && !initoximetrymin)
        {
          initoximetrymin = true;
          _oximetrymin = this.bllObj.OximetryMin;
        }
        return _oximetrymin;
      }
      set
      {
        _oximetrymin = value;
        initoximetrymin = true;
      }
    }
	
		
        private decimal? _oximetrymax;
		private bool initoximetrymax = false;
    [PropertyDescription(MaxLength = 5, Label = "Oximetry Max", Hint = "The Oximetry maximum.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? OximetryMax
    {
      get
      {
        if (bllObj != null && !initoximetrymax)
        {
          initoximetrymax = true;
          // Copies the wrapped maximum on first access. A later set replaces it only in this
          // model.
          _oximetrymax = this.bllObj.OximetryMax;
        }
        return _oximetrymax;
      }
      set
      {
        _oximetrymax = value;
        initoximetrymax = true;
      }
    }
	
		
        private decimal? _peakflowmin;
		private bool initpeakflowmin = false;
    /// <summary>
    /// Another decimal? pair with two-place metadata. Each bound of the pair loads and caches on
    /// its own.
    /// </summary>
    [PropertyDescription(MaxLength = 5, Label = "Peakflow Min", Hint = "The Peakflow minimum.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? PeakflowMin
    {
      get
      {
        if (bllObj != null && !initpeakflowmin)
        {
          initpeakflowmin = true;
          _peakflowmin = this.bllObj.PeakflowMin;
        }
        return _peakflowmin;
      }
      set
      {
        _peakflowmin = value;
        initpeakflowmin = true;
      }
    }
	
		
        private decimal? _peakflowmax;
		private bool initpeakflowmax = false;
    [PropertyDescription(MaxLength = 5, Label = "Peakflow Max", Hint = "The Peakflow maximum.", Required = false, LogicalFieldType = LogicalFieldType.MONEY, Scale = 2)]
    public virtual decimal? PeakflowMax
    {
      get
      {
        if (bllObj != null && !initpeakflowmax)
        {
          initpeakflowmax = true;
          // Same lazy copy. If the wrapped property throws, this property keeps returning null
          // afterwards, because its flag is already true.
          _peakflowmax = this.bllObj.PeakflowMax;
        }
        return _peakflowmax;
      }
      set
      {
        _peakflowmax = value;
        initpeakflowmax = true;
      }
    }
	

        private int? _lmpmax;
		private bool initlmpmax = false;
    /// <summary>
    /// A single upper bound with no matching minimum property. It is an int? count, and the hint
    /// text above explains its meaning.
    /// </summary>
    [PropertyDescription(MaxLength = 9, Label = "LMP Max", Hint = "If the LMP exceeds the Maximum number of days entered it will appear in the Abnormal Vitals color.", Required = false, LogicalFieldType = LogicalFieldType.SSINTEGER, Scale = 0)]
    public virtual int? LmpMax
    {
      get
      {
        if (bllObj != null && !initlmpmax)
        {
          initlmpmax = true;
          // Copied from the wrapped object on first read only.
          _lmpmax = this.bllObj.LmpMax;
        }
        return _lmpmax;
      }
      set
      {
        _lmpmax = value;
        initlmpmax = true;
      }
    }
	

        private string _createuser;
		private bool initcreateuser = false;
    /// <summary>
    /// The first of six audit properties: create, update and delete, each with a user and a date.
    /// They follow the same lazy pattern as the range bounds. The setter accepts any string,
    /// including one longer than the 60 in the metadata.
    /// </summary>
    [PropertyDescription(MaxLength = 60, Label = "Create User", Hint = "", Required = false, LogicalFieldType = LogicalFieldType.SSTEXT, Scale = 0)]
    public virtual string CreateUser
    {
      get
      {
        if (bllObj != null && !initcreateuser)
        {
          initcreateuser = true;
          // A null user name from the wrapped object is cached as null, and the flag stops any
          // later copy.
          _createuser = this.bllObj.CreateUser;
        }
        return _createuser;
      }
      set
      {
        _createuser = value;
        initcreateuser = true;
      }
    }
	

        private DateTime? _createdate;
		private bool initcreatedate = false;
    /// <summary>
    /// Timestamps carry MaxLength 0 in their metadata. The value is a DateTime? and is passed
    /// through unchanged.
    /// </summary>
    [PropertyDescription(MaxLength = 0, Label = "Create Date", Hint = "", Required = false, LogicalFieldType = LogicalFieldType.SSTIMESTAMP, Scale = 0)]
    public virtual DateTime? CreateDate
    {
      get
      {
        if (bllObj != null && !initcreatedate)
        {
          initcreatedate = true;
          // Reads the wrapped create date once. Setting CreateDate afterwards changes only this
          // model's copy.
          _createdate = this.bllObj.CreateDate;
        }
        return _createdate;
      }
      set
      {
        _createdate = value;
        initcreatedate = true;
      }
    }
	

        private string _updateuser;
		private bool initupdateuser = false;
    /// <summary>
    /// The update user is cached independently of UpdateDate. Setting one leaves the other as
    /// loaded or unloaded as it was.
    /// </summary>
    [PropertyDescription(MaxLength = 60, Label = "Update User", Hint = "", Required = false, LogicalFieldType = LogicalFieldType.SSTEXT, Scale = 0)]
    public virtual string UpdateUser
    {
      get
      {
        if (bllObj != null && !initupdateuser)
        {
          initupdateuser = true;
          _updateuser = this.bllObj.UpdateUser;
        }
        return _updateuser;
      }
      set
      {
        _updateuser = value;
        initupdateuser = true;
      }
    }
	

        private DateTime? _updatedate;
		private bool initupdatedate = false;
    [PropertyDescription(MaxLength = 0, Label = "Update Date", Hint = "", Required = false, LogicalFieldType = LogicalFieldType.SSTIMESTAMP, Scale = 0)]
    public virtual DateTime? UpdateDate
    {
      get
      {
        if (bllObj != null && !initupdatedate)
        {
          initupdatedate = true;
          // The same one-time copy as CreateDate.
          _updatedate = this.bllObj.UpdateDate;
        }
        return _updatedate;
      }
      set
      {
        _updatedate = value;
        initupdatedate = true;
      }
    }
	

        private string _deleteuser;
		private bool initdeleteuser = false;
    /// <summary>
    /// The delete stamps are loaded lazily like the others. This class does not act on them itself.
    /// </summary>
    [PropertyDescription(MaxLength = 60, Label = "Delete User", Hint = "", Required = false, LogicalFieldType = LogicalFieldType.SSTEXT, Scale = 0)]
    public virtual string DeleteUser
    {
      get
      {
        if (bllObj != null && !initdeleteuser)
        {
          initdeleteuser = true;
          _deleteuser = this.bllObj.DeleteUser;
        }
        return _deleteuser;
      }
      set
      {
        _deleteuser = value;
        initdeleteuser = true;
      }
    }
	

        private DateTime? _deletedate;
		private bool initdeletedate = false;
    [PropertyDescription(MaxLength = 0, Label = "Delete Date", Hint = "", Required = false, LogicalFieldType = LogicalFieldType.SSTIMESTAMP, Scale = 0)]
    public virtual DateTime? DeleteDate
    {
      get
      {
        if (bllObj != null && !initdeletedate)
        {
          initdeletedate = true;
          // Copied on first read. Null is returned when there is no wrapped object and nothing has
          // been set.
          _deletedate = this.bllObj.DeleteDate;
        }
        return _deletedate;
      }
      set
      {
        _deletedate = value;
        initdeletedate = true;
      }
    }
	

    /// <summary>Gets the UniqueNumber.</summary>
    /// <value>The UniqueNumber.</value>
    public override int? UniqueNumber
    {
      // Reading UniqueNumber goes through the VitalRangeId getter. So it can trigger that
      // property's one-time copy, and it reflects any value assigned to VitalRangeId. It has no
      // setter of its own.
      get { return VitalRangeId;}
    }
	}
}
