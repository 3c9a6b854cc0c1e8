/*
 * Extends the shared geo address model with an optional geometry holding a decimal latitude and
 * longitude; geometry and location may each be null.
 */
using TorroZo.Restme.GoogleUtils.Models;
using GeoAddress = TorroZo.Restme.GoogleUtils.Models.GeoAddress;

namespace TorroZo.Common.Addresses;

public class GoogleGeoAddress : GeoAddress
{
    public GoogleGeoAddressGeometry? Geometry { get; set; }
}

public class GoogleGeoAddressGeometry
{
    public GoogleGeoAddressLocation? Location { get; set; }
}

public class GoogleGeoAddressLocation
{
    public decimal Lat { get; set; }
    public decimal Lng { get; set; }
}
