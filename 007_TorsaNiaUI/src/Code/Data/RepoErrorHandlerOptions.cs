/*
 * Error-handling switches: a not-found suppression flag, plus edit-conflict subcodes that start as
 * an empty list rather than null.
 */
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data
{
    public class RepoErrorHandlerOptions
    {
        public bool SuppressNotFoundErrors { get; set; }
        public List<EditConflictSubCode> SuppressMessageForEditConflicts { get; set; } = new List<EditConflictSubCode>();
    }
}
