/*
 * Carries the stored booking request whose reference, reservation ID, client ID and provider
 * credentials drive a provider retrieve call.
 */
using Application.DTOs.Api.Flights.Airtour.Retrieve;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Retrieve.Queries
{
    public class AirtourRetrieveQuery : IRequest<ApiResponse<AirtourRetrievePNRResponseDTOModel>>
    {
        public RequestsModel IssueRequest { get; set; }
    }
}
