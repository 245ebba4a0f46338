// Stand-in for the framework's forms engine: a form (its definition in FRM.DEFINITION, XML) of objects whose values turn code actions on and off.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using SelveMex.Common.BLL.Encounter.CodeAction;
using SelveMex.Common.BLL.Forms.FormElements;
using SelveMex.Common.Shared.Exceptions;

namespace SelveMex.Common.BLL.Forms
{
    /// <summary>What a change of a form object's value asks of its actions.</summary>
    public enum ActionState
    {
        None,
        ToAdd,
        ToRemove
    }

    /// <summary>How an action stands after a change: to add, to remove, or matched by another object (so removed with this one).</summary>
    public enum MatchResult
    {
        NoMatch,
        ToAdd,
        ToRemove,
        OtherMatch
    }

    public delegate void ActionStateChangedHandler(IList<ActionHolder> changedActions);

    /// <summary>An action of a form object and what is to be done with it.</summary>
    public class ActionHolder
    {
        /// <summary>An action to add (as a scenario's codes are).</summary>
        public ActionHolder(object action) : this(action, MatchResult.ToAdd)
        {
        }

        public ActionHolder(object action, MatchResult matchResult)
        {
            Action = action;
            State = matchResult == MatchResult.ToAdd ? ActionState.ToAdd
                : matchResult == MatchResult.ToRemove || matchResult == MatchResult.OtherMatch ? ActionState.ToRemove
                : ActionState.None;
        }

        public object Action { get; }

        public ActionState State { get; }
    }

    /// <summary>Something a form object does when it is set or cleared.</summary>
    public abstract class FormAction
    {
        /// <summary>The action's id, kept on what it adds so that clearing the object removes it again.</summary>
        [XmlAttribute]
        public string Guid { get; set; }

        [XmlIgnore]
        public Form Form { get; internal set; }
    }

    /// <summary>Finds the earlier forms of a patient whose values a new form takes as defaults.</summary>
    public class DefaultFormFinder
    {
        private readonly IEntityFinder finder;

        public DefaultFormFinder(IEntityFinder finder)
        {
            this.finder = finder;
        }
    }

    [XmlRoot("Form")]
    public class Form : BaseObject
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Form));

        /// <summary>The id of this form in its encounter (no "_": a form object's context string starts with it and "_").</summary>
        [XmlAttribute]
        public string UniqueID { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int FrmId { get; set; }

        /// <summary>The name the form is shown under, where it differs from Name.</summary>
        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlElement("Object", typeof(FormObject))]
        [XmlElement("Text", typeof(TextFormObject))]
        [XmlElement("CheckBox", typeof(CheckBoxFormObject))]
        [XmlElement("YesNo", typeof(YesNoFormObject))]
        [XmlElement("DropDownList", typeof(DropDownListFormObject))]
        [XmlElement("MultiEntry", typeof(MultiEntryFormObject))]
        [XmlElement("Info", typeof(InfoFormObject))]
        [XmlElement("Numeric", typeof(NumericFormObject))]
        [XmlElement("DateTime", typeof(DateTimeFormObject))]
        [XmlElement("Upload", typeof(UploadFormObject))]
        public List<FormObject> Objects { get; set; } = new List<FormObject>();

        /// <summary>The forms placed inside this one, after its own objects.</summary>
        [XmlElement("SubForm")]
        public List<SubFormObject> SubForms { get; set; } = new List<SubFormObject>();

        public override string ContextString => UniqueID;

        [XmlIgnore]
        public override IEnumerable<FormElement> FormElements => Objects.Where(o => !o.Deleted).Cast<FormElement>().Concat(SubForms);

        /// <summary>The objects of the form and of its sub-forms.</summary>
        private IEnumerable<FormObject> AllObjects => Objects.Concat(SubForms.SelectMany(f => f.Objects));

        [XmlIgnore]
        public IEntityFinder EntityFinder { get; set; }

        [XmlIgnore]
        public ITransFactory TransFactory { get; set; }

        [XmlIgnore]
        public IDB DB { get; set; }

        public event ActionStateChangedHandler ActionStateChanged;

        /// <summary>A new form from the definition of FRM row frmId.</summary>
        public static Form Load(int frmId, ITransFactory transFactory, IEntityFinder finder, IDB db)
        {
            FrmBLL frm = finder.Load<FrmBLL>(frmId);
            Form form = string.IsNullOrEmpty(frm.Definition) ? new Form() : Parse(frm.Definition);
            form.UniqueID = System.Guid.NewGuid().ToString("N");
            form.FrmId = frmId;
            form.Name = frm.Name;
            foreach (FormObject o in form.AllObjects)
                foreach (FormAction a in o.Actions.Where(a => string.IsNullOrEmpty(a.Guid)))
                    a.Guid = System.Guid.NewGuid().ToString();
            form.EntityFinder = finder;
            form.TransFactory = transFactory;
            form.DB = db;
            return form;
        }

        public static Form Parse(string xml)
        {
            var form = (Form)Serializer.Deserialize(new StringReader(xml));
            form.Attach();
            return form;
        }

        public override string ToString()
        {
            var writer = new StringWriter();
            Serializer.Serialize(writer, this);
            return writer.ToString();
        }

        private void Attach()
        {
            foreach (FormObject o in Objects)
                Attach(o, 1);
            foreach (SubFormObject sub in SubForms)
            {
                Attach(sub, 1);
                foreach (FormObject o in sub.Objects)
                    Attach(o, 2);
            }
        }

        private void Attach(FormElement element, int level)
        {
            element.Form = this;
            element.Level = level;
            element.Actions.ForEach(a => a.Form = this);
        }

        /// <summary>Sets each object that has a default value to it, raising ActionStateChanged as it goes.</summary>
        public void LoadDefaults(int PatientId, DefaultFormFinder defaultFormFinder)
        {
            Attach();
            foreach (FormObject o in AllObjects.Where(o => !string.IsNullOrEmpty(o.Default) && string.IsNullOrEmpty(o.Value)))
                o.EditValue = o.Default;
        }

        /// <summary>Every element of the form, nested ones too, in order.</summary>
        public IEnumerable<FormElement> GetFlattenedView() => AllObjects.Where(o => !o.Deleted);

        public FormElement FindByContextString(string contextString)
        {
            Attach();
            return AllObjects.FirstOrDefault(o => !o.Deleted && o.ContextString == contextString);
        }

        /// <summary>The required objects that have no value yet (with lockedToo, read-only ones as well).</summary>
        public IEnumerable<FormObject> GetRequiredFieldsRemaining(bool lockedToo) =>
            AllObjects.Where(o => o.Required && !o.Deleted && string.IsNullOrEmpty(o.Value) && (lockedToo || !o.ReadOnly));

        internal void RaiseActionStateChanged(IList<ActionHolder> changed)
        {
            if (changed.Count > 0)
                ActionStateChanged?.Invoke(changed);
        }
    }
}

namespace SelveMex.Common.BLL.Forms.FormElements
{
    public abstract class FormElement : BaseObject
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Text { get; set; }

        [XmlIgnore]
        public Form Form { get; internal set; }

        /// <summary>Names the element in its encounter: the form's UniqueID, "_", the element's id.</summary>
        public override string ContextString => Form?.UniqueID + "_" + Id;

        /// <summary>The element's caption (its Text).</summary>
        public string Label => Text;

        [XmlAttribute]
        public string Font { get; set; }

        [XmlAttribute]
        public string Color { get; set; }

        public virtual FormElementType FormElementType => FormElementType.Object;

        [XmlElement("DiagnosisAction", typeof(DiagnosisCodeAction))]
        [XmlElement("ProcedureAction", typeof(ProcedureCodeAction))]
        [XmlElement("LabAction", typeof(LabCodeAction))]
        [XmlElement("RadiologyAction", typeof(RadiologyCodeAction))]
        [XmlElement("ImmunizationAction", typeof(ImmunizationCodeAction))]
        [XmlElement("HealthResourceAction", typeof(HealthResourceCodeAction))]
        [XmlElement("MedFavoriteAction", typeof(MedFavoriteCodeAction))]
        [XmlElement("OutsideMedAction", typeof(OutsideMedCodeAction))]
        [XmlElement("LocalInvMedAction", typeof(LocalInvMedCodeAction))]
        [XmlElement("InHouseMedAction", typeof(InHouseMedCodeAction))]
        public List<FormAction> Actions { get; set; } = new List<FormAction>();
    }

    /// <summary>A checkbox (its value "true" or empty) or a text object; a value turns its actions on, clearing it turns them off.</summary>
    public class FormObject : FormElement
    {
        [XmlAttribute]
        public string Type { get; set; }

        [XmlAttribute]
        public string Default { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        [XmlAttribute]
        public bool ReadOnly { get; set; }

        [XmlAttribute]
        public bool Required { get; set; }

        /// <summary>How the object is named in the chart note ("{Chief Complaint}").</summary>
        [XmlAttribute]
        public string ChartNotePhrase { get; set; }

        [XmlAttribute]
        public bool Deleted { get; set; }

        public bool IsCheckbox => string.Equals(Type, "Checkbox", StringComparison.OrdinalIgnoreCase);

        /// <summary>The value as it is stored.</summary>
        public string EditValueAsString => Value;

        public virtual FormObjectType FormObjectType => IsCheckbox ? FormObjectType.CheckBox : FormObjectType.Text;

        private static bool IsOn(string value) => !string.IsNullOrEmpty(value) && !string.Equals(value, "false", StringComparison.OrdinalIgnoreCase);

        [XmlIgnore]
        public string EditValue
        {
            get => Value;
            set
            {
                bool was = IsOn(Value);
                Value = value;
                if (was != IsOn(value))
                    Form?.RaiseActionStateChanged(Actions.Select(a => new ActionHolder(a, IsOn(value) ? MatchResult.ToAdd : MatchResult.ToRemove)).ToList());
            }
        }

        /// <summary>Takes the object (a phrase) out of the form.</summary>
        public void Delete()
        {
            Deleted = true;
            Value = null;
        }
    }
}
