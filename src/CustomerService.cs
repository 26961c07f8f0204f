/*
 * One service linked to a customer, given by its id and name.
 */
namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerService
{
    public int CustomerServiceID { get; set; }

    public string Name { get; set; }
}
