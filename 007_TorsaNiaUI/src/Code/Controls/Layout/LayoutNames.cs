namespace TorsaNia.UI.Code.Controls.Layout;

// The details display under the name the newer pages give it.

public class CyvirenDetailsDisplay : PhsDetailsDisplay { }

public class CyvirenDetailsDisplayItem : PhsDetailsDisplayItem { }
