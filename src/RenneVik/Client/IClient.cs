namespace RenneVik.Client;

/// <summary>
/// Marks a client of an outside service.
/// </summary>
public interface IClient
{
}
