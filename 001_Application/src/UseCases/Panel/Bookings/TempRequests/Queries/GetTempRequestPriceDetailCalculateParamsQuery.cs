/*
 * MediatR request that takes only a temp request id and returns its price calculation parameters
 * directly, not wrapped in SysResult.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Queries
{
    public class GetTempRequestPriceDetailCalculateParamsQuery
            : IRequest<TempRequestCalculatedPriceDetailParamsDTOModel>
    {
       public int TempRequestId { get; set; }
    }
}
