/*
 * Holds a sport id together with the current choices for location, position, activity, basic
 * mechanism, season, surface, segment and specific mechanism. Every property follows one pattern:
 * the setter compares the incoming value with its backing field, returns early when they match,
 * and otherwise stores the value and passes it to the inherited OnPropertyChanged. No property
 * checks its value or touches another, so setting the sport never clears or changes the other
 * selections.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class InjuryEventSportChangeArgsModelBase : ModelBase
    {
        /// <summary>
        /// The only non-nullable field, so it starts at 0 and can never be cleared to null.
        /// </summary>
        private int _sportId;
        /// <summary>
        /// Nullable ids where null is a state of its own, separate from 0; with the lifted ==
        /// operator, null equals only null.
        /// </summary>
        private int? _currentSportLocationId;
        private int? _currentSportPositionId;
        private int? _currentSportActivityId;
        private int? _currentBasicMechanismId;
        private int? _currentSportSeasonId;
        private int? _currentSportSurfaceId;
        /// <summary>
        /// These two types must be value types, since the ? suffix wraps them in Nullable&lt;T&gt;,
        /// and their setters compare them with == just like the ids.
        /// </summary>
        private DranelixInjurySegEventCode? _currentSegment;
        private DranelixInjuryMechSpecificCode? _currentSpecificMechanism;

        [PropertyDescription(Label = "Sport Id")]
		[DisplayName("Sport Id")]
		public virtual int SportId 
        { 
            get {
				return this._sportId;
			} 
            set 
            {
                // Assigning the same id twice, for example 5 and then 5 again, returns here on the
                // second call and raises no second notification.
                if (value == this._sportId)
                    return;

                this._sportId = value;

                // Called only after the field is stored, so a handler that reads SportId back sees
                // the new value.
                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Sport Location Id")]
		[DisplayName("Current Sport Location Id")]
		public virtual int? CurrentSportLocationId 
        { 
            get {
				return this._currentSportLocationId;
			} 
            set 
            {
                // Lifted comparison: null to null returns early, but null to 0 or 0 to null counts
                // as a change and notifies.
                if (value == this._currentSportLocationId)
                    return;

                this._currentSportLocationId = value;

                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Sport Position Id")]
		[DisplayName("Current Sport Position Id")]
		public virtual int? CurrentSportPositionId 
        { 
            get {
				return this._currentSportPositionId;
			} 
            set 
            {
                if (value == this._currentSportPositionId)
                    return;

                this._currentSportPositionId = value;

                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Sport Position Id")]
		[DisplayName("Current Sport Position Id")]
		public virtual int? CurrentSportActivityId 
        { 
            get {
				return this._currentSportActivityId;
			} 
            set 
            {
                if (value == this._currentSportActivityId)
                    return;

                this._currentSportActivityId = value;

                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Mechanism Id")]
		[DisplayName("Current Mechanism Id")]
		public virtual int? CurrentBasicMechanismId 
        { 
            get {
				return this._currentBasicMechanismId;
			} 
            set 
            {
                if (value == this._currentBasicMechanismId)
                    return;

                this._currentBasicMechanismId = value;

                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Sport Seasone Id")]
		[DisplayName("Current Sport Seasone Id")]
		public virtual int? CurrentSportSeasonId 
        { 
            get {
				return this._currentSportSeasonId;
			} 
            set 
            {
                if (value == this._currentSportSeasonId)
                    return;

                this._currentSportSeasonId = value;

                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Sport Surface Id")]
		[DisplayName("Current Sport Surface Id")]
		public virtual int? CurrentSportSurfaceId 
        { 
            get {
				return this._currentSportSurfaceId;
			} 
            set 
            {
                if (value == this._currentSportSurfaceId)
                    return;

                this._currentSportSurfaceId = value;

                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Segment")]
		[DisplayName("Current Segment")]
		public virtual DranelixInjurySegEventCode? CurrentSegment 
        { 
            get {
				return this._currentSegment;
			} 
            set 
            {
                // Null matches only null, so clearing an already empty segment does nothing, while
                // moving from null to any code stores it and notifies.
                if (value == this._currentSegment)
                    return;

                this._currentSegment = value;

                OnPropertyChanged(value);
            }
		}

        [PropertyDescription(Label = "Current Specific")]
		[DisplayName("Current Specific")]
		public virtual DranelixInjuryMechSpecificCode? CurrentSpecificMechanism 
        { 
            get {
				return this._currentSpecificMechanism;
			} 
            set 
            {
                if (value == this._currentSpecificMechanism)
                    return;

                this._currentSpecificMechanism = value;

                // As in every setter here, the new value itself is what OnPropertyChanged
                // receives.
                OnPropertyChanged(value);
            }
		}
    }
}
