/*
 * MediatR request that carries already computed successful search, timeout error, other error and
 * reservation status counts as input, and is answered with a single list of search and reservation
 * statistics rows.
 */
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
public class GetMergedSearchAndReservationStatisticsQuery : IRequest<SysResult<List<SearchAndReservationStatisticsDTOModel>>>
{
    public List<ClientProviderWithRoutesCountDTOModel> SuccessSearch { get; set; }
    public List<ClientProviderWithRoutesCountDTOModel> TimeoutError { get; set; } 
    public List<ClientProviderWithRoutesCountDTOModel> OtherError { get; set; }
    public List<ClientProviderReservationStatusWithRoutesCountDTOModel> ReservationStatus { get; set; }
}
