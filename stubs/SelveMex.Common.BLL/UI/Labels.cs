// Stand-in for the framework's labels: a label prints the columns its definition names (one column name
// a line; all the record's columns when it names none) of the record it is printed for, as a plain PDF.
using System;
using System.Data;
using System.IO;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Labels;
using SelveMex.Common.BLL.Medication;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.Shared;
using SelveMex.Common.UI.Report;

namespace SelveMex.Common.UI.Labels
{
    public interface ILabelReport
    {
        void PrintToStream(Stream stream, IDB db);
    }

    /// <summary>Makes the labels (ToFactory: each method hands entityId and label to the label's constructor).</summary>
    public interface ILabelFactory
    {
        AppointmentLabel CreateAppointmentLabel(int entityId, LabelBLL label);
        PatientLabel CreatePatientLabel(int entityId, LabelBLL label);
        EncounterLabel CreateEncounterLabel(int entityId, LabelBLL label);
        MedicationLabel CreateMedicationLabel(int entityId, LabelBLL label);
        MedicationFillLabel CreateMedicationFillLabel(int entityId, LabelBLL label);
        LabLabel CreateLabLabel(int entityId, LabelBLL label);
        RadiologyLabel CreateRadiologyLabel(int entityId, LabelBLL label);
    }

    public abstract class LabelReportBase : ILabelReport
    {
        private readonly Type recordType;
        private readonly int entityId;
        private readonly LabelBLL label;

        protected LabelReportBase(Type recordType, int entityId, LabelBLL label)
        {
            this.recordType = recordType;
            this.entityId = entityId;
            this.label = label;
        }

        public void PrintToStream(Stream stream, IDB db)
        {
            EntityMap map = EntityMap.For(recordType);
            string[] named = (label.LabelDefinition ?? "").Split(new[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Trim().ToUpperInvariant()).Where(c => map.Fields.Any(f => f.FieldName == c)).ToArray();
            string[] columns = named.Length > 0 ? named
                : map.Fields.Where(f => f.Property.DeclaringType != typeof(EntityBase) && f.Type != typeof(byte[])).Select(f => f.FieldName).ToArray();
            DataTable rows = db.Search(map.TableName, columns, "", new Predicate(map.KeyField, Operator.Equal, entityId)).Tables[0];
            var pdf = new PlainPdf(label.Name);
            foreach (DataRow row in rows.Rows)
                foreach (string column in columns.Where(c => row[c] != DBNull.Value))
                    pdf.Line(PlainPdf.Text(row[column]));
            pdf.Save(stream);
        }
    }

    public class AppointmentLabel : LabelReportBase
    {
        public AppointmentLabel(int entityId, LabelBLL label) : base(typeof(PatientApptBLL), entityId, label) { }
    }

    public class PatientLabel : LabelReportBase
    {
        public PatientLabel(int entityId, LabelBLL label) : base(typeof(PatientBLL), entityId, label) { }
    }

    public class EncounterLabel : LabelReportBase
    {
        public EncounterLabel(int entityId, LabelBLL label) : base(typeof(EncounterBLL), entityId, label) { }
    }

    public class MedicationLabel : LabelReportBase
    {
        public MedicationLabel(int entityId, LabelBLL label) : base(typeof(MedicationBLL), entityId, label) { }
    }

    public class MedicationFillLabel : LabelReportBase
    {
        public MedicationFillLabel(int entityId, LabelBLL label) : base(typeof(MedicationFillBLL), entityId, label) { }
    }

    public class LabLabel : LabelReportBase
    {
        public LabLabel(int entityId, LabelBLL label) : base(typeof(LabBLL), entityId, label) { }
    }

    public class RadiologyLabel : LabelReportBase
    {
        public RadiologyLabel(int entityId, LabelBLL label) : base(typeof(RadiologyBLL), entityId, label) { }
    }
}
