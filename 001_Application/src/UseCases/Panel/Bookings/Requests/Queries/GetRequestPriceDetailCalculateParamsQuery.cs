/*
 * Query asking for the parameters used to calculate price details for the request with RequestId.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetRequestPriceDetailCalculateParamsQuery : IRequest<TempRequestCalculatedPriceDetailParamsDTOModel>
    {
        public int RequestId{ get; set; }
    }
}
