// Stand-in for the dependency injection markers of the Furion framework (not served by the NuGet
// registry here). The Back end's container, built on Furion, registers every ITransient service
// as transient; the example does the same by hand.
namespace Furion.DependencyInjection;

/// <summary>
/// Marks a service that the container registers as transient.
/// </summary>
public interface ITransient
{
}

/// <summary>
/// Marks a service that is registered under its own interface only.
/// </summary>
public interface IPrivateDependency
{
}
