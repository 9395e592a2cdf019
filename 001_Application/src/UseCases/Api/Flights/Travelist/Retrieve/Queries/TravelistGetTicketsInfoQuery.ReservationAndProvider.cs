/*
 * Adds the ReservationID and client provider settings to the partial ticket-info query, whose
 * handler builds ticket details from the stored issue request.
 */
using MediatR;
using Domain.Models.Bookings;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using Application.DTOs.Api.Flights.Travelist.Retrieve.Order;
using Application.DTOs.Api.Partners;

namespace Application.UseCases.Api.Flights.Travelist.Retrieve.Queries
{
    public partial class TravelistGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        public string ReservationID { get; set; }
        public ClientProvidersDTOModel Provider { get; set; }
    }
}
