/*
 * Runs an async action under a chosen isolation level, with an optional async error callback.
 */
using System.Data;

namespace Application.Contracts.Persistence.Shared;

public interface ITransactionHandler
{
    public Task ExecuteAsync(
            IsolationLevel isolationLevel,
            Func<Task> action,
            Func<Task>? errorHandler = null);
}
