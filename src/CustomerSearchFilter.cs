/*
 * Search criteria sent inside the SearchRequest posted by Search: lists of integer ids plus an
 * optional keyword, all nullable.
 */
using System.Collections.Generic;

namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerSearchFilter
{
    public List<int>? IdCustomerType { get; set; }
    public string? Keyword { get; set; }
    public List<int>? Districts { get; set; }
    public List<int>? Counties { get; set; }
    public List<int>? Brands { get; set; }
    public List<int>? Services { get; set; }
}
