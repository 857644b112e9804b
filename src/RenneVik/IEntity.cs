namespace RenneVik;

/// <summary>
/// Marks a model that the service sends or stores: the fence, position, report and geometry types.
/// </summary>
public interface IEntity
{
}
