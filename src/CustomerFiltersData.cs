/*
 * Body returned by Filters: districts with their counties, plus service and brand names keyed by
 * id, each of which may be null.
 */
using System.Collections.Generic;

namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerFiltersData
{
    public List<CustomerDistrict>? Districts { get; set; }

    public Dictionary<int, string>? Services { get; set; }

    public Dictionary<int, string>? Brands { get; set; }
}
