/*
 * A result that holds either the list of added immunizations or an error. Each constructor sets
 * only one of the two, and HasError tests Error.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.ResponseError;


namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public class QuickAddResponse : IResponseError
    {
        public QuickAddResponse(List<ImmunizationBLL> addedImmunizations)
        {
            AddedImmunizations = addedImmunizations;
        }

        public QuickAddResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public ResponseErrorBase Error { get; set; }
        public bool HasError => Error != null;

        /// <summary>
        /// This list is get-only, so only the list constructor sets it. After the error constructor
        /// it stays null.
        /// </summary>
        public List<ImmunizationBLL> AddedImmunizations { get; }
    }
}
