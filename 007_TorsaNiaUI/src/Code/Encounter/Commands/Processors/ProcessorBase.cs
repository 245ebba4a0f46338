/*
 * Base for processors that run their work through the processing service; it stores that service
 * for derived classes.
 */
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ProcessorBase
{
    protected readonly IProcessingSvc processingSvc;

    public ProcessorBase(IProcessingSvc processingSvc) {
        this.processingSvc = processingSvc;
    }
}
