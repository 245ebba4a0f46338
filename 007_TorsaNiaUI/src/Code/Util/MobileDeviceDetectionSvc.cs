namespace TorsaNia.UI.Code.Util;

public class MobileDeviceDetectionSvc
{
    public bool IsMobile { get; set; }
    public bool IsIOS { get; set; }    
    public bool IsIPad { get; set; }

    /// <summary>
    /// iPads are counted as mobile but excluded here.
    /// </summary>
    public bool IsNonIPadMobile
    {
        get
        {
            return IsMobile && !IsIPad;
        }
    }
}
