/*
 * Collects radiology search filters from the client and converts them to a RadiologySearchArgs.
 * ToArgs copies the fifteen filters declared here one to one and adds no defaults of its own.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
    [TypeScriptCodeGen]
    public class RadiologySearchArgsModel : SearchArgsBase
    {
        public RadiologySearchArgsModel()
        {
            // Starts with an empty status list, so a request that omits RequestStatuses does not
            // hand null to ToArgs.
            RequestStatuses = new List<RadRequestStatus>();
        }
        /// <summary>
        /// RequestStatuses is passed by reference, so the model and the returned args share one
        /// list, and a change to either shows in both. Any filter left out of this initializer
        /// would never reach the search.
        /// </summary>
        public RadiologySearchArgs ToArgs()
        {
            return new RadiologySearchArgs()
            {
                EncounterId = EncounterId,
                EncounterDate = EncounterDate,
                PatientId = PatientId,
                RadiologyId = RadiologyId,
                OutsideProviderId = OutsideProviderId,
                OrderingProviderId = OrderingProviderId,
                OrderingUserId = OrderingUserId,
                ClinicalCodeId = ClinicalCodeId,
                ActiveOnly = ActiveOnly,
                TestDateFrom = TestDateFrom,
                TestDateTo = TestDateTo,
                Completed = Completed,
                ToBeCompleted = ToBeCompleted,
                RequestStatuses = RequestStatuses,
                IncludeRestricted = IncludeRestricted,
        };
        }

        [PropertyDescription(Label = "EncounterId")]
        public int? EncounterId { get; set; }
        [PropertyDescription(Label = "EncounterDate")]
        public DateTime? EncounterDate { get; set; }
        [PropertyDescription(Label = "RadiologyId")]
        public int? RadiologyId { get; set; }
        [PropertyDescription(Label = "OutsideProviderId")]
        public int? OutsideProviderId { get; set; }
        [PropertyDescription(Label = "OrderingUserId")]
        public int? OrderingUserId { get; set; }
        [PropertyDescription(Label = "OrderingProviderId")]
        public int? OrderingProviderId { get; set; }
        [PropertyDescription(Label = "ClinicalCodeId")]
        public int? ClinicalCodeId { get; set; }
        [PropertyDescription(Label = "PatientId")]
        public int? PatientId { get; set; }

        /// <summary>
        /// ActiveOnly and IncludeRestricted are plain bools and default to false when not sent.
        /// Completed and ToBeCompleted are nullable, so they can also be left unset.
        /// </summary>
        [PropertyDescription(Label = "ActiveOnly")]
        public bool ActiveOnly { get; set; }
        /// <summary>
        /// Both bounds are optional and sent as given. Nothing here checks that TestDateFrom comes
        /// before TestDateTo.
        /// </summary>
        [PropertyDescription(Label = "TestDateFrom")]
        public DateTime? TestDateFrom { get; set; }
        [PropertyDescription(Label = "TestDateTo")]
        public DateTime? TestDateTo { get; set; }
        [PropertyDescription(Label = "Completed")]
        public bool? Completed { get; set; }
        [PropertyDescription(Label = "ToBeCompleted")]
        public bool? ToBeCompleted { get; set; }
        [PropertyDescription(Label = "RequestStatuses")]
        public List<RadRequestStatus> RequestStatuses { get; set; }
        [PropertyDescription(Label = "IncludeRestricted")]
        public bool IncludeRestricted { get; set; }
    }
}
