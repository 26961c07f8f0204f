/*
 * One district in the filter data, with its id, name and a dictionary of counties keyed by id.
 */
using System.Collections.Generic;

namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerDistrict
{
    public int IdDistrict { get; set; }

    public string? Name { get; set; }

    public Dictionary<int, string>? County { get; set; }
}
