using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Request model for an inline amendment, holding the HTML to replace and the text to put in
    /// its place.
    /// </summary>
    public class MakeInlineAddendumModelBase : ModelBase
    {
        private string _oldHtml;
        private string _replacementText;

        /// <remarks>
        ///Required = True 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Old Html  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Old Html", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Old Html")]
        [Required(ErrorMessage = "Old Html is required")]
        public virtual string OldHtml
        {
            // Required, so null, empty or whitespace HTML fails validation. The setter does not
            // parse or check the markup.
            get { return _oldHtml; }
            set
            {
                if (value == _oldHtml) return;
                _oldHtml = value;
                OnPropertyChanged(value);
            }
        }
        /// <remarks>
        ///Required = False 
        ///Max Length = 0  
        ///Scale = 0  
        ///Logical Field Type = None  
        ///Label = Replacement Text  
        ///Description = 
        ///Hint = 
        ///ParentTable = 
        /// </remarks>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Replacement Text", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Replacement Text")]
        public virtual string ReplacementText
        {
            // Optional, so null or empty replacement text passes validation.
            get { return _replacementText; }
            set
            {
                if (value == _replacementText) return;
                _replacementText = value;
                OnPropertyChanged(value);
            }
        }
    }
}
