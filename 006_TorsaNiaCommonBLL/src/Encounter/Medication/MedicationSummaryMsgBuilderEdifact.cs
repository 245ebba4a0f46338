/*
 * Renders an NCPDP EDIFACT prescription message as HTML sections for patient, drug, pharmacy and
 * prescriber, followed by a signing notice, with a warnings block placed before them. BuildMsg
 * clears the two warning flags and builds every section first. Only then does it call AddWarnings,
 * because AddPatientInfo and AddDrugInfo set those flags as side effects through CheckAddrLen and
 * CheckUnits. The static section methods can also be called on their own. Flags they set stay on
 * the thread until the next BuildMsg resets them. Text taken from the message passes through Enc
 * before being placed into the markup.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.Interfaces;
using SelveMex.Common.Shared.Interfaces.NCPDP;
using SelveMex.Common.Shared.Interfaces.NCPDP.CompoundDataElements;
using SelveMex.Common.Shared.Interfaces.NCPDP.Segments;

namespace TorsaNia.Common.BLL.Encounter.Medication
{
    /// <summary>
    /// Builds the HTML review summary for an EDIFACT NCPDP message. The warning flags are kept
    /// per thread, so concurrent calls do not see each other's warnings.
    /// </summary>
    public class MedicationSummaryMsgBuilderEdifact
    {
        private const string TitleStart = "<div class='mt-2 fw-bold'>";
        private const string TitleEnd = "</div>";
        private const string ContentStart = "<div class='ms-2'>";
        private const string ContentEnd = "</div>";
        private const string GreenSpanStart = "<span style='color:green'>";
        private const string GreenSpanEnd = "</span>";
        /// <summary>
        /// Set by CheckAddrLen when a stored patient address line or city is too long. AddWarnings
        /// reads it.
        /// </summary>
        [System.ThreadStatic]
        private static bool addressExceedsLength;
        /// <summary>
        /// Set by CheckUnits when the quantity unit code maps to the unspecified name. AddWarnings
        /// reads it.
        /// </summary>
        [System.ThreadStatic]
        private static bool invalidQuantityUnits;

        public string BuildMsg(NCPDPMessage payload, MedicationBLL med)
        {
            // Both flags are reset here because they are static and would otherwise carry over
            // from the previous message built on the same thread.
            addressExceedsLength = false;
            invalidQuantityUnits = false;

            var initialContent = $"{AddPatientInfo(payload, med)}{AddDrugInfo(payload, med)}" +
                                 $"{AddPharmacyInfo(payload)}{AddPrescriberInfo(payload)}" +
                                 $"{AddRequireSigningMsg(med)}";

            // The sections are built before AddWarnings runs, so the warnings reflect flags set
            // while building them, yet they still appear at the top of the output.
            return AddWarnings() + initialContent;
        }

        public static string AddRequireSigningMsg(MedicationBLL med)
        {
            // The full signing notice appears only when the medication requires signing and the
            // current user is its prescribing provider. Any other user gets a notice that
            // transmission waits for the prescriber's signature. A medication that needs no
            // signature adds nothing.
            if (med.RequiresSigning && med.PrescribingProviderId == DravivelUserBLL.User.DravivelUserId)
            {
                return "<div class='mt-2'>By completing the two-factor authentication protocol at this time, you are legally signing the prescription(s) and authorizing the transmission of the above information to the pharmacy for dispensing. The two-factor authentication protocol may only be completed by the practitioner whose name and DEA registration number appear above.<br><br>Please insert your personal token into an available USB slot and Click Ok to proceed with entering your token password in order to complete two-factor authentication, signing and transmitting this prescription.</div>";
            }
            if (med.RequiresSigning && med.PrescribingProviderId != DravivelUserBLL.User.DravivelUserId)
            {
                return "<div class='mt-2'>This Prescription will not be transmitted to the Pharmacy until the Prescribing Provider signs the Medication.</div>";
            }

            return "";
        }

        public static string AddWarnings()
        {
            var result = "";
            // The address warning assigns and the units warning appends, so both can appear, with
            // the address warning first.
            if (addressExceedsLength)
            {
                result =
                    "<p class='ss-warning'>Patient Address Line 1, Address Line 2, or City exceeds the maximum length that Dradara can receive.  Only what is shown will be sent.</p>";
            }

            if (invalidQuantityUnits)
            {
                result +=
                    "<p class='ss-warning'>The Quantity Units specified could not be translated to a standardized quantity units.</p>";
            }

            // With no flag set the block still renders, showing None under the heading.
            if (result == "")
            {
                return "<span class='fw-bold'>Warnings</span><p>None</p>";
            }

            return "<span class='fw-bold'>Warnings</span>" + result;
        }

        public static string AddPrescriberInfo(NCPDPMessage payload)
        {
            // Provider segments coded PC are treated as the prescriber, and only the first one is
            // used. Without one, the whole section is omitted.
            var prescriber = payload.FindAll<PVD>().FirstOrDefault(p => p.ProviderCoded.Value == "PC");
            if (prescriber == null)
            {
                return "";
            }

            // The first communication number qualified TE gives the phone, and the first reference
            // qualified DH gives the DEA number. Either one becomes an empty string when missing.
            var prescriberPhone = prescriber.CommunicationNumber.FirstOrDefault(c => c.CodeListQualifier.Value == "TE");
            var phone = prescriberPhone == null ? "" : prescriberPhone.CommunicationNum.Value;
            var prescriberDEA = prescriber.ReferenceNumber.FirstOrDefault(q => q.ReferenceQualifier.Value == "DH");
            var deaNumber = prescriberDEA == null ? "" : prescriberDEA.ReferenceNum.Value;

            // The interpolation inserts the markup constants, and its doubled braces become the
            // literal {0} to {8} placeholders that string.Format then fills in argument order.
            return string.Format($"{TitleStart}Prescriber Info{TitleEnd}{ContentStart}" +
                                 $"Name: {{0}}, {{1}}  Address: {{2}} Address Line 2: {{3}}  City: {{4}}  State: {{5}}  " +
                                 $"Zip: {{6}}  Phone: {{7}} DEA Number: {{8}}{ContentEnd}", Enc(prescriber.Name.PartyName.Value),
                                                                                            Enc(prescriber.Name.FirstName.Value),
                                                                                            Enc(prescriber.Address.StreetNumberPOBox.Value),
                                                                                            Enc(prescriber.Address.PlaceLocation.Value),
                                                                                            Enc(prescriber.Address.CityName.Value),
                                                                                            Enc(prescriber.Address.CountrySubEntityId.Value),
                                                                                            Enc(prescriber.Address.PostCodeID.Value),
                                                                                            Enc(phone),
                                                                                            Enc(deaNumber));
        }

        public static string AddPharmacyInfo(NCPDPMessage payload)
        {
            // The pharmacy is the first provider segment coded P2. Unlike the prescriber, it shows
            // a single party name and only one address line.
            var pharmacy = payload.FindAll<PVD>().FirstOrDefault(p => p.ProviderCoded.Value == "P2");
            
            if (pharmacy == null)
            {
                return "";
            }

            var pharmacyPhone = pharmacy.CommunicationNumber.FirstOrDefault(p => p.CodeListQualifier.Value == "TE");
            var phone = pharmacyPhone == null ? "" : pharmacyPhone.CommunicationNum.Value;

			return string.Format($"{TitleStart}Pharmacy Info{TitleEnd}{ContentStart}" +
                                 $"Name: {{0}}  Address: {{1}}  City: {{2}}  State: {{3}}  Zip: {{4}}  " +
                                 $"Phone Number: {{5}}{ContentEnd}", Enc(pharmacy.PartyName.Value),
                                                                     Enc(pharmacy.Address.StreetNumberPOBox.Value),
                                                                     Enc(pharmacy.Address.CityName.Value),
                                                                     Enc(pharmacy.Address.CountrySubEntityId.Value),
                                                                     Enc(pharmacy.Address.PostCodeID.Value),
                                                                     Enc(phone));
        }

        public static string AddDrugInfo(NCPDPMessage payload, MedicationBLL med)
        {
            // First throws if no DRU segment has item description identifier P, so such a message
            // fails the whole summary rather than omitting the section.
            var drug = payload.FindAll<DRU>().First(d => d.Drug.ItemDescriptionIdentifier.Value == "P");
            var drugData = drug.Drug;
            var description = drugData.ItemDescription.Value;
            // When description 2 is present, parts 2 to 4 concatenated replace description 1
            // instead of being appended to it.
            if (!string.IsNullOrEmpty(drugData.ItemDescription2.Value))
            {
                description = drugData.ItemDescription2.Value + drugData.ItemDescription3.Value + drugData.ItemDescription4.Value;
            }

            var quantityCde = QuantityHelper.GetQuantity(drug.Quantity);
            
            // Days supply comes from the first date entry qualified ZDS, or is empty if there is
            // none.
            var zdsDate = drug.Date.FirstOrDefault(d => d.DateTimePeriodQualifier.Value == "ZDS");
            var daysSupply = zdsDate == null ? "" : zdsDate.DateTimePeriod.Value;
            // Refills come from the first quantity qualified R or A. First throws if neither
            // exists.
            var refills = drug.Quantity2
                                .First(q => q.QuantityQualifier.Value == "R" || q.QuantityQualifier.Value == "A").Quantity
                                .Value;

            // An earliest fill date is shown only when the DEA schedule equals the text Get106Text
            // returns for 2 and a date qualified 07 exists. Otherwise it is empty.
            var earliestFillDate = drugData.DEASchedule.Value == DEAControlledSubstances.Get106Text("2") && drug.Date.FirstOrDefault(d => d.DateTimePeriodQualifier.Value == "07") != null 
                                  ? drug.Date.First(d => d.DateTimePeriodQualifier.Value == "07").DateTimePeriod.Value
                                  : "";

            // Placeholders are numbered out of order. Strength uses {10} and Earliest Fill Date
            // uses {11}, matching the last two arguments. The units argument goes through
            // CheckUnits, which encodes it and updates the units flag. Date Written takes the date
            // qualified 85 through First, so a message without that date throws. Notes to
            // pharmacist join all free-text values with no separator.
            return string.Format($"{TitleStart}Prescribed{TitleEnd}{ContentStart}" +
                                 $"Description: {GreenSpanStart}{{0}}{GreenSpanEnd}" +
                                 $"  Sig: {{1}}  Strength: {{10}}" +
                                 $"Quantity: {{2}} {{3}}  Days Supply: {{4}}  Refills: {{5}}  DAW: {{6}}  Prior Auth: {{7}}  Notes to Pharmacist: {{8}}  " +
                                 $"Date Written: {{9}} Earliest Fill Date: {{11}}{ContentEnd}",
                                 Enc(description),
                                 Enc(drug.Directions.Dosage.Value + drug.Directions.Dosage2.Value),
                                 Enc(quantityCde.Quantity.Value),
								CheckUnits(QuantityUnitCrossReference.NameFromCode(quantityCde.PotencyUnitCode.Value)),
                                 Enc(daysSupply),
                                 Enc(refills),
                                 Enc(drug.ProductServiceSubstitutionCoded.Value),
                                 Enc(drug.ReferenceNumber.ReferenceNum.Value),
                                 Enc(drug.FreeText.Aggregate("", (agg, next) => agg + next.Value)),
                                 Enc(drug.Date.First(d => d.DateTimePeriodQualifier.Value == "85").DateTimePeriod.Value),
                                 Enc(drugData.FreeText.ToString()),
                                 Enc(earliestFillDate));
        }

        public static string AddPatientInfo(NCPDPMessage payload, MedicationBLL med)
        {
            // The displayed patient details come from the PTT segment of the message. The length
            // check below uses the locally stored patient instead.
            var patient = payload.Find<PTT>();
            var patInfo = string.Format($"{TitleStart}Patient Info{TitleEnd}{ContentStart}" +
                                        $"Name: {GreenSpanStart}{{0}}{GreenSpanEnd}, {{1}}</span>  DOB: {{2}}  Gender: {{3}}", 
                                        Enc(patient.Name.PartyName.Value),
                                        Enc(patient.Name.FirstName.Value),
                                        Enc(patient.CenturyDate.Value), 
                                        Enc(patient.GenderCoded.Value));
            // Only the first communication number qualified TE is used. It becomes empty when
            // missing.
            var patientPhone = patient.CommunicationNumbers.FirstOrDefault(t => t.CodeListQualifier.Value == "TE");
            var phone = patientPhone == null ? "" : patientPhone.CommunicationNum.Value;

            patInfo += string.Format($"Address Line 1: {{0}}  Address Line 2: {{1}}  City: {{2}}  State: {{3}}  Zip: {{4}}  Phone:  {{5}}{ContentEnd}",
                                         Enc(patient.Address.StreetNumberPOBox.Value),
                                         Enc(patient.Address.PlaceLocation.Value), 
                                         Enc(patient.Address.CityName.Value),
                                         Enc(patient.Address.CountrySubEntityId.Value), 
                                         Enc(patient.Address.PostCodeID.Value),
                                         Enc(phone)); 

            // The patient is loaded through the medication's PatientId. With no primary address,
            // no length check runs and no address warning is raised.
            var patLocal = Finder<PatientBLL>.Load(med.PatientId.Value);
            if (patLocal.PrimaryAddress == null)
            {
                return patInfo;
            }

			// Each field is checked separately against 35 characters. For example, a 36-character
			// city sets the address warning, while a 35-character one does not.
			CheckAddrLen(patLocal.PrimaryAddress.AddressLine1, 35);
			CheckAddrLen(patLocal.PrimaryAddress.AddressLine2, 35);
			CheckAddrLen(patLocal.PrimaryAddress.City, 35);
            
            return patInfo;
        }

		public static string Enc(string value)
		{
			// Null passes through unchanged, and string.Format renders a null argument as empty
			// text.
			if (value == null)
				return null;
			// HtmlEncode escapes markup characters, so "A & B" is shown as "A &amp; B" in the
			// HTML.
			return WebUtility.HtmlEncode(value);
		}

	    public static void CheckAddrLen(string value, int maxLength)
	    {
		    // Null or empty values never set the flag. Here the flag is only ever set to true,
		    // never cleared, so one long field is enough.
		    if (string.IsNullOrEmpty(value))
			    return;

		    if (value.Length > maxLength)
			    addressExceedsLength = true;
	    }

	    public static string CheckUnits(string units)
	    {
		    // The flag is assigned rather than combined, so the latest call decides its value. The
		    // unit name is encoded whether or not it is valid.
		    invalidQuantityUnits = (units == QuantityUnitCrossReference.UnspecifiedName);
		    return Enc(units);
	    }
	}
}
