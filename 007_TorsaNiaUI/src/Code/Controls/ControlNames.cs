namespace TorsaNia.UI.Code.Controls;

// The controls under the names the newer pages give them.

public class CyvirenDropDownButton : PhsDropDownButton { }

public class CyvirenNavLink : PhsNavLink { }

public class CyvirenPatientFinderEditor : PhsPatientFinderEditor { }
