// Example of the library in use: calls one method of CustomersHttpClient and prints what comes back
// as indented JSON, or the message where the call throws.
// dotnet run --project example -- ADDRESS (get ID | search [FILTER] | filters | publish ID | unpublish ID)
using System;
using System.Linq;
using Auto.MicroServices.HttpClients.Customers;
using Auto.MicroServices.HttpClients.Customers.Model;
using Newtonsoft.Json;

CustomersHttpClient client = new(args[0]);
string argument = args.ElementAtOrDefault(2) ?? "";
try
{
    object? result = args[1] switch
    {
        "get" => await client.GetByID(int.Parse(argument)),
        "search" => await client.Search(new() { Filter = JsonConvert.DeserializeObject<CustomerSearchFilter>(argument) }),
        "filters" => await client.Filters(),
        "publish" => await client.PublishCustomer(int.Parse(argument)),
        "unpublish" => await client.UnpublishCustomer(int.Parse(argument)),
        _ => throw new ArgumentException($"Unknown command: {args[1]}")
    };
    Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented));
}
catch (Exception error)
{
    Console.WriteLine(error.Message);
}
