/*
 * Shorter customer record used as the item type of search results in Search. Each property carries
 * an explicit lowercase JsonProperty name, and Newtonsoft.Json uses that name instead of the C#
 * name, so a C# property can be renamed without harm but changing an attribute string breaks the
 * mapping.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerResumed
{
    [JsonProperty("idcustomer")]
    public int IdCustomer { get; set; }
    [JsonProperty("idcustomertype")]
    public int IdCustomerType { get; set; }
    [JsonProperty("customertypename")]
    public string CustomerTypeName { get; set; }
    [JsonProperty("idbillingaddress")]
    public int IdBillingAddress { get; set; }
    [JsonProperty("name")]

    public string Name { get; set; }
    [JsonProperty("socialname")]
    public string SocialName { get; set; }
    [JsonProperty("logofilename")]
    public string LogoFilename { get; set; }
    [JsonProperty("smalllogofilename")]
    public string SmallLogoFilename { get; set; }
    [JsonProperty("facebookurl")]
    public string FacebookURL { get; set; }
    [JsonProperty("district")]
    public string District { get; set; }
    [JsonProperty("county")]
    public string County { get; set; }
    [JsonProperty("city")]
    public string City { get; set; }
    /// <summary>
    /// BackgroundPhoto has no counterpart in the full Customer record.
    /// </summary>
    [JsonProperty("backgroundphoto")]
    public string BackgroundPhoto { get; set; }
    /// <summary>
    /// Totals is nullable and stays null when the search payload leaves it out.
    /// </summary>
    [JsonProperty("totals")]
    public List<CustomerVehicleCount>? Totals { get; set; }

}
