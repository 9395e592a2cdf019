/*
 * Carries a date window plus provider and client id lists as a MediatR request whose answer is a
 * SysResult list of client-provider counts.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Partners;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchStatistics.Queries;

public class GetFlightSearchHistoriesCountQuery : IRequest<SysResult<List<ClientProviderCountDTOModel>>>
{
    public DateTime FromDateTime { get; set; }

    public DateTime ToDateTime { get; set; }

    public List<int> ProviderIds { get; set; }

    public List<int> ClientIds { get; set; }

}
