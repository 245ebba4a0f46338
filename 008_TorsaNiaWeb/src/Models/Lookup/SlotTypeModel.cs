/*
 * Web model for SlotTypeBLL records that shows the allowed web-scheduling appointment lengths as a
 * list of ints instead of the base byte array, writes that list back after the bulk mapping, and
 * adds a rule linking IncludeInWebScheduling to Schedulable.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using Newtonsoft.Json;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class SlotTypeModel : SlotTypeModelBase
    {
        /// <summary>
        /// Starts as an empty list, so a model built with the parameterless constructor writes no
        /// lengths back unless this list is filled.
        /// </summary>
        [PropertyDescription(Label = "Web Scheduling Appointment Lengths")]
        public List<int> WebSchedulingApptLengthsList { get; set; }= new List<int>();

        public SlotTypeModel()
            : base()
        { }

        public SlotTypeModel(SlotTypeBLL bll)
            : base(bll)
        {            
            // Copied from the business object with ToList, so edits to this list are not made
            // directly on the collection it came from.
            WebSchedulingApptLengthsList = bll.AllowableWebSchedulingApptLengths.ToList();
        }


        protected override void InternalMapToEntity(SlotTypeBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ModelToEntity);
            // Runs after MapAll, so the entity's allowable lengths are replaced from this list,
            // not left as the bulk mapping set them.
            entity.ReplaceAllowableWebApptLength(WebSchedulingApptLengthsList);
        }
        protected override bool InternalValidate()
        {
            // Both flags are nullable and GetValueOrDefault treats null as false; for example
            // IncludeInWebScheduling true with Schedulable null adds the error, while
            // IncludeInWebScheduling null skips the check.
            if(IncludeInWebScheduling.GetValueOrDefault())
            {
                if(!Schedulable.GetValueOrDefault())
                {
                    ValidationErrors.Add(new SelveMex.Common.Shared.Validation.BaseValidationError("Include In Web Scheduling cannot be true if Schedulable is false."));
                }
            }
            base.InternalValidate();
            // The result comes from the error count, not from the base call's return value, so it
            // is true only when ValidationErrors is empty after both checks.
            return ValidationErrors.Count == 0;
        }

        /// <summary>
        /// Hidden from Json.NET serialization so clients see WebSchedulingApptLengthsList instead;
        /// the accessors only pass through to the base property.
        /// </summary>
        [JsonIgnore]        
        public override byte[] WebSchedulingApptLengths { get => base.WebSchedulingApptLengths; set => base.WebSchedulingApptLengths = value; }
    }
}
