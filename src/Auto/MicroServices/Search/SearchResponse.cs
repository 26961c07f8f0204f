namespace Auto.MicroServices.Search;

/// <summary>
/// A search answered by the service: the filter it applied and what it found.
/// </summary>
public class SearchResponse<TFilter, TResult>
{
    public TFilter? Filter { get; set; }

    public TResult? Result { get; set; }
}
