namespace TorsaNia.UI.Code.Controls.Editors;

// The editors under both names the pages give them: each Cyviren editor is its Phs one and each
// Phs editor its Cyviren one.

public class CyvirenCheckBox<T> : PhsCheckBox<T> { }

public class CyvirenCombo<TValue> : PhsCombo<TValue> { }

public class CyvirenComboEnum<TValue> : PhsComboEnum<TValue> { }

public class CyvirenCredentialInput : PhsCredentialInput { }

public class CyvirenDateInput : PhsDateInput { }

public class CyvirenDateTimeEdit : PhsDateTimeEdit { }

public class CyvirenHtmlEditor2 : PhsHtmlEditor2 { }

public class CyvirenSpinEdit<TItem> : PhsSpinEdit<TItem> { }

public class CyvirenTimeEdit : PhsTimeEdit { }

public class PhsButtonEdit : CyvirenButtonEdit { }

public class PhsComboLookup : CyvirenComboLookup { }

public class PhsDateEdit : CyvirenDateEdit { }

public class PhsDropDownList<TValue> : CyvirenDropDownList<TValue> { }

public class PhsMemo : CyvirenMemo { }

public class PhsTextBox : CyvirenTextBox { }
