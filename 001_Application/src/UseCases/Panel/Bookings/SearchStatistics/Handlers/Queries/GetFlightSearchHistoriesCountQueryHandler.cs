/*
 * Counts flight search history records for each client and provider pair in a date window,
 * optionally limited to chosen clients and providers. The whole filter, flatten and group query is
 * built on the repository's queryable and passed to ExecuteQueryAsync as one expression. The
 * resulting list is returned in a successful SysResult.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchStatistics.Queries;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchStatistics.Handlers.Queries;

public class GetFlightSearchHistoriesCountQueryHandler : IRequestHandler<GetFlightSearchHistoriesCountQuery, SysResult<List<ClientProviderCountDTOModel>>>
{
    private readonly IMongoRepository<FlightSearcheHistoriesModel> _repository;

    public GetFlightSearchHistoriesCountQueryHandler(IMongoRepository<FlightSearcheHistoriesModel> repository)
    {
        _repository = repository;
    }

    public async Task<SysResult<List<ClientProviderCountDTOModel>>> Handle(GetFlightSearchHistoriesCountQuery request, CancellationToken cancellationToken)
    {
        // Both ends of the date range are inclusive, so records stamped exactly at FromDateTime or
        // ToDateTime are counted.
        var source = _repository.SelectAllAsQuerable()
            .Where(x => request.FromDateTime <= x.RegDateTime && x.RegDateTime <= request.ToDateTime);

        // An empty ClientIds list applies no client filter, so every client in the range is
        // counted.
        if (request.ClientIds.Any())
        {
            source = source.Where(c => request.ClientIds.Contains(c.ClientId));
        }

        // Each history record yields one key per provider entry, so a search that reached three
        // providers adds one to each of three groups. An empty ProviderIds list keeps every
        // provider.
        var result = await _repository.ExecuteQueryAsync(source.SelectMany(c => c.FlightSearchProvidersData
                    .Where(c => !request.ProviderIds.Any() || request.ProviderIds.Contains(c.ProviderId)).Select(p => new ClientProviderKeyDTOModel
                    {
                        ClientId = c.ClientId,
                        ProviderId = p.ProviderId,
                    }))
                    .GroupBy(x => new { x.ClientId, x.ProviderId })
                    .Select(g => new ClientProviderCountDTOModel
                    {
                        ClientId = g.Key.ClientId.Value,
                        ProviderId = g.Key.ProviderId.Value,
                        Count = g.Count()
                    }));

        var sysResult = new SysResult<List<ClientProviderCountDTOModel>>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result,
        };

        return sysResult;
    }
}
