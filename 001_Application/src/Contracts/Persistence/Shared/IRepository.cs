/*
 * Exposes exactly the members of IBaseRepository<T>, for reference-type T only.
 */
namespace Application.Contracts.Persistence.Shared;

public interface IRepository<T> : IBaseRepository<T> where T : class
{
}
