namespace RenneVik;

/// <summary>
/// Marks a reply model that a client reads from a service.
/// </summary>
public interface IResponse
{
}
