using System.Collections.Generic;

namespace Auto.MicroServices.Operations;

/// <summary>
/// Outcome of a command on the service; on a failure, Errors says why.
/// </summary>
public class OperationResult
{
    public bool Success { get; set; }

    public List<ErrorItem>? Errors { get; set; }
}
