/*
 * One customer photo, given by its id and stored file name.
 */
namespace Auto.MicroServices.HttpClients.Customers.Model;

public class CustomerPhoto
{
    public int IdPhoto { get; set; }

    public string Filename { get; set; }
}
