/*
 * Merges four per-client, per-provider, per-route count lists from the query (successful searches,
 * timeouts, other errors and reservation outcomes) into one statistics row per distinct
 * combination. Each list is indexed by a composite string key, and client and provider names are
 * fetched in one repository query each, using the ids gathered from all four lists. Each distinct
 * key is then split back into its ids and route to build a row, and any count missing from a list
 * becomes zero.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Handlers.Queries
{
    public class GetMergedSearchAndReservationStatisticsQueryHandler : IRequestHandler<GetMergedSearchAndReservationStatisticsQuery, SysResult<List<SearchAndReservationStatisticsDTOModel>>>
    {
        private readonly IRepository<ProvidersModel> _providerRepository;
        private readonly IRepository<ClientsModel> _clientRepository;

        public GetMergedSearchAndReservationStatisticsQueryHandler(IRepository<ProvidersModel> providerRepository, IRepository<ClientsModel> clientRepository)
        {
            _providerRepository = providerRepository;
            _clientRepository = clientRepository;
        }
        public async Task<SysResult<List<SearchAndReservationStatisticsDTOModel>>> Handle(GetMergedSearchAndReservationStatisticsQuery request, CancellationToken cancellationToken)
        {
            // The key is clientId, providerId and route joined by underscores; for example, client
            // 5, provider 12 and route "A-B" give "5_12_A-B". ToDictionary throws
            // ArgumentException if one list holds two entries with the same key, so each input
            // list must have unique combinations.
            var successPairs = request.SuccessSearch.Select(c => new DTOs.Shared.KeyValueDTOModel<string, DTOs.Panel.Partners.ClientProviderWithRoutesCountDTOModel> { Key = c.ClientId.ToString() + '_' + c.ProviderId.ToString() + '_' + c.Route, Value = c }).ToDictionary(c => c.Key, c => c.Value);
            var timeoutPairs = request.TimeoutError.Select(c => new DTOs.Shared.KeyValueDTOModel<string, DTOs.Panel.Partners.ClientProviderWithRoutesCountDTOModel> { Key = c.ClientId.ToString() + '_' + c.ProviderId.ToString() + '_' + c.Route, Value = c }).ToDictionary(c => c.Key, c => c.Value);
            var errorPairs = request.OtherError.Select(c => new DTOs.Shared.KeyValueDTOModel<string, DTOs.Panel.Partners.ClientProviderWithRoutesCountDTOModel> { Key = c.ClientId.ToString() + '_' + c.ProviderId.ToString() + '_' + c.Route, Value = c }).ToDictionary(c => c.Key, c => c.Value);
            var reservePairs = request.ReservationStatus.Select(c => new DTOs.Shared.KeyValueDTOModel<string, DTOs.Panel.Partners.ClientProviderReservationStatusWithRoutesCountDTOModel> { Key = c.ClientId.ToString() + '_' + c.ProviderId.ToString() + '_' + c.Route, Value = c }).ToDictionary(c => c.Key, c => c.Value);
            // Provider ids are collected from every list and deduplicated, so a single query loads
            // all the provider names needed.
            var providerIds = successPairs.Select(c => c.Value.ProviderId).Concat(timeoutPairs.Values.Select(c => c.ProviderId)).Concat(errorPairs.Values.Select(c => c.ProviderId)).Concat(reservePairs.Values.Select(c => c.ProviderId)).Distinct().ToList();
            var clientIds = successPairs.Select(c => c.Value.ClientId).Concat(timeoutPairs.Values.Select(c => c.ClientId)).Concat(errorPairs.Values.Select(c => c.ClientId)).Concat(reservePairs.Values.Select(c => c.ClientId)).Distinct().ToList();
            var providers = await _providerRepository.GetWhereAsync(c => providerIds.Contains(c.Id));
            var clients = await _clientRepository.GetWhereAsync(c => clientIds.Contains(c.Id));
            // A client or provider that the repository does not return has no entry here, so its
            // name stays null in the row.
            var providerDictionary = providers.ToDictionary(c => c.Id, c => c.Name);
            var clientDictionary = clients.ToDictionary(c => c.Id, c => c.Name);
            // This is the union of keys across all lists. Distinct keeps first occurrences, so
            // rows follow the order of the success list, then timeout, error and reservation.
            var pairs = successPairs.Select(c => c.Key).Concat(timeoutPairs.Select(c => c.Key)).Concat(errorPairs.Select(c => c.Key)).Concat(reservePairs.Select(c => c.Key)).Distinct().ToList();
            var resultList = new List<SearchAndReservationStatisticsDTOModel>();
            foreach (var pair in pairs)
            {
                // Parts 0 and 1 are parsed as the client and provider ids, and part 2 is the
                // route. This depends on the ids and the route containing no underscore.
                var tmp = pair.Split('_');
                // When the combination is absent from a list, TryGetValue leaves the variable
                // null, and the ?? 0 below turns its counts into zero.
                successPairs.TryGetValue(pair, out DTOs.Panel.Partners.ClientProviderWithRoutesCountDTOModel? success);
                errorPairs.TryGetValue(pair, out DTOs.Panel.Partners.ClientProviderWithRoutesCountDTOModel? error);
                timeoutPairs.TryGetValue(pair, out DTOs.Panel.Partners.ClientProviderWithRoutesCountDTOModel? timeout);
                reservePairs.TryGetValue(pair, out DTOs.Panel.Partners.ClientProviderReservationStatusWithRoutesCountDTOModel? reserve);
                clientDictionary.TryGetValue(Convert.ToInt32(tmp[0]), out string? clientName);
                providerDictionary.TryGetValue(Convert.ToInt32(tmp[1]), out string? providerName);
                // Origin and Destination are the route's parts before and after "-". A route
                // without "-" makes index 1 throw IndexOutOfRangeException. TotalSearchCount adds
                // the three search counts; for example, 7 successes, 2 errors and no timeout entry
                // give 9.
                resultList.Add(new SearchAndReservationStatisticsDTOModel
                {
                    Id = pair,
                    ClientId = Convert.ToInt32(tmp[0]),
                    ClientName = clientName,
                    ProviderName = providerName,
                    ProviderId = Convert.ToInt32(tmp[1]),
                    Route = tmp[2],
                    Origin = tmp[2].Split("-")[0],
                    Destination = tmp[2].Split("-")[1],

                    SearchSuccessCount = success?.Count ?? 0,
                    SearchErrorCount = error?.Count ?? 0,
                    SearchTimeoutCount = timeout?.Count ?? 0,
                    TotalSearchCount = (success?.Count ?? 0) + (error?.Count ?? 0) + (timeout?.Count ?? 0),
                    IssueFailedCount = reserve?.IssueFailedCount ?? 0,
                    IssueSuccessCount = reserve?.IssueSuccessCount ?? 0,
                    ReserveFailedCount = reserve?.ReserveFailedCount ?? 0,
                    RefundedCount = reserve?.RefundedCount ?? 0,
                    ReserveCancelCount = reserve?.ReserveCancelCount ?? 0
                });
            }
            // Success is reported unconditionally, including when every input list is empty and
            // the result list is empty.
            return new SysResult<List<SearchAndReservationStatisticsDTOModel>>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = resultList
            };
        }
    }
}
