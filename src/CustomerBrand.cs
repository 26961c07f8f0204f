/*
 * Links a customer to a vehicle brand and a vehicle type by id.
 */
namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerBrand
{
    public int IdVehicleBrand { get; set; }

    public int IdVehicleType { get; set; }

    public string Brand { get; set; }

}
