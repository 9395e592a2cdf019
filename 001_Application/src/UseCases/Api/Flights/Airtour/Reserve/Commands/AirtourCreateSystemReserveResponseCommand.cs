using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
/// <summary>
/// Airtour Create System Reserve Response Command model to use in communication with service
/// </summary>
internal class AirtourCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
{
    /// <summary>
    /// The client currency on the result is taken from here.
    /// </summary>
    public ClientProvidersDTOModel? clientProvider { get; set; }
    public string? reservationID { get; set; }
    /// <summary>
    /// Carries the quoted total that is reported back unchanged, including when the price changed.
    /// </summary>
    public FlightSearchProposalsModel? flightSearchProposal { get; set; }
    /// <summary>
    /// The raw supplier reply; a null inner Response is treated as an invalid provider answer.
    /// </summary>
    public ApiResponse<AirtourFlightBookResponseDTOModel>? airtourReserveResponse { get; set; }
}
