/*
 * Runs an async action in a transaction on the scoped MainDBContext at the chosen isolation level.
 * It commits on success, and on any exception it rolls back, runs the optional errorHandler and
 * rethrows.
 */
using Application.Contracts.Persistence.Shared;
using Microsoft.EntityFrameworkCore;
using Persistence.ApplicationDbContexts;
using System.Data;

namespace Persistence.TransactionHandler;

public class TransactionHandler(MainDBContext dbContext) : ITransactionHandler
{
    public async Task ExecuteAsync(IsolationLevel isolationLevel, Func<Task> action, Func<Task>? errorHandler = null)
    {
        await using var transaction = await dbContext.Database.BeginTransactionAsync(isolationLevel);
        try
        {
            await action();
            await transaction.CommitAsync();
        }
        catch
        {
            await transaction.RollbackAsync();
            // An exception thrown by errorHandler escapes in place of the original one.
            if (errorHandler != null)
                await errorHandler();
            throw;
        }
    }
}
