/*
 * Names the two ways a patient finder can appear: default or dialog.
 */
namespace TorsaNia.UI.Code.PatientWorkPlace {

    public enum PatientFinderMode {
        Default,
        Dialog
    }

}
