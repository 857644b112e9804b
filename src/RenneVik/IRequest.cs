namespace RenneVik;

/// <summary>
/// Marks a request model that a client sends to a service.
/// </summary>
public interface IRequest
{
}
