namespace Auto.MicroServices.Operations;

/// <summary>
/// One error of an OperationResult.
/// </summary>
public class ErrorItem
{
    public string? Message { get; set; }
}
