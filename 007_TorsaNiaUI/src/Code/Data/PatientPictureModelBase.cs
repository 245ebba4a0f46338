/*
 * Holds a patient picture record as change-notifying properties on ModelBase: a patient
 * identifier, an image type and the image as a string. Each setter returns early on an equal
 * value; otherwise it stores the value and calls OnPropertyChanged with the new value and the
 * property's name.
 */
namespace TorsaNia.UI.Code.Data;

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

public class PatientPictureModelBase : ModelBase
{
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Patient Id")]
    public virtual int? PatientId
    {
        get
        {
            return this._patientId;
        }
        set
        {
            // Lifted equality: null to 0 counts as a change, while null to null does not.
            if((value == this._patientId))
            {
                return;
            }
            this._patientId = value;
            this.OnPropertyChanged(value, "PatientId");
        }
    }
    private int? _patientId;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Type", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Image Type")]
    public virtual string ImageType
    {
        get
        {
            return this._imageType;
        }
        set
        {
            if(value == this._imageType)
            {
                return;
            }
            this._imageType = value;
            this.OnPropertyChanged(value, "ImageType");
        }
    }
    private string _imageType;
    
    [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image", Description = "", Hint = "", ParentTable = "")]
    [DisplayName("Image")]
    public virtual string Image
    {
        get
        {
            return this._image;
        }
        set
        {
            // String equality compares lengths before content. Reassigning identical image text
            // raises nothing, and nothing here keeps ImageType consistent with Image.
            if(value == this._image)
            {
                return;
            }
            this._image = value;
            this.OnPropertyChanged(value, "Image");
        }
    }
    private string _image;
}
