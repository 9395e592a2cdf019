/*
 * Counts provider search errors from a Mongo error log collection, grouped by client and provider
 * pair. Handle points the repository at the configured collection, builds one base query and
 * narrows it by client and provider lists. It then asks FilterAndGroupErrors twice, once for
 * timeouts and once for all other errors. The two result lists come back as an unnamed tuple with
 * timeouts first.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchStatistics.Queries;
using Domain.MongoModels.Logs;
using Domain.Enums;
using MediatR;
using Microsoft.Extensions.Options;
using System.Linq.Expressions;

namespace Application.UseCases.Panel.Bookings.SearchStatistics.Handlers.Queries;
public class GetProviderSearchErrorsCountQueryHandler : IRequestHandler<GetProviderSearchErrorsCountQuery,SysResult<(List<ClientProviderCountDTOModel>, List<ClientProviderCountDTOModel>)>>
{
    private readonly IMongoRepository<ProviderSearchErrorLogModel> _repository;
    private readonly IOptions<AppConfig> _appConfig;
    public GetProviderSearchErrorsCountQueryHandler(IMongoRepository<ProviderSearchErrorLogModel> repository, IOptions<AppConfig> appConfig) {
        _repository = repository;
        _appConfig = appConfig;
    }

    public async Task<SysResult<(List<ClientProviderCountDTOModel>, List<ClientProviderCountDTOModel>)>> Handle(GetProviderSearchErrorsCountQuery request, CancellationToken cancellationToken)
    {
        // The repository holds the chosen collection as state, so this call must come before
        // SelectAllAsQuerable, or the query reads some other collection.
        _repository.SetManualCollection(_appConfig.Value.flightErrorLogCollectionName);
        // Both date bounds are inclusive. Only log entries whose source is Provider and whose
        // action is Search are kept.
        var baseQuery = _repository.SelectAllAsQuerable()
            .Where(c => c.message.LogSourceType == LogSourceType.Provider
                        && c.message.LogActionType == LogActionType.Search
                        && c.message.LogDateTime >= request.FromDateTime
                        && c.message.LogDateTime <= request.ToDateTime);

        // An empty list skips this filter, so every client is counted. A null list makes Any
        // throw.
        if (request.ClientIds.Any())
            baseQuery = baseQuery.Where(c => request.ClientIds.Contains(c.message.ClientId));

        if (request.ProviderIds.Any())
            baseQuery = baseQuery.Where(c => request.ProviderIds.Contains(c.message.ProviderId));

        // Both calls start from the same baseQuery, which is still only a composed query at this
        // point. Each call adds its own timeout condition and runs its own query.
        var OtherError = await FilterAndGroupErrors(baseQuery, false);
        var TimeoutError = await FilterAndGroupErrors(baseQuery, true);

        // The tuple has no element names, so callers rely on position: timeouts first, then other
        // errors. Note that the local variables were computed in the opposite order.
        return new SysResult<(List<ClientProviderCountDTOModel>, List<ClientProviderCountDTOModel>)>{IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully , Value = (TimeoutError, OtherError)};
    }

    /// <summary>
    /// Splits the logs on the exact status text "Request Timeout". It then counts the log entries
    /// for each provider and client pair.
    /// </summary>
    private async Task<List<ClientProviderCountDTOModel>> FilterAndGroupErrors(IQueryable<ProviderSearchErrorLogModel> query, bool isTimeout)
    {
        // isTimeout is fixed for each call, so only one side of the OR can hold. The query
        // therefore keeps either the exact matches or everything else.
        var filtered = query
            .Where(c =>
                (isTimeout && c.message.ApiResponseLog.StatusText == "Request Timeout") ||
                (!isTimeout && c.message.ApiResponseLog.StatusText != "Request Timeout")
            )
            .Select(x => new ClientProviderKeyDTOModel
            {
                ClientId = x.message.ClientId,
                ProviderId = x.message.ProviderId
            })
            .GroupBy(c => new { c.ProviderId, c.ClientId })
            .Select(g => new ClientProviderCountDTOModel
            {
                ClientId = g.Key.ClientId!.Value,
                ProviderId = g.Key.ProviderId!.Value,
                Count = g.Count()
            });
        // The query runs only here, through the repository, which returns the grouped rows as a
        // list.
        return await _repository.ExecuteQueryAsync(filtered);
    }
}
