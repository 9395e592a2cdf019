/*
 * MediatR request that asks for per client and provider route counts from flight search history
 * inside a date window, narrowed by provider, client, origin and destination lists.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;

public class GetFlightSearchHistoriesWithRoutesCountQuery : IRequest<SysResult<List<ClientProviderWithRoutesCountDTOModel>>>
{
    public DateTime FromDateTime { get; set; }
    public DateTime ToDateTime { get; set; }
    public List<int> ProviderIds { get; set; }
    public List<int> ClientIds { get; set; }
    public List<string> Origins { get; set; }
    public List<string> Destinations { get; set; }
}
