/*
 * MediatR request for provider search error counts by client and provider within a date window and
 * filter lists, answered with a tuple that holds timeout errors first and other errors second.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
public class GetProviderSearchErrorsWithRoutesCountQuery : IRequest<SysResult<(List<ClientProviderWithRoutesCountDTOModel> TimeoutError, List<ClientProviderWithRoutesCountDTOModel> OtherError)>>
{
    public DateTime FromDateTime { get; set; }
    public DateTime ToDateTime { get; set; }
    public List<int> ClientIds { get; set; }
    public List<int> ProviderIds { get; set; }
    public List<string> Origins { get; set; }
    public List<string> Destinations { get; set; }
}
