/*
 * Wraps one reusable HttpClient pointed at a customers service and exposes async calls to fetch a
 * customer by id, run a search, load filter data, and publish or unpublish a customer. Each call
 * builds a request with a JSON Accept header, sends it through the shared client and turns the
 * body into a model with Newtonsoft.Json. Failures are handled in different ways: GetByID and
 * Filters return null on a non-success status, Search throws with the response body as the
 * message, and the publish calls return a failed OperationResult holding that body as its error.
 */
using Auto.MicroServices.HttpClients.Customers.Model;
using Auto.MicroServices.Operations;
using Auto.MicroServices.Search;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Auto.MicroServices.HttpClients.Customers;

public class CustomersHttpClient
{
    private readonly string baseAddress;

    private readonly HttpClient client;

    public CustomersHttpClient(string address)
    {
        // Proxy use and cookies are turned off, so requests go straight to the host and no cookie
        // state is carried from one call to the next.
        HttpClientHandler httpClientHandler = new()
        {
            UseProxy = false,
            UseCookies = false
        };
        baseAddress = address;
        // Relative paths such as "api/Customers/5" are resolved against this base Uri, so a base
        // address without a trailing slash has its last segment replaced during resolution.
        client = new(httpClientHandler)
        {
            BaseAddress = new Uri(address),
        };
    }

    public async Task<Customer?> GetByID(int IdCustomer)
    {
        // For IdCustomer 42 this sends GET api/Customers/42.
        HttpRequestMessage request = new(HttpMethod.Get, $"api/Customers/{IdCustomer}");
        request.Headers.Add("Accept", "application/json");

        HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);

        if (response.IsSuccessStatusCode)
        {
            string content = await response.Content.ReadAsStringAsync();
            // An empty body gives null here instead of being passed to the deserializer.
            if (!string.IsNullOrEmpty(content))
            {
                return JsonConvert.DeserializeObject<Customer>(content);
            }
        }
        // Null covers both a non-success status and an empty success body, so callers can't tell
        // these cases apart.
        return null;
    }

    public async Task<SearchResponse<CustomerSearchFilter, CustomerSearchResponse<CustomerResumed>>?> Search(SearchRequest<CustomerSearchFilter> searchRequest)
    {
        HttpRequestMessage request = new(HttpMethod.Post, "api/Customers/search");
        request.Headers.Add("Accept", "application/json");
        // The whole SearchRequest, filter included, is serialized as a UTF-8 JSON body.
        request.Content = new StringContent(JsonConvert.SerializeObject(searchRequest), Encoding.UTF8, "application/json");

        HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);

        // The body is read before the status check so it can serve as the exception message on
        // failure.
        var content = await response.Content.ReadAsStringAsync();
        if (response.IsSuccessStatusCode)
        {
            if (!string.IsNullOrEmpty(content))
            {
                return JsonConvert.DeserializeObject<SearchResponse<CustomerSearchFilter, CustomerSearchResponse<CustomerResumed>>>(content);
            }
        }
        else
        {
            throw new Exception(content);
        }

        return null;
    }

    public async Task<CustomerFiltersData?> Filters()
    {
        // Filter data is requested with a POST that has no body.
        HttpRequestMessage request = new(HttpMethod.Post, "api/Customers/filters");
        request.Headers.Add("Accept", "application/json");

        HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);

        if (response.IsSuccessStatusCode)
        {
            string content = await response.Content.ReadAsStringAsync();
            if (!string.IsNullOrEmpty(content))
            {
                return JsonConvert.DeserializeObject<CustomerFiltersData>(content);
            }
        }
        return null;
    }

    public async Task<OperationResult?> PublishCustomer(int IdCustomer)
    {
        // This uses the same route as GetByID, so the POST verb is what marks it as a publish.
        HttpRequestMessage request = new(HttpMethod.Post, $"api/Customers/{IdCustomer}");
        request.Headers.Add("Accept", "application/json");

        HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);

        var content = await response.Content.ReadAsStringAsync();

        if (response.IsSuccessStatusCode)
        {
            if (!string.IsNullOrEmpty(content))
            {
                return JsonConvert.DeserializeObject<OperationResult>(content);
            }
        }
        else
        {
            // A failed result is built locally, with the raw response body as its only error
            // message, so callers get an OperationResult instead of an exception.
            OperationResult result = new()
            {
                Success = false,
                Errors = new()
            };
            result.Errors.Add(new ErrorItem() { Message = content });
            return result;
        }
        // Reached only when the status is a success but the body is empty.
        return null;
    }

    public async Task<OperationResult?> UnpublishCustomer(int IdCustomer)
    {
        // The same id route with DELETE unpublishes, and failures are handled the same way as in
        // PublishCustomer.
        HttpRequestMessage request = new(HttpMethod.Delete, $"api/Customers/{IdCustomer}");
        request.Headers.Add("Accept", "application/json");

        HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);

        var content = await response.Content.ReadAsStringAsync();

        if (response.IsSuccessStatusCode)
        {
            if (!string.IsNullOrEmpty(content))
            {
                return JsonConvert.DeserializeObject<OperationResult>(content);
            }
        }
        else
        {
            OperationResult result = new()
            {
                Success = false,
                Errors = new()
            };
            result.Errors.Add(new ErrorItem() { Message = content });
            return result;
        }
        return null;
    }
}
