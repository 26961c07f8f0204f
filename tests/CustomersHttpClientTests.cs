using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Auto.MicroServices.HttpClients.Customers.Model;
using Auto.MicroServices.Search;
using Xunit;

namespace Auto.MicroServices.HttpClients.Customers.Tests;

public class CustomersHttpClientTests(StandInFixture api) : IClassFixture<StandInFixture>
{
    /// <summary>
    /// Reduces a search to the dealers' ids; the null-forgiving operators make a missing response,
    /// result or list fail as a NullReferenceException.
    /// </summary>
    private async Task<List<int>> SearchIds(CustomerSearchFilter filter)
    {
        var response = await api.Client.Search(new SearchRequest<CustomerSearchFilter> { Filter = filter });
        return response!.Result!.SearchResults!.Select(dealer => dealer.IdCustomer).ToList();
    }

    [Fact]
    public async Task GetByID_ReturnsTheDealerWithItsLists()
    {
        Customer? dealer = await api.Client.GetByID(1);

        Assert.Equal("Auto Lisboa", dealer!.Name);
        Assert.Equal("Lisboa", dealer.District);
        Assert.Equal(["Renault", "Peugeot"], dealer.Brands.Select(brand => brand.Brand));
        Assert.Equal("autolisboa-front.jpg", dealer.Photos.Single().Filename);
        Assert.Equal([1, 2], dealer.Services.Select(service => service.CustomerServiceID));
        Assert.Equal(42, dealer.Totals!.First(total => total.IdVehicleType == 1).Total);
    }

    [Fact]
    public async Task Search_ReturnsTheMatchingDealersWithTheirCounts()
    {
        var response = await api.Client.Search(new SearchRequest<CustomerSearchFilter>
        {
            Filter = new() { Keyword = "AUTO", Districts = [11] }
        });

        Assert.Equal("AUTO", response!.Filter!.Keyword);
        CustomerSearchResponse<CustomerResumed> result = response.Result!;
        Assert.Equal(["Auto Lisboa", "Sintra Automoveis"], result.SearchResults!.Select(dealer => dealer.Name));
        Assert.Equal("autolisboa-front.jpg", result.SearchResults![0].BackgroundPhoto);
        Assert.Equal(17, result.SearchResults[1].Totals!.Single().Total);
        Assert.Equal(2, result.Facets!["district"]["Lisboa"]);
        // The totals are summed per vehicle type under its id as a string: 42 from Auto Lisboa
        // plus the single total of 17 from Sintra Automoveis gives 59 under "1".
        Assert.Equal(59, result.Stats!["totals"]["1"]);
    }

    [Fact]
    public async Task Search_WithoutFilter_ThrowsTheServersMessage()
    {
        // ThrowsAsync<Exception> accepts only that exact type, not a subclass, so the client must
        // raise a plain Exception carrying the 400 response body as its message.
        var error = await Assert.ThrowsAsync<Exception>(() => api.Client.Search(new SearchRequest<CustomerSearchFilter>()));

        Assert.Equal("The search request has no filter.", error.Message);
    }

    [Fact]
    public async Task Filters_ReturnsDistrictsServicesAndBrands()
    {
        CustomerFiltersData? filters = await api.Client.Filters();

        CustomerDistrict porto = filters!.Districts!.Single(district => district.IdDistrict == 13);
        Assert.Equal("Porto", porto.Name);
        Assert.Equal("Vila Nova de Gaia", porto.County![1317]);
        Assert.Equal("Trade-in", filters.Services![3]);
        Assert.Equal("Honda", filters.Brands![8]);
    }

    [Fact]
    public async Task UnpublishCustomer_DropsTheDealerFromSearch()
    {
        var result = await api.Client.UnpublishCustomer(5);

        Assert.True(result!.Success);
        Assert.DoesNotContain(5, await SearchIds(new() { Districts = [11] }));
    }

    [Fact]
    public async Task PublishCustomer_BringsAnUnpublishedDealerBack()
    {
        // Unpublishing first means the publish call has something to restore.
        await api.Client.UnpublishCustomer(4);
        var result = await api.Client.PublishCustomer(4);

        Assert.True(result!.Success);
        Assert.Contains(4, await SearchIds(new() { Districts = [13] }));
    }

    [Fact]
    public async Task UnknownDealer_GivesNullOrAFailedResultWithTheServersMessage()
    {
        Assert.Null(await api.Client.GetByID(99));

        foreach (var result in new[] { await api.Client.PublishCustomer(99), await api.Client.UnpublishCustomer(99) })
        {
            Assert.False(result!.Success);
            Assert.Equal("Dealer 99 not found.", result.Errors!.Single().Message);
        }
    }
}
