/*
 * MediatR request that sends a prepared flight-book body to the charter provider; reservationID
 * and ClientProvider are passed through to the REST client alongside the body.
 */
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Reserve.Commands
{
    public class CharterFlightBookCommand : IRequest<ApiResponse<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>>>
    {
        public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public CharterFlightBookRequestDTOModel CharterFlightBookRequest { get; set; }

    }
}
