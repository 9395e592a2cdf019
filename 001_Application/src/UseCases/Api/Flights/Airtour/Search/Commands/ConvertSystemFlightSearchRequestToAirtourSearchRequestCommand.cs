/*
 * Requests translation of a system flight search request into the provider's search format. The
 * client provider supplies the credentials, and the search model supplies the legs and the
 * passenger counts.
 */
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Search.Commands
{
    public class ConvertSystemFlightSearchRequestToAirtourSearchRequestCommand : IRequest<AirtourFlightSearchRequestDTOModel>
    {
        public ClientProvidersDTOModel clientProvider { get; set; }
        public FlightSearchRequestDTOModel flightSearchRequestDTOModel { get; set; }
        
    }
}
