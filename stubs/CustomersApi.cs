// Stand-in for the dealer directory API, which can't be had here: it serves the routes that
// CustomersHttpClient calls, from the dealers of a data file read at start, with state in memory.
using Auto.MicroServices.HttpClients.Customers.Model;
using Auto.MicroServices.Operations;
using Auto.MicroServices.Search;
using Newtonsoft.Json;

public static class CustomersApi
{
    public static WebApplication Build(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        WebApplication app = builder.Build();

        string dataFile = builder.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "customers.json");
        Dictionary<int, Customer> customers = JsonConvert.DeserializeObject<List<Customer>>(File.ReadAllText(dataFile))!
            .ToDictionary(customer => customer.IdCustomer);
        HashSet<int> published = new(customers.Keys);

        app.MapGet("api/Customers/{id:int}", (int id) =>
            customers.TryGetValue(id, out Customer? customer) ? Json(customer) : NotFound(id));

        app.MapPost("api/Customers/search", async (HttpRequest request) =>
        {
            using StreamReader reader = new(request.Body);
            SearchRequest<CustomerSearchFilter>? search =
                JsonConvert.DeserializeObject<SearchRequest<CustomerSearchFilter>>(await reader.ReadToEndAsync());
            CustomerSearchFilter? filter = search?.Filter;
            if (filter == null)
            {
                return Results.Text("The search request has no filter.", statusCode: StatusCodes.Status400BadRequest);
            }
            List<Customer> found;
            lock (published)
            {
                found = customers.Values.Where(customer => published.Contains(customer.IdCustomer) && Matches(filter, customer)).ToList();
            }
            return Json(new SearchResponse<CustomerSearchFilter, CustomerSearchResponse<CustomerResumed>>
            {
                Filter = filter,
                Result = new()
                {
                    SearchResults = found.Select(Resume).ToList(),
                    Facets = new()
                    {
                        ["district"] = Count(found.Select(customer => (customer.District, 1))),
                        ["county"] = Count(found.Select(customer => (customer.County, 1)))
                    },
                    Stats = new()
                    {
                        ["totals"] = Count(found.SelectMany(customer => customer.Totals ?? new())
                            .Select(total => (total.IdVehicleType.ToString(), total.Total)))
                    }
                }
            });
        });

        app.MapPost("api/Customers/filters", () => Json(new CustomerFiltersData
        {
            Districts = customers.Values.GroupBy(customer => customer.IdDistrict).Select(district => new CustomerDistrict
            {
                IdDistrict = district.Key,
                Name = district.First().District,
                County = district.DistinctBy(customer => customer.IdCounty).ToDictionary(customer => customer.IdCounty, customer => customer.County)
            }).ToList(),
            Services = customers.Values.SelectMany(customer => customer.Services).DistinctBy(service => service.CustomerServiceID)
                .ToDictionary(service => service.CustomerServiceID, service => service.Name),
            Brands = customers.Values.SelectMany(customer => customer.Brands).DistinctBy(brand => brand.IdVehicleBrand)
                .ToDictionary(brand => brand.IdVehicleBrand, brand => brand.Brand)
        }));

        app.MapPost("api/Customers/{id:int}", (int id) => SetPublished(id, true));
        app.MapDelete("api/Customers/{id:int}", (int id) => SetPublished(id, false));

        IResult SetPublished(int id, bool publish)
        {
            if (!customers.ContainsKey(id))
            {
                return NotFound(id);
            }
            lock (published)
            {
                if (publish) published.Add(id); else published.Remove(id);
            }
            return Json(new OperationResult { Success = true });
        }

        return app;
    }

    private static bool Matches(CustomerSearchFilter filter, Customer customer) =>
        Allows(filter.IdCustomerType, customer.IdCustomerType)
        && (string.IsNullOrEmpty(filter.Keyword) || customer.Name.Contains(filter.Keyword, StringComparison.OrdinalIgnoreCase))
        && Allows(filter.Districts, customer.IdDistrict)
        && Allows(filter.Counties, customer.IdCounty)
        && Allows(filter.Brands, customer.Brands.Select(brand => brand.IdVehicleBrand))
        && Allows(filter.Services, customer.Services.Select(service => service.CustomerServiceID));

    /// <summary>
    /// A null or empty list leaves the criterion unset; else any of the values must be in it.
    /// </summary>
    private static bool Allows(List<int>? wanted, params IEnumerable<int> values) => wanted is not { Count: > 0 } || values.Any(wanted.Contains);

    private static Dictionary<string, int> Count(IEnumerable<(string Key, int Amount)> items) =>
        items.GroupBy(item => item.Key).ToDictionary(group => group.Key, group => group.Sum(item => item.Amount));

    private static CustomerResumed Resume(Customer customer) => new()
    {
        IdCustomer = customer.IdCustomer,
        IdCustomerType = customer.IdCustomerType,
        CustomerTypeName = customer.CustomerTypeName,
        IdBillingAddress = customer.IdBillingAddress,
        Name = customer.Name,
        SocialName = customer.SocialName,
        LogoFilename = customer.LogoFilename,
        SmallLogoFilename = customer.SmallLogoFilename,
        FacebookURL = customer.FacebookURL,
        District = customer.District,
        County = customer.County,
        City = customer.City,
        BackgroundPhoto = customer.Photos.FirstOrDefault()?.Filename!,
        Totals = customer.Totals
    };

    private static IResult Json(object value) => Results.Content(JsonConvert.SerializeObject(value), "application/json");

    private static IResult NotFound(int id) => Results.Text($"Dealer {id} not found.", statusCode: StatusCodes.Status404NotFound);
}
