/*
 * Empty marker interface with no members; implementing it only tags a type.
 */
namespace Application.Contracts.Common;

public interface ISingleton
{
}
