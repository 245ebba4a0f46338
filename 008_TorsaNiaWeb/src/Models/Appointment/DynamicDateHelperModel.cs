/*
 * Holds an optional start and end date; both are nullable, so either bound can be left unset.
 */
using System;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Appointment;

[TypeScriptCodeGen]
public class DynamicDateHelperModel : ModelBase
{
    [PropertyDescription(Label = "Start Date")]
    public DateTime? StartDate { get; set; }
    
    [PropertyDescription(Label = "End Date")]
    public DateTime? EndDate { get; set; }
}
