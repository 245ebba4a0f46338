
/*
 * One request model serves both adding and updating a radiology: RadiologyRepo posts it to add and
 * puts it to update. The constructor copies a RadiologyModel into it, and ToRadiologyModel builds
 * a fresh RadiologyModel from its values.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Radiologies
{
    public sealed class AddUpdateRadiologyModel : AddUpdateRadiologyModelBase
    {
        public AddUpdateRadiologyModel()
        {
        }

        /// <summary>
        /// The model must be non-null, and so must its Modifiers list, because ForEach is called on
        /// it.
        /// </summary>
        public AddUpdateRadiologyModel(RadiologyModel model)
        {
            EncounterId = model.EncounterId;
            RadiologyId = model.RadiologyId;
            ClinicalCodeId = model.ClinicalCodeId;
            RowVersion = model.RowVersion;
            RequestStatus = model.RequestStatus;
            PregnancyStatus = model.PregnancyStatus;
            PregnancyStatusDesc = model.PregnancyStatusDesc;
            OutsideProviderId = model.OutsideProviderId;
            BillStatus = model.BillStatus;
            ShowOnStatement = model.ShowOnStatement;
            TestDate = model.TestDate;
            OrderingProviderId = model.OrderingProviderId;
            // The source's CompletedDate is stored as DateCompleted, and ToRadiologyModel maps it
            // back to CompletedDate.
            DateCompleted = model.CompletedDate;
            Radiologist = model.Radiologist;
            // Modifier objects are reduced to their Code strings and appended.
            model.Modifiers.ForEach(m => { Modifiers.Add(m.Code); });
            Note = model.Note;
        }

        public RadiologyModel ToRadiologyModel()
        {
            var model = new RadiologyModel
            {
                RadiologyId = RadiologyId,
                ClinicalCodeId = ClinicalCodeId,
                RowVersion = RowVersion,
                RequestStatus = RequestStatus,
                OrderingProviderId = OrderingProviderId,
                OutsideProviderId = OutsideProviderId,
                PregnancyStatus = PregnancyStatus,
                PregnancyStatusDesc = PregnancyStatusDesc,
                BillStatus = BillStatus,
                ShowOnStatement = ShowOnStatement,
                TestDate = TestDate,
                CompletedDate = DateCompleted,
                Note = Note,
            };

            // Each code string becomes a new CodeModifierModel with only Code set.
            Modifiers.ForEach(m => { model.Modifiers.Add(new CodeModifierModel { Code = m }); });
            return model;
        }
    }
}
