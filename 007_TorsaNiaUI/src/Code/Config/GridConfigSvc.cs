/*
 * Keeps a grid configuration-mode flag and passes each newly assigned value to an optional
 * callback.
 */
using System;
using Microsoft.AspNetCore.WebUtilities;

namespace TorsaNia.UI.Code.Config
{
   

    public class GridConfigSvc
    {
        private bool isConfigMode = false;

        public bool IsConfigMode
        {
            get { return isConfigMode; }
            set
            {
                isConfigMode = value;
                // Runs on every set, including one that repeats the current value, and is skipped
                // when no callback is assigned.
                ConfigModeChanged?.Invoke(value);
            }
        }

        public Action<bool> ConfigModeChanged { get; set; }

     
    }
}
