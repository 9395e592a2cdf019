/*
 * Carries the inclusive date range and the client and provider filters for a query whose result
 * pairs per-client-provider timeout error counts with other error counts.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchStatistics.Queries;

public class GetProviderSearchErrorsCountQuery : IRequest<SysResult<(List<DTOs.Panel.Partners.ClientProviderCountDTOModel> TimeoutError, List<DTOs.Panel.Partners.ClientProviderCountDTOModel> OtherError)>>
{
    public DateTime FromDateTime { get; set; }

    public DateTime ToDateTime { get; set; }

    public List<int> ClientIds { get; set; }

    public List<int> ProviderIds { get; set; }
}
