/*
 * Carries the full customer record returned by GetByID, and Newtonsoft.Json maps it by property
 * name because no attributes are set here. It groups identity and profile text, contact and
 * address details, coordinates, and lists of brands, photos, videos, services and per-vehicle-type
 * totals.
 */
using System;
using System.Collections.Generic;

namespace Auto.MicroServices.HttpClients.Customers.Model;

public class Customer
{
    public int IdCustomer { get; set; }

    public int IdCustomerType { get; set; }

    public string CustomerTypeName { get; set; }

    public int IdBillingAddress { get; set; }

    public string Name { get; set; }

    public string SocialName { get; set; }

    public string Email { get; set; }

    public string NIF { get; set; }

    public string MainTelephone { get; set; }

    public string WebSite { get; set; }

    public string LogoFilename { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// A date missing from the JSON leaves DateTime.MinValue, the default for this non-nullable
    /// type.
    /// </summary>
    public DateTime RegistrationDate { get; set; }

    public bool ForceHidePrice { get; set; }

    public bool FEBannerActive { get; set; }

    public string FEBannerFilename { get; set; }

    public bool Has360Galery { get; set; }

    public string SmallLogoFilename { get; set; }

    public string FacebookURL { get; set; }

    public string Schedule { get; set; }
    public short OpeningYear { get; set; }
    public DateTime LastSyncDate { get; set; }
    public int IdDistrict { get; set; }
    public string District { get; set; }
    public string GIS_IdDistrict { get; set; }
    public string DistrictGroup { get; set; }

    public int IdCounty { get; set; }
    public string County { get; set; }
    public string GIS_IdMunicipality { get; set; }
    public string Address { get; set; }
    public string Address2 { get; set; }
    public string City { get; set; }
    public string ZipCode { get; set; }
    public string ZipCodeCity { get; set; }
    public string Telephone { get; set; }
    public string Telephone2 { get; set; }
    public string Mobile { get; set; }
    public string Mobile2 { get; set; }
    public string Fax { get; set; }

    /// <summary>
    /// Latitude and Longitude default to 0 when absent, which looks the same as a real zero
    /// coordinate.
    /// </summary>
    public double Latitude { get; set; }

    public double Longitude { get; set; }

    public string WhatsAppContact { get; set; }

    /// <summary>
    /// These lists have no initializer, so they stay null when the JSON leaves them out and need a
    /// check before iterating.
    /// </summary>
    public List<CustomerBrand> Brands { get; set; }

    public List<CustomerPhoto> Photos { get; set; }

    public List<CustomerVideo> Videos { get; set; }

    public List<CustomerService> Services { get; set; }

    /// <summary>
    /// Totals reuses CustomerVehicleCount, so its items are mapped by that class's explicit
    /// lowercase names.
    /// </summary>
    public List<CustomerVehicleCount>? Totals { get; set; }
}
