/*
 * Memberless marker interface; a type implementing it gains no members or behaviour.
 */
namespace Application.Contracts.Common;

public interface ITransient
{
}
