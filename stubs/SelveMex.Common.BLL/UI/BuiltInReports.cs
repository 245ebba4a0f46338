// Stand-in for the framework's built-in reports (patient forms, outbound referrals, lab requisitions and
// specimen labels): each prints its records' fields as a plain PDF.
using System;
using System.IO;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Interfaces.Transform.Lab;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Patient.Forms;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.UI.Report.Lab;

namespace SelveMex.Common.UI.Report
{
    /// <summary>Makes the reports (ToFactory: Create&lt;T&gt;() resolves T).</summary>
    public interface IReportFactory
    {
        T Create<T>();
    }

    /// <summary>A requisition or a specimen label of a lab order, printed from the task that sent it.</summary>
    public interface ILabReqReport
    {
        void PrintToStream(LabInterfaceTaskBLL labTask, Stream stream);
    }

    /// <summary>Prints a requisition and records who printed it and when on the task.</summary>
    public class LabReqPrinter
    {
        private readonly DravivelUserBLL currentUser;
        private readonly ITransFactory transFactory;

        public LabReqPrinter([CurrentUser] DravivelUserBLL currentUser, ITransFactory transFactory)
        {
            this.currentUser = currentUser;
            this.transFactory = transFactory;
        }

        public void PrintReq(ILabReqReport report, LabInterfaceTaskBLL labTask, Action<ILabReqReport> print)
        {
            print(report);
            using (TransBLL trans = transFactory.CreateTrans())
            {
                trans.LockedObjects.Add(labTask);
                labTask.ReqPrintedBy = currentUser.DravivelUserId;
                labTask.ReqPrintedDate = DateTime.Now;
                labTask.Save(trans);
                trans.Commit();
            }
        }
    }

    public abstract class RecordReportBase
    {
        protected RecordReportBase(IEntityFinder finder)
        {
            Finder = finder;
        }

        protected IEntityFinder Finder { get; }

        protected PlainPdf PatientPdf(string title, int? patientId)
        {
            PatientBLL patient = patientId.HasValue ? Finder.SafeLoad<PatientBLL>(patientId.Value) : null;
            var pdf = new PlainPdf(title);
            if (patient != null)
                pdf.Line("Patient: " + patient.DisplayName + (patient.DateOfBirth.HasValue ? "   DOB: " + PlainPdf.Text(patient.DateOfBirth.Value) : ""))
                   .Line("");
            return pdf;
        }
    }
}

namespace SelveMex.Common.UI.Report.Patient
{
    public class PatientFormReport : RecordReportBase
    {
        public PatientFormReport(IEntityFinder finder) : base(finder)
        {
        }

        public void PrintToStream(Stream stream, int patientFormId, int patientId)
        {
            PatientFormBLL form = Finder.Load<PatientFormBLL>(patientFormId);
            PatientPdf("Patient Form: " + form.Name, patientId).Record(form).Save(stream);
        }
    }

    public class PatientApptFormReport : RecordReportBase
    {
        public PatientApptFormReport(IEntityFinder finder) : base(finder)
        {
        }

        public void PrintToStream(Stream stream, int patientFormId, int appointmentId)
        {
            PatientFormBLL form = Finder.Load<PatientFormBLL>(patientFormId);
            PatientApptBLL appt = Finder.SafeLoad<PatientApptBLL>(appointmentId);
            PatientPdf("Patient Form: " + form.Name, form.PatientId)
                .Line(appt == null ? "" : "Appointment: " + PlainPdf.Text(appt.StartDate)).Record(form).Save(stream);
        }
    }
}

namespace SelveMex.Common.UI.Report.Referrals
{
    public class ReferralOutboundReport : RecordReportBase
    {
        public ReferralOutboundReport(IEntityFinder finder) : base(finder)
        {
        }

        public void PrintToStream(Stream stream, int referralOutboundId)
        {
            ReferralOutboundBLL referral = Finder.Load<ReferralOutboundBLL>(referralOutboundId);
            PatientPdf("Outbound Referral", referral.PatientId).Record(Finder.Load<ReferralOutboundView>(referralOutboundId)).Save(stream);
        }
    }
}

namespace SelveMex.Common.UI.Report.Lab
{
    /// <summary>A requisition: the order's task and the labs of its encounter.</summary>
    public abstract class LabReqReportBase : RecordReportBase, ILabReqReport
    {
        private readonly string title;

        protected LabReqReportBase(IEntityFinder finder, string title) : base(finder)
        {
            this.title = title;
        }

        public virtual void PrintToStream(LabInterfaceTaskBLL labTask, Stream stream)
        {
            PlainPdf pdf = PatientPdf(title, labTask.PatientId).Line("Order sent: " + PlainPdf.Text(labTask.SendDate)).Line("");
            foreach (LabBLL lab in Finder.Search<LabBLL>("LAB_ID", new Predicate("ENCOUNTER_ID", Operator.Equal, labTask.EncounterId)))
                pdf.Record(lab);
            pdf.Save(stream);
        }
    }

    public class StandardLabReqReport : LabReqReportBase
    {
        public StandardLabReqReport(IEntityFinder finder) : base(finder, "Lab Requisition")
        {
        }
    }

    public class QuestReqReport : LabReqReportBase
    {
        public QuestReqReport(IEntityFinder finder) : base(finder, "Quest Lab Requisition")
        {
        }
    }

    public class LabCorpReqReport : LabReqReportBase
    {
        public LabCorpReqReport(IEntityFinder finder) : base(finder, "LabCorp Lab Requisition")
        {
        }
    }

    /// <summary>A specimen label: the patient and the order.</summary>
    public abstract class SpecimenLabelReportBase : RecordReportBase, ILabReqReport
    {
        protected SpecimenLabelReportBase(IEntityFinder finder) : base(finder)
        {
        }

        public void PrintToStream(LabInterfaceTaskBLL labTask, Stream stream) =>
            PatientPdf("Specimen", labTask.PatientId).Line("Order: " + labTask.InterfaceTaskId).Line("Sent: " + PlainPdf.Text(labTask.SendDate)).Save(stream);
    }

    public class StandardSpecimenLabelILinkReport : SpecimenLabelReportBase
    {
        public StandardSpecimenLabelILinkReport(IEntityFinder finder) : base(finder)
        {
        }
    }

    public class QuestSpecimenLabelILinkReport : SpecimenLabelReportBase
    {
        public QuestSpecimenLabelILinkReport(IEntityFinder finder) : base(finder)
        {
        }
    }
}
