/*
 * MediatR request for reservation counts grouped by client, provider and reservation status,
 * limited to a date window and narrowed by provider, client, origin and destination lists.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
public class GetReservationWithRoutesCountQuery : IRequest<SysResult<List<ClientProviderReservationStatusWithRoutesCountDTOModel>>>
{
    public  DateTime FromDateTime { get; set; }
    public  DateTime ToDateTime { get; set; }
    public List<int> ProviderIds { get; set; }
    public List<int> ClientIds { get; set; }
    public List<string> Origins { get; set; }
    public List<string> Destinations { get; set; }
}
