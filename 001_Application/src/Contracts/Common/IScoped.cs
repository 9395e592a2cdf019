/*
 * Empty marker interface: declares no members, so implementing it adds no behaviour.
 */
namespace Application.Contracts.Common;

public interface IScoped
{
}
