/*
 * Generic search body: result items of type T plus nested string-keyed count maps for facets and
 * stats.
 */
using System.Collections.Generic;

namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerSearchResponse<T>
{
    public List<T>? SearchResults { get; set; }
    public Dictionary<string, Dictionary<string, int>>? Facets { get; set; }
    public Dictionary<string, Dictionary<string, int>>? Stats { get; set; }
}
