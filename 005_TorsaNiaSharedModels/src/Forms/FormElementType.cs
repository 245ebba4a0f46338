/*
 * Kinds of form element; BranchForm is explicitly 6, the others 0–2.
 */
using System;

namespace TorsaNia.Shared.Models.Forms
{
    public enum FormElementType
    {
        Object,
        Folder,
        BranchObject,
        BranchForm = 6,
    }
}
