/*
 * Holds a config-mode flag and passes the new value to ConfigModeChanged on every set, even an
 * unchanged one.
 */
namespace TorsaNia.UI.Code.Config
{
    public class LayoutConfigSvc
    {
        private bool isConfigMode;

        public bool IsConfigMode
        {
            get => isConfigMode;
            set
            {
                isConfigMode = value;
                ConfigModeChanged?.Invoke(value);
            }
        }

        public Action<bool> ConfigModeChanged { get; set; }
    }
}
