/*
 * Flattens a code action into a serializable deferred-action record: its Guid, a type tag, and
 * whichever code, medication or medication-favorite id applies. The parameterless constructor
 * serves the web API return type. The other constructor reads an ICodeAction and picks the tag
 * from the action's runtime interface.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter.Forms
{
    [TypeScriptCodeGen]
    public class DeferredActionModel
    {
        // used by web api return type.
        public DeferredActionModel()
        {
        }

        public DeferredActionModel(ICodeAction action)
        {
            Guid = action.Guid;
            // Cases are tested top to bottom, so an action that implements several of these
            // interfaces gets the first matching tag. Keep that in mind when adding or reordering
            // cases.
            switch (action)
            {
                // Diagnosis reads its id from CodeBLL.DiagnosticCodeId, while lab, radiology and
                // immunization read CodeBLL.ClinicalCodeId, and procedure reads CodeID directly.
                case IDiagnosisCodeAction d:
                    Type = DeferredCodeActionType.Diagnosis;
                    this.CodeId = d.CodeBLL.DiagnosticCodeId;
                    break;
                case IProcedureCodeAction p:
                    Type = DeferredCodeActionType.Procedure;
                    this.CodeId = p.CodeID;
                    break;
                case ILabCodeAction l:
                    Type = DeferredCodeActionType.Lab;
                    CodeId = l.CodeBLL.ClinicalCodeId;
                    break;
                case IRadiologyCodeAction r:
                    Type = DeferredCodeActionType.Rad;
                    CodeId = r.CodeBLL.ClinicalCodeId;
                    break;
                case IImmunizationCodeAction i:
                    Type = DeferredCodeActionType.Imm;
                    CodeId = i.CodeBLL.ClinicalCodeId;
                    break;
                // Only this case sets both CodeId and MedId. Outside meds set only MedId,
                // favorites set only MedicationFavoriteId, and any id a case does not set stays
                // null.
                case IInHouseMedCodeAction m:
                    Type = DeferredCodeActionType.InHouseMed;
                    CodeId = m.CodeID;
                    MedId = m.MedID;
                    break;
                case ILocalInvMedCodeAction ml:
                    Type = DeferredCodeActionType.LocalInvMed;
                    CodeId = ml.CodeID;
                    break;
                case IOutsideMedCodeAction m:
                    Type = DeferredCodeActionType.OutsideMed;
                    MedId = m.MedId;
                    break;
                case IMedFavoriteCodeAction m:
                    Type = DeferredCodeActionType.MedFavorite;
                    MedicationFavoriteId = m.MedicationFavoriteId;
                    break;
                // An unrecognized action keeps only its Guid. Type stays at the enum's default
                // value and all three ids stay null.
                default:
                    break;
            }
        }


        [PropertyDescription(Label="Guid")]
        public string Guid { get; set; }

        [PropertyDescription(Label = "Type")]
        public DeferredCodeActionType Type { get; set; }

        [PropertyDescription(Label="Code Id")]
        public int? CodeId { get; set; }

        [PropertyDescription(Label = "Med Id")]
        public int? MedId { get; set; }

        [PropertyDescription(Label = "Medication Favorite Id")]
        public int? MedicationFavoriteId { get; set; }
    }
}
