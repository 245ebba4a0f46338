/*
 * Carries the fields for creating or editing a radiology request on an encounter note. It copies
 * them one for one into an AddUpdateRadiologyArg. Nothing here enforces the Required labels or
 * chooses between add and update, so every value, including nulls, passes through unchanged.
 * Modifier strings are added after the initializer, and ActionGuid is passed on as given.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Radiology;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class AddUpdateRadiologyModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        /// <summary>
        /// Optional, unlike EncounterNoteId, and paired with RowVersion for the radiology record
        /// itself.
        /// </summary>
        [PropertyDescription(Label = "Radiology Id")]
        public int? RadiologyId { get; set; }
        [PropertyDescription(Label = "Row Version")]
        public string RowVersion { get; set; }

        [PropertyDescription(Label = "Encounter Id")]
        public int? EncounterId { get; set; }
        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }
        [PropertyDescription(Label = "Bill Status")]
        public BillStatus? BillStatus { get; set; }
        [PropertyDescription(Label = "Outside Provider")]
        public int? OutsideProviderId { get; set; }
        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }
        [PropertyDescription(Label = "Modifiers")]
        public List<string> Modifiers { get; set; } = new List<string>();
        [PropertyDescription(Label = "Ordering Provider")]
        public int? OrderingProviderId { get; set; }
        [PropertyDescription(Label = "Request Status", Required = true)]
        public RadRequestStatus? RequestStatus { get; set; }
        /// <summary>
        /// TestDate is marked required while DateCompleted is optional. Both are sent as given,
        /// with no check that completion comes after the test.
        /// </summary>
        [PropertyDescription(Label = "Test Date", Required = true)]
        public DateTime? TestDate { get; set; }
        [PropertyDescription(Label = "Pregnancy Status")]
        public PregnancyStatus? PregnancyStatus { get; set; }
        /// <summary>
        /// This free-text field accompanies PregnancyStatus, and no rule here ties the two
        /// together.
        /// </summary>
        [PropertyDescription(Label = "Pregnancy Status Description")]
        public string PregnancyStatusDesc { get; set; }
        [PropertyDescription(Label = "Radiologist")]
        public string Radiologist { get; set; }
        [PropertyDescription(Label = "Date Completed")]
        public DateTime? DateCompleted { get; set; }
        [PropertyDescription(Label = "Show On Statement")]
        public bool? ShowOnStatement { get; set; }
        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }



        /// <summary>
        /// A property left out of this initializer would reach the argument as its default value,
        /// so any new field must be added here to be sent.
        /// </summary>
        public AddUpdateRadiologyArg ToAddUpdateRadiologyArg()
        {
            var arg = new AddUpdateRadiologyArg()
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                RadiologyId = RadiologyId,
                RowVersion = RowVersion,

                EncounterId = EncounterId,
                ClinicalCodeId = ClinicalCodeId,
                BillStatus = BillStatus,
                OutsideProviderId = OutsideProviderId,
                Note = Note,
                OrderingProviderId = OrderingProviderId,
                RequestStatus = RequestStatus,
                TestDate = TestDate,
                PregnancyStatus = PregnancyStatus,
                PregnancyStatusDesc = PregnancyStatusDesc,
                Radiologist = Radiologist,
                DateCompleted = DateCompleted,
                ShowOnStatement = ShowOnStatement,
                ActionGuid = ActionGuid
            };
            // Modifiers is a list, so it is copied after construction by adding each code to the
            // argument's own collection in order. If the client sends a null Modifiers list,
            // ForEach throws.
            this.Modifiers.ForEach(m => 
            {
                arg.Modifiers.Add(m);
            });
            return arg;
        }
    }
}
