// Stand-in for the dealer directory API, which can't be had here. Start it with
// dotnet run --project stubs -- --urls http://127.0.0.1:5080 [--DataFile path/to/customers.json]
CustomersApi.Build(args).Run();
