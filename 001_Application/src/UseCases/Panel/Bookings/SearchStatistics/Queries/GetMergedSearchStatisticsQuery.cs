/*
 * MediatR request that takes client and provider id lists together with three precomputed
 * client-provider count lists, for timeouts, other errors and successes, and is answered with a
 * SysResult list of search statistics.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchStatistics.Queries;

public class GetMergedSearchStatisticsQuery : IRequest<SysResult<List<SearchStatisticsDTOModel>>>
{
    public List<int> ClientIds { get; set; }

    public List<int> ProviderIds { get; set; }

    public List<ClientProviderCountDTOModel> ProviderSearchTimeoutError { get; set; }

    public List<ClientProviderCountDTOModel> ProviderSearchOtherError { get; set; }

    public List<ClientProviderCountDTOModel> ProviderSearchSuccessCount { get; set; }

}
