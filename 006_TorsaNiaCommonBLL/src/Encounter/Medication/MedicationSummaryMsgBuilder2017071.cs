/*
 * Builds the HTML confirmation summary for a prescription. It parses the raw payload into a
 * summary message, renders patient, drug, pharmacy and prescriber sections plus an optional
 * signing notice, and puts a warnings section in front. Two thread-static flags carry state from
 * the section builders to AddWarnings: CheckAddrLen and CheckUnits set them while sections render,
 * and AddWarnings reads them. BuildMsg therefore resets them first and builds every section before
 * the warnings. Free-text values from the payload pass through Enc before they are placed in
 * markup.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;
using Enumerable = System.Linq.Enumerable;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    public class MedicationSummaryMsgBuilder2017071
    {
        /// <summary>
        /// Per-thread flags: concurrent BuildMsg calls on different threads keep separate warning
        /// state, but successive calls on one thread share these fields. CheckAddrLen sets
        /// addressExceedsLength and CheckUnits sets invalidQuantityUnits.
        /// </summary>
        [System.ThreadStatic]
        private static bool addressExceedsLength;
        [System.ThreadStatic]
        private static bool invalidQuantityUnits;

        /// <summary>
        /// Markup fragments used by AddPatientInfo; the other sections write the same class and
        /// style strings inline.
        /// </summary>
        private const string TitleStart = "<div class='mt-2 fw-bold'>";
        private const string TitleEnd = "</div>";
        private const string ContentStart = "<div class='ms-2'>";
        private const string ContentEnd = "</div>";
        private const string GreenSpanStart = "<span style='color:green'>";
        private const string GreenSpanEnd = "</span>";
        private const string RedSpanStart = "<span style='color:red'>";
        private const string RedSpanEnd = "</span>";

        public string BuildMsg(string payload, MedicationBLL med, PatientBLL patient, DravivelUserBLL user)
        {
            // Thread-static values persist between calls on the same thread, so without this reset
            // a warning from an earlier prescription would reappear.
            addressExceedsLength = false;
            invalidQuantityUnits = false;

            // The payload must parse into something that implements ISummaryMessage; any other
            // result raises an exception before any markup is built.
            var summaryPayload = RoutingMsgFactory.Create(payload) as ISummaryMessage;
            if (summaryPayload == null)
            {
                throw new DravivelException("Cannot create a summary message from payload.");
            }

            // Every section runs before AddWarnings, because rendering the patient and drug
            // sections is what sets the warning flags.
            var summaryMsg = AddPatientInfo(summaryPayload, med, patient) +
                             AddDrugInfo(summaryPayload, med) +
                             AddPharmacyInfo(summaryPayload) +
                             AddPrescriberInfo(summaryPayload) +
                             AddRequireSigningMsg(med, user);

            // Warnings appear first in the output even though they are computed last.
            return AddWarnings() + summaryMsg;
        }

        /// <summary>
        /// Produces one space-prefixed fragment per measurement: a height code with value 70 and
        /// unit in_i gives " Height: 70 inches". Returns an empty string when the payload, the
        /// observation or the measurement list is null.
        /// </summary>
        private string AddObservationInfo(ISummaryMessage payload)
        {
            if (payload?.Observation?.Measurement == null)
            {
                return "";
            }

            var returnStr = "";
            foreach (var measurement in payload.Observation.Measurement)
            {
                string vitalSign;
                // Codes outside the listed ones are labeled Unknown rather than rejected, and the
                // unit mapping below does the same.
                switch (measurement.VitalSign)
                {
                    case "8302-2":
                        vitalSign = "Height";
                        break;
                    case "8336-0":
                    case "29463-7":
                        vitalSign = "Weight";
                        break;
                    default:
                        vitalSign = "Unknown";
                        break;
                }

                string observationUom;
                switch (measurement.UnitOfMeasure)
                {
                    case "in_i":
                        observationUom = "inches";
                        break;
                    case "cm":
                        observationUom = "cm";
                        break;
                    case "lb_av":
                        observationUom = "pounds";
                        break;
                    case "kg":
                        observationUom = "kg";
                        break;
                    default:
                        observationUom = "Unknown";
                        break;
                }

                returnStr = returnStr + " " + vitalSign + ": " + measurement.Value + " " + observationUom;
            }

            return returnStr;
        }

        /// <summary>
        /// Three outcomes. If signing is required and the user is the prescribing provider, it
        /// returns the signing consent text. If signing is required and the user is someone else,
        /// it returns a notice that transmission waits for the prescriber. Otherwise it returns an
        /// empty string.
        /// </summary>
        public string AddRequireSigningMsg(MedicationBLL med, DravivelUserBLL user)
        {
            if (med.RequiresSigning && med.PrescribingProviderId == user.DravivelUserId)
            {
                return
                    "<div class='mt-2'>By completing the two-factor authentication protocol at this time, you are legally signing the prescription(s) and authorizing the transmission of the above information to the pharmacy for dispensing. The two-factor authentication protocol may only be completed by the practitioner whose name and DEA registration number appear above.<br><br>Please Click Ok to complete two-factor authentication, signing and transmitting this prescription.</div>";
            }

            if (med.RequiresSigning && med.PrescribingProviderId != user.DravivelUserId)
            {
                return
                    "<div class='mt-2'>This Prescription will not be transmitted to the Pharmacy until the Prescribing Provider signs the Medication.</div>";
            }

            return "";
        }

        /// <summary>
        /// Builds a Warnings title followed by one red notice per set flag, address first and units
        /// second, or a None line when neither flag is set.
        /// </summary>
        public string AddWarnings()
        {
            string returnMsg = "<div class='mt-2 fw-bold'>Warnings</div>";
            string warnings = "";

            if (addressExceedsLength)
            {
                warnings = "<div mt-2'><div class='ms-2'><span style='color:red'>Patient Address Line 1, Address Line 2, or City exceeds the maximum length that Dradara can receive.  Only what is shown will be sent.</span></div></div>";
            }

            if (invalidQuantityUnits)
            {
                warnings += "<div mt-2'><div class='ms-2'><span style='color:red'>The Quantity Units specified could not be translated to a standardized quantity units.</span></div></div>";
            }

            if (warnings == "")
            {
                returnMsg += "<div class='ms-2'>None</div>";
            }
            else
            {
                returnMsg += warnings;
            }

            return returnMsg;
        }

        /// <summary>
        /// Renders the prescriber's name, address, phone and DEA number on one line, separated by
        /// non-breaking spaces.
        /// </summary>
        public string AddPrescriberInfo(ISummaryMessage payload)
        {
            var msgStr = "";
            var prescriber = payload.Prescriber;

            msgStr += "<div class='mt-2 fw-bold'>Prescriber Info</div>";
            msgStr += "<div class='ms-2'>";
            msgStr += "Name: " + Enc(prescriber.Name.LastName) + ", " + Enc(prescriber.Name.FirstName);
            msgStr += "&nbsp;&nbsp;Address: " + Enc(prescriber.Address.AddressLine1);
            msgStr += "&nbsp;&nbsp;Address Line 2: " + Enc(prescriber.Address.AddressLine2);
            msgStr += "&nbsp;&nbsp;City: " + Enc(prescriber.Address.City);
            msgStr += "&nbsp;&nbsp;State: " + Enc(prescriber.Address.StateProvince);
            msgStr += "&nbsp;&nbsp;Zip: " + Enc(prescriber.Address.PostalCode);

            // Joins number and extension, then trims, so a number "123" with no extension yields
            // "123" without a trailing space.
            var telephoneNumber = (prescriber.CommunicationNumbers.PrimaryTelephone.Number + " " +
                                   prescriber.CommunicationNumbers.PrimaryTelephone.Extension).Trim();
            msgStr += "&nbsp;&nbsp;Phone: " + Enc(telephoneNumber);

            // The identification object is cast to SuperSetID to read the DEA number; any other
            // runtime type would throw an InvalidCastException.
            var deaNumber = ((SuperSetID)prescriber.Identification).DEANumber;
            msgStr += "&nbsp;&nbsp;DEA Number: " + Enc(deaNumber);
            msgStr += "</div>";

            return msgStr;
        }

        public string AddPharmacyInfo(ISummaryMessage payload)
        {
            var msgStr = "";
            var pharmacy = payload.Pharmacy;

            // A null pharmacy omits the whole section, including its title.
            if (pharmacy == null)
            {
                return msgStr;
            }

            msgStr += "<div class='mt-2 fw-bold'>Pharmacy Info</div>";
            msgStr += "<div class='ms-2'>";
            msgStr += "Name: " + Enc(pharmacy.BusinessName);
            msgStr += "&nbsp;&nbsp;Address: " + Enc(pharmacy.Address.AddressLine1);
            msgStr += "&nbsp;&nbsp;City: " + Enc(pharmacy.Address.City);
            msgStr += "&nbsp;&nbsp;State: " + Enc(pharmacy.Address.StateProvince);
            msgStr += "&nbsp;&nbsp;Zip: " + Enc(pharmacy.Address.PostalCode);

            // With null-conditional access, missing communication numbers join to " " and trim to
            // an empty phone rather than throwing.
            var telephoneNumber = (pharmacy.CommunicationNumbers?.PrimaryTelephone?.Number + " " +
                                   pharmacy.CommunicationNumbers?.PrimaryTelephone?.Extension).Trim();
            msgStr += "&nbsp;&nbsp;Phone Number: " + Enc(telephoneNumber);
            msgStr += "</div>";

            return msgStr;
        }

        /// <summary>
        /// Renders the prescribed drug's details. List-valued fields show only their first entry,
        /// and absent optional lists leave the value empty.
        /// </summary>
        public string AddDrugInfo(ISummaryMessage payload, MedicationBLL med)
        {
            var msgStr = "";
            var drugInfo = payload.Medication;

            msgStr += "<div class='mt-2 fw-bold'>Prescribed</div>";
            msgStr += "<div class='ms-2'>";

            var drugDescr = drugInfo.DrugDescription;
            msgStr += "Description: <span style='color:green'>" + Enc(drugDescr) + "</span>";

            // Sig and quantity index their first element directly, so both lists need at least one
            // entry.
            var sig = drugInfo.Sig[0];
            msgStr += "  Sig: " + Enc(sig.SigText);

            var strength = drugInfo.DrugCoded?.FirstOrDefault()?.Strength?.StrengthValue;
            msgStr += "&nbsp;&nbsp;Strength: " + Enc(strength);

            var qty = drugInfo.Quantity[0];
            // The format drops trailing zeros and keeps at most two decimals, so 30 prints as "30"
            // and 2.5 as "2.5". The unit code is mapped to a name and passed through CheckUnits,
            // which may set the unit warning.
            msgStr += "&nbsp;&nbsp;Quantity: " + string.Format("{0:0.##}", qty.Value) + " " +
                      CheckUnits(QuantityUnitCrossReference.NameFromCode(qty.QuantityUnitOfMeasure.Code));

            var daysSupply = drugInfo.DaysSupply?.FirstOrDefault();
            msgStr += "&nbsp;&nbsp;Days Supply: " + daysSupply;

            var refills = drugInfo.NumberOfRefills?.FirstOrDefault();
            msgStr += "&nbsp;&nbsp;Refills: " + refills;

            // DAW shows 1 only for the do-not-substitute code and 0 for every other substitution
            // value.
            var substitution = drugInfo.Substitutions == SubstitutionCode.DoNotSubstitute ? 1 : 0;
            msgStr += "&nbsp;&nbsp;DAW: " + substitution;

            var priorAuth = drugInfo.PriorAuthorization?.FirstOrDefault();
            msgStr += "&nbsp;&nbsp;Prior Auth: " + Enc(priorAuth);

            var note = drugInfo.Note?.FirstOrDefault();
            msgStr += "&nbsp;&nbsp;Notes to Pharmacist: " + Enc(note);

            var writtenDate = drugInfo.WrittenDate?.FirstOrDefault()?.Item.ToString("MM/dd/yyyy");
            msgStr += "&nbsp;&nbsp;Date Written: " + writtenDate;

            // Picks the first other-date entry qualified as the earliest fill date; if none is
            // found, the value stays empty.
            var earliestFillDate = drugInfo.OtherMedicationDate
                ?.FirstOrDefault(d => d.OtherMedicationDateQualifier == OtherMedicationDateQualifier.EarliestFillDate)
                ?.OtherMedicationDate1.Item.ToString("MM/dd/yyyy");
            msgStr += "&nbsp;&nbsp;Earliest Fill Date: " + earliestFillDate;

            msgStr += "</div>";
            return msgStr;
        }

        /// <summary>
        /// Renders patient details from the payload, but the length check at the end reads the
        /// PatientBLL's primary address, not the payload address.
        /// </summary>
        public string AddPatientInfo(ISummaryMessage payload, MedicationBLL med, PatientBLL pat)
        {
            var msgStr = "";
            var patient = payload.Patient;
            // Dates print as month/day/four-digit year, and a missing date of birth leaves the
            // value empty.
            var dob = patient?.DateOfBirth?.Item.ToString("MM/dd/yyyy");

            msgStr += TitleStart + "Patient Info" + TitleEnd;
            msgStr += ContentStart;
            msgStr += "Name: " + GreenSpanStart + Enc(patient.Name.LastName) + ", " + Enc(patient.Name.FirstName) +
                      GreenSpanEnd;
            msgStr += "&nbsp;&nbsp;DOB: " + dob;
            msgStr += "&nbsp;&nbsp;Gender: " + patient.Gender;
            // Observation text sits between gender and address, separated only by its own leading
            // spaces.
            msgStr += AddObservationInfo(payload);
            msgStr += "&nbsp;&nbsp;Address Line 1: " + Enc(patient.Address.AddressLine1);
            msgStr += "&nbsp;&nbsp;Address Line 2: " + Enc(patient.Address.AddressLine2);
            msgStr += "&nbsp;&nbsp;City: " + Enc(patient.Address.City);
            msgStr += "&nbsp;&nbsp;State: " + Enc(patient.Address.StateProvince);
            msgStr += "&nbsp;&nbsp;Zip: " + Enc(patient.Address.PostalCode);

            var primaryPhone = patient.CommunicationNumbers?.PrimaryTelephone;
            var phone = primaryPhone == null ? "" : primaryPhone.Number;
            msgStr += "&nbsp;&nbsp;Phone:&nbsp;&nbsp;" + Enc(phone);
            msgStr += ContentEnd;

            // Limits are 40 characters for each address line and 35 for the city, so a
            // 41-character AddressLine1 sets the address warning. No check runs when there is no
            // primary address.
            if (pat.PrimaryAddress != null)
            {
                CheckAddrLen(pat.PrimaryAddress.AddressLine1, 40);
                CheckAddrLen(pat.PrimaryAddress.AddressLine2, 40);
                CheckAddrLen(pat.PrimaryAddress.City, 35);
            }

            return msgStr;
        }


        /// <summary>
        /// HTML-encodes the value before it is placed into the summary markup.
        /// </summary>
        public string Enc(string value)
        {
            // Null stays null, so concatenation renders nothing; otherwise characters such as <
            // and & become entities.
            return value == null ? null : WebUtility.HtmlEncode(value);
        }

        /// <summary>
        /// Only ever sets the address flag and never clears it, so one overlong field among several
        /// calls raises the warning. Null or empty values are skipped.
        /// </summary>
        public void CheckAddrLen(string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            if (value.Length > maxLength)
            {
                addressExceedsLength = true;
            }
        }

        public string CheckUnits(string units)
        {
            // This assigns the flag rather than only setting it, so its value reflects the last
            // units checked; BuildMsg reaches this once per message, through AddDrugInfo.
            invalidQuantityUnits = units == QuantityUnitCrossReference.UnspecifiedName;
            return Enc(units);
        }
    }
}
