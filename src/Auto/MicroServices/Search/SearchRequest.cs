namespace Auto.MicroServices.Search;

/// <summary>
/// A search sent to the service: the criteria to match.
/// </summary>
public class SearchRequest<TFilter>
{
    public TFilter? Filter { get; set; }
}
