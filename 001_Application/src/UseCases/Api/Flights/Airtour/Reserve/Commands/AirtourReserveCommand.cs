using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
/// <summary>
/// Airtour Reserve Command model to use in communication with service
/// </summary>
public class AirtourReserveCommand : IRequest<ApiResponse<AirtourFlightBookResponseDTOModel>>
{
    /// <summary>
    /// Provider credentials that the REST client uses for the call.
    /// </summary>
    public ClientProvidersDTOModel? clientProvider { get; set; }
    public string? reservationID { get; set; }
    /// <summary>
    /// A request that is already built and is sent exactly as given.
    /// </summary>
    public AirtourFlightBookRequestDTOModel? airtourFlightBookRequest { get; set; }
}
