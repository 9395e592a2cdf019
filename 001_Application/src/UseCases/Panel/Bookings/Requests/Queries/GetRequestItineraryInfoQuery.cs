/*
 * Query asking for the itinerary entries of the request identified by RequestId, as a list.
 */
using System.Collections.Generic;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetRequestItineraryInfoQuery : IRequest<List<TempRequestItineraryInfoDTOModel>>
    {
        public int RequestId { get; set; }
    }
}
