/*
 * Carries the stored booking request whose reference, IDs and provider credentials the handler
 * uses to ask Sepehr for status.
 */
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.ResponseModel;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;


namespace Application.UseCases.Api.Flights.Sepehr.Retrieve.Queries
{
    public class SepehrRetrieveQuery : IRequest<ApiResponse<SepehrStatusResponseDTOModel>>
    {
        public RequestsModel issueRequest { get; set; }
    }
}
