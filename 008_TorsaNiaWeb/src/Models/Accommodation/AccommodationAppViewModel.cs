/*
 * Carries one accommodation application row to the web client as a flat set of labelled
 * properties. An instance is built either empty, for binding, or from an AccommodationAppView,
 * whose values are pulled in through Data.Mapper.MapAll in the ToModel direction. The class adds
 * no logic of its own beyond that. Term, Year, Site, Status and AssignedTo are held as strings
 * rather than as ids or enums.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Accommodation;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;
using System;
using Data = EvmeTra.WebAPI.Common.Data;

namespace TorsaNia.Web.Models.Accommodation
{
    [TypeScriptCodeGen]
    public class AccommodationAppViewModel : ModelBase
    {
        /// <summary>
        /// The parameterless constructor leaves every property at its default: null for the
        /// nullable and string ones, and false for PatientRestricted.
        /// </summary>
        public AccommodationAppViewModel() { }

        /// <summary>
        /// Nothing in this class assigns the properties directly, so what each one receives depends
        /// entirely on how MapAll pairs it with the view.
        /// </summary>
        public AccommodationAppViewModel(AccommodationAppView finderView)
        {
            Data.Mapper.MapAll(this, finderView, Data.MapDirection.ToModel);
        }

        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }

        [PropertyDescription(Label = "Accommodation App Id")]
        public int? AccommodationApplicationId { get; set; }

        [PropertyDescription(Label = "Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(Label = "First Name")]
        public string FirstName { get; set; }    

        [PropertyDescription(Label = "Name", Hint = "The Name of the Applicant.")]
        public string DisplayName { get; set; }

        [PropertyDescription(Label = "Phone #")]
        public string PhoneNumber { get; set; }

        [PropertyDescription(Label = "Email")]
        public string EmailAddress { get; set; }

        [PropertyDescription(Label = "Pronoun")]
        public string PreferredPronoun { get; set; }

        [PropertyDescription(Label = "Term", Hint = "The Term associated with the Accommodation Application.")]
        public string Term { get; set; }

        [PropertyDescription(Label = "Year", Hint = "The Year associated with the Accommodation Application.")]
        public string Year { get; set; }

        [PropertyDescription(Label = "Site", Hint = "The Site or Campus that the Accommodation Application is associated with.")]
        public string Site { get; set; }

        [PropertyDescription(Label = "Impact 1")]
        public string Impact1 { get; set; }

        [PropertyDescription(Label = "Impact 2")]
        public string Impact2 { get; set; }

        [PropertyDescription(Label = "Prev Accomodations")]
        public string PreviousAccommodations { get; set; }

        [PropertyDescription(Label = "Status")]
        public string Status { get; set; }

        /// <summary>
        /// This property is non-nullable, unlike the ids and dates, so it reads false whenever no
        /// value is supplied.
        /// </summary>
        [PropertyDescription(Label = "Patient Restricted")]
        public bool PatientRestricted { get; set; }

        [PropertyDescription(Label = "Assigned To")]
        public string AssignedTo { get; set; }

        [PropertyDescription(Label = "Note")]
        public string ReviewersNote { get; set; }

        [PropertyDescription(Label = "Create Date", Hint = "The Date that the Accommodation Application was created.")]
        public DateTime? CreateDate { get; set; }

        [PropertyDescription(Label = "Submitted Date")]
        public DateTime? SubmittedDate { get; set; }

        [PropertyDescription(Label = "Others Requested")]
        public string OtherAccommodationsRequested { get; set; }
    }
}
