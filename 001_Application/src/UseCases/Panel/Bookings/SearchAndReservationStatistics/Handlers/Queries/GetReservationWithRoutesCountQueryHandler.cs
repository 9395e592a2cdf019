/*
 * Counts reservations by outcome for each client, provider and route within a date range. The
 * handler filters requests by time and by any non-empty id, origin or destination lists. It groups
 * them by status, route prefix, client and provider, and runs that grouped query through the
 * repository. It then folds the per-status counts into one row per client, provider and route,
 * using composite string keys to join the grouped rows back together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
using Application.Enums.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Handlers.Queries
{
    public class GetReservationWithRoutesCountQueryHandler : IRequestHandler<GetReservationWithRoutesCountQuery, SysResult<List<ClientProviderReservationStatusWithRoutesCountDTOModel>>>
    {
       private readonly ITransientRepository<RequestsModel> _requestsRepository;

        public GetReservationWithRoutesCountQueryHandler(ITransientRepository<RequestsModel> requestsRepository)
        {
            _requestsRepository = requestsRepository;
        }

        public async Task<SysResult<List<ClientProviderReservationStatusWithRoutesCountDTOModel>>> Handle(GetReservationWithRoutesCountQuery request, CancellationToken cancellationToken)
        {
            // Both ends of the range are inclusive. Each optional filter below applies only when
            // its list has items, so an empty list means no restriction. The lists must not be
            // null, since Any() throws on null.
            var list = _requestsRepository
                .Where(c => c.RequestDateTime >= request.FromDateTime && c.RequestDateTime <= request.ToDateTime);


            if (request.ClientIds.Any())
            {
                list = list.Where(c => request.ClientIds.Contains(c.ClientId));
            }

            if (request.ProviderIds.Any())
            {
                list = list.Where(c => request.ProviderIds.Contains(c.RequestFlightProposal.ProviderId));
            }

            // Origin is the first three characters of the proposal's route and destination is
            // characters 4 to 6, skipping the character at index 3. Routes are therefore expected
            // to be at least seven characters long.
            if (request.Origins.Any())
            {
                list = list.Where(c => request.Origins.Contains(c.RequestFlightProposal.Route.Substring(0, 3)));
            }

            if (request.Destinations.Any())
            {
                list = list.Where(c => request.Destinations.Contains(c.RequestFlightProposal.Route.Substring(4, 3)));
            }


            // Grouping uses only the first seven route characters, so routes that differ after
            // that are counted together. Each group yields one count for one status.
            var groupByClientProviderRoute = list
                .GroupBy(c => new
                {
                    RequestStatusTypeId = c.RequestStatusTypeId,
                    Route = c.RequestFlightProposal.Route.Substring(0, 7),
                    ClientId = c.ClientId,
                    ProviderId = c.RequestFlightProposal.ProviderId
                }).Select(c => new ClientProviderReservationWithRoutesCountDTOModel
                {
                    ClientId = c.Key.ClientId,
                    ProviderId = c.Key.ProviderId,
                    Route = c.Key.Route,
                    RequestReserveStatusTypeId = c.Key.RequestStatusTypeId,
                    Count = c.Count()
                });


            var data = await _requestsRepository.ExecuteQuery<ClientProviderReservationWithRoutesCountDTOModel>(groupByClientProviderRoute);


            // One output row is produced per distinct client, provider and route, however many
            // statuses it has.
            List<string> distinctList = data
                .Select(c => $"{c.ClientId}_{c.ProviderId}_{c.Route}")
                .Distinct()
                .ToList();


            // The status is appended to the key so each status count can be looked up directly.
            // For example, key 3_7_<route>_<status> holds the count for client 3 and provider 7 on
            // that route with that status.
            var dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count = data
                .ToDictionary(c => $"{c.ClientId}_{c.ProviderId}_{c.Route}_{c.RequestReserveStatusTypeId}", c => c.Count);



            var rows = new List<ClientProviderReservationStatusWithRoutesCountDTOModel>();
            foreach (var key in distinctList)
            {
                // Parses the client and provider ids back out of the key to rebuild the prefix
                // used for the status lookups.
                var keyParts = key.Split("_");
                var ClientId = int.Parse(keyParts[0]);
                var ProviderId = int.Parse(keyParts[1]);
                var Route = keyParts[2];

                var keyPrefix = $"{ClientId}_{ProviderId}_{Route}_";

                // A missing status leaves the out value at 0, so absent statuses count as zero.
                // Statuses other than the eight read here are grouped but never reported, and a
                // route with only such statuses gives an all-zero row.
                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                    .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.ReservationExpired)}", out var ReservationExpired);

                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                    .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.ReservationFailed)}", out var ReserveFailed);

                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                    .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.IssuanceFailed)}", out var IssueFailed);

                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                    .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.FullRefundNoPenalty)}", out var FullRefundNoPenalty);

                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                    .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.FullRefundWithPenalty)}", out var FullRefundWithPenalty);

                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                    .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.PartialRefund)}", out var PartialRefund);

                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                    .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.FlightCanceled)}", out var FlightCanceled);

                dicionary_ClientId_ProviderId_Route_RequestReserveStatusTypeId_Count
                   .TryGetValue($"{keyPrefix}{((int)RequestStatusTypes.Issued)}", out var IssueSuccess_ReservationConfirmed);



                // Refunds of every kind and flight cancellations are summed into one count. For
                // example, 2 no-penalty, 1 with-penalty, 0 partial and 1 canceled give a
                // RefundedCount of 4. Expired reservations are reported as ReserveCancelCount.
                var row = new ClientProviderReservationStatusWithRoutesCountDTOModel
                {
                    ProviderId = ProviderId,
                    Route = Route,
                    ClientId = ClientId,
                    ReserveCancelCount = ReservationExpired,
                    IssueFailedCount = IssueFailed,
                    ReserveFailedCount = ReserveFailed,

                    RefundedCount = FullRefundNoPenalty + FullRefundWithPenalty + PartialRefund + FlightCanceled,
                    IssueSuccessCount = IssueSuccess_ReservationConfirmed
                };

                rows.Add(row);
            }

            return new SysResult<List<ClientProviderReservationStatusWithRoutesCountDTOModel>>()
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = rows
            };
        }
    }
}
