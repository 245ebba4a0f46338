/*
 * Parses a renewal request message from XML and renders it as an HTML fragment. The sections come
 * in a fixed order: an optional follow-up banner, then patient, prescribed drug, dispensed drug,
 * pharmacy and prescriber. Most text taken from the message goes through Esc, which HTML-encodes
 * it before it is joined into the markup. When a part is missing, the helpers return an empty
 * string or null, and string concatenation then leaves a gap instead of failing. The constants
 * hold the shared div and span markup the sections are built from.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class DradaRaRenewalMsgBuilderEdifact
    {
        /// <summary>
        /// Title blocks are bold with top margin and content blocks are indented; SP is two
        /// non-breaking spaces used to separate fields on one line.
        /// </summary>
        const string TitleStart = "<div class='mt-2 fw-bold'>";
        const string TitleEnd = "</div>";
        const string ContentStart = "<div class='ms-2'>";
        const string ContentEnd = "</div>";
        const string GreenSpanStart = "<span style='color:green'>";
        const string GreenSpanEnd = "</span>";
        const string RedSpanStart = "<span style='color:red'>";
        const string RedSpanEnd = "</span>";
        const string SP = "&nbsp;&nbsp;";

        /// <summary>
        /// Throws ArgumentException when the parsed message is any type other than a renewal
        /// request.
        /// </summary>
        public string GenerateMessage(string msgXml)
        {
            var msg = SelveMex.Common.Shared.Interfaces.NCPDP2017071.RoutingMsgFactory.Create(msgXml) as RxRenewalRequestMessage;
            if (msg == null)
                throw new ArgumentException("Message is not a renewal request message");

            string followUpExtras = "";
            // The red follow-up banner goes first in the output, ahead of the patient section.
            if (SurescriptMessageHelper.IsFollowUp(msg))
            {
                //this is a follow up request, so we have to do special stuff
                followUpExtras = string.Format("{0}{1}Follow-up {2}:&nbsp;&nbsp;This is a Follow-up to a prior Renewal Request.{3}{4}", TitleStart, RedSpanStart,
                    SurescriptMessageHelper.FollowUp(msg), RedSpanEnd, TitleEnd);
            }


            StringBuilder sb = new StringBuilder();
            sb.Append(followUpExtras);

            PatientFullAbstract pat = msg.Patient;
            NameType patName = pat.Name;
            // The date of birth must be present and hold a DateTime; anything else makes this cast
            // throw.
            DateTime patDob = (DateTime)pat.DateOfBirth.Item;

            string patInfo = string.Format("{0}Patient Info{1}{2}Name: {3}{4}, {5}{6}{7}DOB: {8:MM/dd/yyyy}{9}Gender: {10}{11}Address: {12}{13}Communication Numbers: {14}{15}", TitleStart, TitleEnd,
                ContentStart, GreenSpanStart, Esc(patName.LastName), Esc(patName.FirstName), GreenSpanEnd, SP,
                patDob, SP,
                pat.Gender, SP,
                GetAddress(pat.Address), SP,
                GetCommNumbers(pat.CommunicationNumbers), ContentEnd);
            sb.Append(patInfo);


            // The prescribed and dispensed sections share one builder and differ only in their
            // title; a missing dispensed medication adds nothing.
            sb.Append(GetDrugDisplayMessage(msg.MedicationPrescribed, "Prescribed"));
            sb.Append(this.GetDrugDisplayMessage(msg.MedicationDispensed, "Dispensed"));
            sb.Append(this.GetPharmacy(msg));
            sb.Append(this.GetPrescriber(msg));

            return sb.ToString();
        }


        private string GetPrescriber(RxRenewalRequestMessage msg)
        {
            // Unlike the pharmacy, the prescriber and its name are read without null checks, so
            // the message must carry them.
            HistoryPrescriber pres = msg.Prescriber;
            NameType presName = pres.Name;
            return "<div class='mt-2 fw-bold'>Prescriber Info</div>" +
                "<div class='ms-2'>Name: " + Esc(presName.LastName) + ", " + Esc(presName.FirstName) +
                "&nbsp;&nbsp;Address: " + GetAddress(pres.Address) + "&nbsp;&nbsp;Communication Numbers:  " + GetCommNumbers(pres.CommunicationNumbers) +
                "</div>";
        }

        private string GetPharmacy(RxRenewalRequestMessage msg)
        {
            OptionalPharmacy pharm = msg.Pharmacy;
            // A missing pharmacy leaves the name, address and numbers below empty.
            string pharmName = pharm != null ? pharm.BusinessName : "";
            return "<div class='mt-2 fw-bold'>Pharmacy Info.</div>" +
                "<div class='ms-2'>Name: " + 
                Esc(pharmName) +
                "&nbsp;&nbsp;Address: " + 
                GetAddress(pharm?.Address)
                 + "&nbsp;&nbsp;Communication Numbers:&nbsp;&nbsp;" + 
                GetCommNumbers(pharm?.CommunicationNumbers) + "</div>";
        }

        /// <summary>
        /// Builds one drug section by concatenation, appending optional parts only when present,
        /// and closes the content div at the end.
        /// </summary>
        private string GetDrugDisplayMessage(MedicationAbstract med, string title)
        {
            if (med == null)
                return "";
            
            string sig = "";
            // Sig must be a non-null array; only its first entry's text is shown.
            if (med.Sig.Length > 0)
                sig = med.Sig[0].SigText;

            // The first quantity entry must exist. Days supply, prior authorization and notes show
            // only their first value, or nothing if absent.
            string dme = TitleStart + title + TitleEnd +
                 "<div class='ms-2'>Description: " + "<span style='color:green'>" + Esc(med.DrugDescription) + "</span>" +
                 "&nbsp;&nbsp;Sig: " + Esc(sig) +
                 "&nbsp;&nbsp;Original Quantity: " + med.Quantity[0].Value + " " + 
                 GetQuantityQualifier(med.Quantity[0]) +
                 "&nbsp;&nbsp;Days Supply: " + Esc(GetFirst<string>(med.DaysSupply)) +
                 "&nbsp;&nbsp;DAW: " + GetDAW(med) +
                 "&nbsp;&nbsp;Prior Auth: " + Esc(GetFirst<string>(med.PriorAuthorization)) +
                 "&nbsp;&nbsp;Date Written: " + GetDrugDate(med.WrittenDate);

            // An array whose first entry is null shows "Not Sent", while a missing or empty array
            // omits the Last Fill field entirely.
            if (med.LastFillDate != null && med.LastFillDate.Length > 0)
            {
                DateType lfd = med.LastFillDate[0];
                if (lfd == null)
                    dme += "&nbsp;&nbsp;Last Fill: Not Sent";
                else
                    dme += string.Format("{0}Last Fill: {1:MM/dd/yyyy}  ", SP, lfd.Item);
            }

            if (med.OtherMedicationDate != null)
            {
                foreach (OtherMedicationDate omd in med.OtherMedicationDate)
                {
                    // Every effective-date entry is appended, so two such entries produce two
                    // Effective Date fields.
                    if (omd.OtherMedicationDateQualifier == OtherMedicationDateQualifier.EffectiveDate)
                        dme += string.Format("{0}Effective Date: {1:MM/dd/yyyy}  ", SP, omd.OtherMedicationDate1.Item);
                }
            }

            // GetRequestedRefill may return null, which concatenation treats as empty.
            dme +=
                "&nbsp;&nbsp;Notes to Pharmacist: " + Esc(GetFirst<string>(med.Note)) + SP + GetRequestedRefill(med);

            if (med.CompoundInformation?.CompoundIngredientsLotNotUsed != null)
            {
                string compoundText = "";
                foreach (CompoundIngredientLotNotUsed ing in med.CompoundInformation.CompoundIngredientsLotNotUsed)
                {
                    // Each compound ingredient adds its own description, strength, quantity and
                    // unit name, with the unit looked up from its code.
                    compoundText += "&nbsp;&nbsp;Ingredient: " + Esc(Convert.ToString(ing.CompoundIngredient1.CompoundIngredientItemDescription)) +
                        "&nbsp;&nbsp;Strength: " + Esc(Convert.ToString(ing.CompoundIngredient1.Strength.StrengthValue)) +
                        "&nbsp;&nbsp;Quantity: " + ing.Quantity.Value + " " + QuantityUnitCrossReference.NameFromCode(ing.Quantity.QuantityUnitOfMeasure.Code);
                }
                dme += compoundText;
            }

            dme += ContentEnd;
            return dme;
            
        }

        private string GetQuantityQualifier(QuantityAbstract quan)
        {
            // A unit name is looked up only for these two qualifiers; any other qualifier shows
            // the unspecified name.
            if (quan.CodeListQualifier == QuantityCodeListQualifier.DrugCoverageStatus ||
                quan.CodeListQualifier == QuantityCodeListQualifier.PotencyUnitCode)
                return QuantityUnitCrossReference.NameFromCode(quan.QuantityUnitOfMeasure.Code);

            return QuantityUnitCrossReference.UnspecifiedName;
        }


        private string GetDAW(MedicationAbstract med)
        {
            // Only ProductSelectionNotIndicated gives "0"; every other substitution code gives
            // "1".
            if (med.Substitutions !=  SubstitutionCode.ProductSelectionNotIndicated)
                return "1";
            else
                return "0";

        }

        private string GetDrugDate(DateType[] dateAr)
        {

            // A missing date yields null, which prints as an empty Date Written field.
            if (dateAr == null || dateAr.Length == 0 || dateAr[0] == null )
                return null;
                

            return ((DateTime)dateAr[0].Item).ToString("MM/dd/yyyy");
        }

        private string GetRequestedRefill(MedicationAbstract med)
        {
            if (med.PharmacyRequestedRefills == null || med.PharmacyRequestedRefills.Length == 0)
                return null;

            // Only the first requested refill value is shown, wrapped in red.
            return RedSpanStart + "Requested Refill Amount:  " + Esc(Convert.ToString(med.PharmacyRequestedRefills[0])) + RedSpanEnd;
        }

        private string GetFirst<T>(T[] iter)
        {
            if (iter == null || iter.Length == 0)
                return "";

            return iter[0].ToString();
        }

        /// <summary>
        /// For example, a fax without a primary phone builds " Fax: 5551234", and Trim drops the
        /// leading space.
        /// </summary>
        private string GetCommNumbers(CommunicationNumbersType commNumbers)
        {
            string comm = "";
            if (commNumbers == null)
                return comm;

            if (commNumbers.PrimaryTelephone != null)
                comm += "Primary: " + Esc(commNumbers.PrimaryTelephone.Number);
            if (commNumbers.Fax != null && commNumbers.Fax.Length > 0)
            {
                PhoneType fax = commNumbers.Fax[0];
                comm += " Fax: " + Esc(fax.Number);
            } 
            return comm.Trim();
        }

        private string GetAddress(AddressType addr)
        {
            if (addr == null)
                return "";

            return string.Format("{0} {1} {2}, {3} {4}",
                Esc(addr.AddressLine1),
                Esc(addr.AddressLine2),
                Esc(addr.City),
                Esc(addr.StateProvince),
                Esc(addr.PostalCode));
        }

        private string Esc(string val)
        {
            return WebUtility.HtmlEncode(val);
        }
    }

   
    
}
