/*
 * Counts flight searches in a date window per client, provider and route for the statistics panel.
 * The handler narrows stored search histories by date and by optional client, origin and
 * destination lists. It then flattens each search into one row per provider entry, with an
 * optional provider filter, and groups those rows. The grouped rows come back inside a successful
 * result.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Handlers.Queries
{
    public class GetFlightSearchHistoriesWithRoutesCountQueryHandler : IRequestHandler<GetFlightSearchHistoriesWithRoutesCountQuery, SysResult<List<ClientProviderWithRoutesCountDTOModel>>>
    {
        private readonly IMongoRepository<Domain.MongoModels.Bookings.FlightSearcheHistoriesModel> _repository;
        public GetFlightSearchHistoriesWithRoutesCountQueryHandler(IMongoRepository<Domain.MongoModels.Bookings.FlightSearcheHistoriesModel> repository)
        {
            _repository = repository;
        }

        public async Task<SysResult<List<ClientProviderWithRoutesCountDTOModel>>> Handle(GetFlightSearchHistoriesWithRoutesCountQuery request, CancellationToken cancellationToken)
        {
            // Both ends of the window are inclusive, so a search stamped exactly at FromDateTime
            // or ToDateTime is kept.
            var query = _repository.SelectAllAsQuerable()
                                   .Where(x => request.FromDateTime <= x.RegDateTime && x.RegDateTime <= request.ToDateTime);


            // An empty list means "no filter" for that field, so each of these three filters is
            // applied only when at least one value was given.
            if (request.ClientIds.Any())
                query = query.Where(c => request.ClientIds.Contains(c.ClientId));

            if (request.Origins.Any())
                query = query.Where(c => request.Origins.Contains(c.OriginCode1));

            if (request.Destinations.Any())
                query = query.Where(c => request.Destinations.Contains(c.DestinationCode1));



            // Each search yields one row per provider entry that passes the provider filter; an
            // empty ProviderIds keeps every entry. Rows are grouped by client, provider and route,
            // where the route is origin and destination joined by a hyphen, such as "AAA-BBB".
            // Count is the number of provider entries in the group and ResultCount is their summed
            // results. For example, two searches by client 5 on AAA-BBB where provider 3 returned
            // 10 and 4 results give one row with Count 2 and ResultCount 14.
            var data = await _repository.ExecuteQueryAsync(query.SelectMany(c => c.FlightSearchProvidersData.Where(p => !request.ProviderIds.Any() || request.ProviderIds.Contains(p.ProviderId))
                                                                                                             .Select(p => new ClientProviderWithRoutesCountDTOModel
                                                                                                             {
                                                                                                                 ClientId = c.ClientId,
                                                                                                                 ProviderId = p.ProviderId,
                                                                                                                 ResultCount = p.ResultCount,
                                                                                                                 Route = c.OriginCode1 + "-" + c.DestinationCode1,
                                                                                                             }))
                                                        .GroupBy(x => new { x.ClientId, x.ProviderId, x.Route })
                                                        .Select(g => new ClientProviderWithRoutesCountDTOModel
                                                        {
                                                            ClientId = g.Key.ClientId,
                                                            ProviderId = g.Key.ProviderId,
                                                            Route = g.Key.Route,
                                                            Count = g.Count(),
                                                            ResultCount = g.Sum(c => c.ResultCount)
                                                        })
                                );

            // Success is reported even when nothing matched, in which case Value is an empty list.
            return new SysResult<List<ClientProviderWithRoutesCountDTOModel>>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = data
            };
        }
    }

}
