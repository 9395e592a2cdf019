/*
 * Turns three pre-counted lists of search outcomes (success, other error, timeout), each keyed by
 * client and provider, into one statistics row per template key. Every key gets a row: an exact
 * client-provider match, a per-client sum, a per-provider sum, or a grand total over all entries
 * when both ids are null. After all rows exist, client and provider names are loaded in two
 * repository queries and attached, with "-" used where an id is null or has no stored record. The
 * response always reports success and carries the rows in template order.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchStatistics.Queries;
using Application.Utilities.Panel;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchStatistics.Handlers.Queries;

public class GetMergedSearchStatisticsQueryHandler : IRequestHandler<GetMergedSearchStatisticsQuery, SysResult<List<SearchStatisticsDTOModel>>>
{
    private readonly IRepository<ProvidersModel> _providerRepository;
    private readonly IRepository<ClientsModel> _clientRepository;


    public GetMergedSearchStatisticsQueryHandler(IRepository<ProvidersModel> providerRepository, IRepository<ClientsModel> clientRepository)
    {
        _providerRepository = providerRepository;
        _clientRepository = clientRepository;
    }

    public async Task<SysResult<List<SearchStatisticsDTOModel>>> Handle(GetMergedSearchStatisticsQuery request, CancellationToken cancellationToken)
    {
        // Each key may have either id null, and the four checks below cover every null/non-null
        // pairing, so each key adds exactly one row.
        var templateKeys = SearchStatisticsClientProvidersTemplateCreator.Create(request.ClientIds, request.ProviderIds);

        var result = new List<SearchStatisticsDTOModel>();

        foreach (var item in templateKeys)
        {
            if (item.ProviderId is not null && item.ClientId is not null)
            {
                // SingleOrDefault expects at most one entry per client-provider pair in each list
                // and throws if there are two; a missing entry gives null, which becomes a count
                // of 0.
                var successCount = request.ProviderSearchSuccessCount.SingleOrDefault(c => c.ClientId == item.ClientId && c.ProviderId == item.ProviderId);
                var otherErrorCount = request.ProviderSearchOtherError.SingleOrDefault(c => c.ClientId == item.ClientId && c.ProviderId == item.ProviderId);
                var timeoutCount = request.ProviderSearchTimeoutError.SingleOrDefault(c => c.ClientId == item.ClientId && c.ProviderId == item.ProviderId);

                var line = new SearchStatisticsDTOModel
                {
                    ClientId = item.ClientId.Value,
                    ProviderId = item.ProviderId.Value,
                    SuccessCount = successCount == null ? 0 : successCount.Count,
                    ErrorCount = otherErrorCount == null ? 0 : otherErrorCount.Count,
                    TimeoutCount = timeoutCount == null ? 0 : timeoutCount.Count,
                };

                // The total is the sum of the three counts, so 5 successes, 2 other errors and 1
                // timeout give 8.
                line.TotalSearchCount = line.SuccessCount + line.ErrorCount + line.TimeoutCount;

                result.Add(line);
            }

            if (item.ProviderId is null && item.ClientId is null)
            {
                // The grand-total row sums every entry regardless of client or provider; its "-"
                // names are set again by the naming loop below.
                var line = new SearchStatisticsDTOModel()
                {
                    ProviderId = null,
                    ClientId = null,
                    ClientName = "-",
                    ProviderName = "-",
                    SuccessCount = request.ProviderSearchSuccessCount.Sum(c => c.Count),
                    TimeoutCount = request.ProviderSearchTimeoutError.Sum(c => c.Count),
                    ErrorCount = request.ProviderSearchOtherError.Sum(c => c.Count),
                };

                line.TotalSearchCount = line.SuccessCount + line.ErrorCount + line.TimeoutCount;

                result.Add(line);
            }

            if (item.ProviderId is null && item.ClientId is not null)
            {
                // Where returns an empty sequence rather than null, so the null checks below
                // always fall through to Sum, which gives 0 for a client with no entries.
                var successCount = request.ProviderSearchSuccessCount.Where(c => c.ClientId == item.ClientId!.Value);
                var errorCount = request.ProviderSearchOtherError.Where(c => c.ClientId == item.ClientId!.Value);
                var timeoutCount = request.ProviderSearchTimeoutError.Where(c => c.ClientId == item.ClientId!.Value);
                var line = new SearchStatisticsDTOModel()
                {
                    ProviderId = null,
                    ClientId = item.ClientId.Value,
                    SuccessCount = successCount == null ? 0 : successCount.Sum(c => c.Count),
                    ErrorCount = errorCount == null ? 0 : errorCount.Sum(c => c.Count),
                    TimeoutCount = timeoutCount == null ? 0 : timeoutCount.Sum(c => c.Count),
                };

                line.TotalSearchCount = line.SuccessCount + line.ErrorCount + line.TimeoutCount;
                result.Add(line);
            }

            if (item.ProviderId is not null && item.ClientId is null)
            {
                // Sums over every client for this provider, so two entries with 3 and 4 successes
                // give a SuccessCount of 7.
                var successCount = request.ProviderSearchSuccessCount.Where(c => c.ProviderId == item.ProviderId.Value);
                var errorCount = request.ProviderSearchOtherError.Where(c => c.ProviderId == item.ProviderId.Value);
                var timeoutCount = request.ProviderSearchTimeoutError.Where(c => c.ProviderId == item.ProviderId.Value);
                var line = new SearchStatisticsDTOModel()
                {
                    ProviderId = item.ProviderId.Value,
                    ClientId = null,
                    SuccessCount = successCount == null ? 0 : successCount.Sum(c => c.Count),
                    ErrorCount = errorCount == null ? 0 : errorCount.Sum(c => c.Count),
                    TimeoutCount = timeoutCount == null ? 0 : timeoutCount.Sum(c => c.Count),
                };

                line.TotalSearchCount = line.SuccessCount + line.ErrorCount + line.TimeoutCount;
                result.Add(line);

            }
        }

        // Ids are taken from the built rows rather than the request, so only ids that actually
        // appear in the output are looked up; repeated ids do no harm to Contains.
        var providerIds = result
            .Where(c => c.ProviderId.HasValue)
            .Select(c => c.ProviderId)
            .ToList();

        var clientIds = result
            .Where(c => c.ClientId.HasValue)
            .Select(c => c.ClientId)
            .ToList();

        // Two awaited queries, one per repository, replace a lookup per row; they run one after
        // the other.
        var providers = await _providerRepository.GetWhereAsync(c => providerIds.Contains(c.Id));
        var clients = await _clientRepository.GetWhereAsync(c => clientIds.Contains(c.Id));

        // ToDictionary throws if a repository returns two records with the same Id; the maps only
        // feed the naming loop.
        var providerDictionary = providers.ToDictionary(c => c.Id, c => c.Name);
        var clientDictionary = clients.ToDictionary(c => c.Id, c => c.Name);

        foreach (var line in result)
        {
            if (line.ClientId != null)
            {
                // The cast is safe because ClientId was checked for null; a stored null name
                // becomes SharedResources.Unknow, while an id with no stored record gets "-".
                if (clientDictionary.TryGetValue((int)line.ClientId, out var value))
                {
                    line.ClientName = value ?? SharedResources.Unknow;
                }
                else
                {
                    line.ClientName = "-";
                }
            }
            else
            {
                line.ClientName = "-";
            }

            if (line.ProviderId != null)
            {
                // Same rule as for clients: a known provider with a null name shows
                // SharedResources.Unknow, and an unknown id shows "-".
                if (providerDictionary.TryGetValue((int)line.ProviderId, out var value))
                {
                    line.ProviderName = value ?? SharedResources.Unknow;
                }
                else
                {
                    line.ProviderName = "-";
                }
            }
            else
            {
                line.ProviderName = "-";
            }
        }


        // The success message is returned even when the list is empty, for example when the
        // template yields no keys.
        return new()
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
}
