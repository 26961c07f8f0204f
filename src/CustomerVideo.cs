/*
 * One customer video, given by its id and URL string.
 */
namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerVideo
{
    public int IdCustomerVideo { get; set; }

    public string Url { get; set; }
}
