/*
 * Saves three accommodation applications for one new patient. It then queries AccommodationAppView
 * through WebApiHost by patient, status and a submission date range. Only the pending application
 * submitted in the afternoon of the range's last day should match. The completed one and the later
 * pending one should be excluded.
 */
using System;
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Accommodation;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The accommodation panel: applications found by status and submission dates.</summary>
    public class AccommodationTests
    {
        [Fact]
        public void Applications_AreFoundByStatusAndSubmissionDates()
        {
            PatientBLL patient = TestData.Patient(TestData.Tag());
            AccommodationApplicationBLL App(AccommodationApplicationStatus status, DateTime submitted)
            {
                AccommodationApplicationBLL a = TestData.Factory.Create<AccommodationApplicationBLL>();
                a.PatientId = patient.PatientId;
                a.ApplicationStatus = status;
                a.SubmittedDate = submitted;
                a.Save();
                return a;
            }
            // Submitted at 15:00 on the SubmittedTo day, so it is found only if that bound covers
            // the whole day.
            App(AccommodationApplicationStatus.PendingReview, new DateTime(2024, 5, 2, 15, 0, 0));
            App(AccommodationApplicationStatus.Completed, new DateTime(2024, 5, 2, 9, 0, 0));
            // Pending, but a month later, outside the range.
            App(AccommodationApplicationStatus.PendingReview, new DateTime(2024, 6, 1));
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Get("api/AccommodationAppView?PatientId=" + patient.PatientId
                    + "&Status=" + (int)AccommodationApplicationStatus.PendingReview + "&SubmittedFrom=2024-05-01&SubmittedTo=2024-05-02");

                Assert.Equal(HttpStatusCode.OK, status);
                var found = body.Single();
                // The status comes back as display text, not as the enum's number.
                Assert.Equal(new object[] { "Pending Review", new DateTime(2024, 5, 2, 15, 0, 0) }, new object[] { (string)found["status"], (DateTime)found["submittedDate"] });
            }
        }
    }
}
