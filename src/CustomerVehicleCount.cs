/*
 * Vehicle total for one vehicle type, mapped by explicit lowercase JSON names and used in Totals
 * lists.
 */
using Newtonsoft.Json;

namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerVehicleCount
{
    [JsonProperty("idvehicletype")]
    public int IdVehicleType { get; set; }
    [JsonProperty("total")]
    public int Total { get; set; }
}
