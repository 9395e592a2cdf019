/*
 * Query for a request's price details, with FindType saying how RequestId is to be looked up.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetRequestPriceDetailsQuery : IRequest<TempRequestPriceDetailsDTOModel>
    {
        public int RequestId{ get; set; }

        public RequestFindType FindType{ get; set; }
    }
}
