/*
 * Query asking for the passenger information of the request identified by RequestId, returned as a
 * list.
 */
using System.Collections.Generic;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetRequestPassengersInformationQuery : IRequest<List<TempRequestPassengersInformationDTOModel>>
    {
        public int RequestId { get; set; }
    }
}
