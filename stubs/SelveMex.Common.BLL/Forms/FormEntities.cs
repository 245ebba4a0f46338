// Stand-in for the framework's form records: a form's definition, and the filled-in form an encounter or a patient keeps.
using SelveMex.Common.BLL.Forms;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Forms
{
    public partial class FrmBLL
    {
        /// <summary>The form's objects and their actions (the XML of Form).</summary>
        [PropertyDescription(FieldName = "DEFINITION")] public string Definition { get; set; }
    }
}

namespace SelveMex.Common.BLL.Encounter
{
    public partial class EncounterFormBLL
    {
        private Form form;

        /// <summary>The filled-in form, kept in FORM_DATA.</summary>
        public Form Form
        {
            get => form;
            set => form = value;
        }

        [PropertyDescription(FieldName = "FORM_DATA")]
        public string FormData
        {
            get => form?.ToString();
            set => form = string.IsNullOrEmpty(value) ? null : Form.Parse(value);
        }
    }
}

namespace SelveMex.Common.BLL.Patient.Forms
{
    public partial class PatientFormBLL
    {
        private Form form;

        /// <summary>The form as the patient filled it in, kept in FORM_DATA.</summary>
        public Form Form
        {
            get => form;
            set => form = value;
        }

        [PropertyDescription(FieldName = "FORM_DATA")]
        public string FormData
        {
            get => form?.ToString();
            set => form = string.IsNullOrEmpty(value) ? null : Form.Parse(value);
        }
    }
}
