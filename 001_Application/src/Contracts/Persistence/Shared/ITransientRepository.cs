/*
 * Same shape as IRepository<T>: inherits IBaseRepository<T> unchanged, yet is a distinct type.
 */
namespace Application.Contracts.Persistence.Shared;

public interface ITransientRepository<T> : IBaseRepository<T> where T : class
{
}
