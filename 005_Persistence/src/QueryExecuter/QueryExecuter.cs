/*
 * Runs Entity Framework Core queryables asynchronously into a list or a count, so each query must
 * come from an EF Core provider.
 */
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace Persistence.QueryExecuter;

public class QueryExecuter : IQueryExecuter, IScoped
{

    public Task<int> CountAsync<T>(IQueryable<T> query) =>
        query.CountAsync();

    public Task<List<T>> ToListAsync<T>(IQueryable<T> query) => query.ToListAsync();
}
