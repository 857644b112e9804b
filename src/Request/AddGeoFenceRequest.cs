/*
 * Sends every property inherited from GeoFence as-is; the class declares no members of its own.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace RenneVik.Earthwork.Gps51.Request;

public class AddGeoFenceRequest:GeoFence, IRequest
{
    
}
