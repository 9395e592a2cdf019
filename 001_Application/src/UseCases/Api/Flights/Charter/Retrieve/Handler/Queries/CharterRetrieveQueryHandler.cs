/*
 * Fetches a charter order by turning the stored request's ReservationIDEx into an order key and
 * sending it through the retrieve REST client, together with the reservation ID, client ID and the
 * provider of the request's flight proposal; the provider response is returned as is.
 */
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Retrieve.Handler.Queries
{
    public class CharterRetrieveQueryHandler : IRequestHandler<CharterRetrieveQuery, ApiResponse<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>>>
    {
        private readonly ICharterRetrieveRestClient _CharterRetrieveService;

        public CharterRetrieveQueryHandler(ICharterRetrieveRestClient CharterRetrieveService)
        {
            _CharterRetrieveService = CharterRetrieveService;
        }

        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>>> Handle(CharterRetrieveQuery inputParams, CancellationToken cancellationToken)
        {

            // Guid.Parse throws FormatException if ReservationIDEx is not in GUID form, so only
            // reservations whose stored extra ID is a GUID can be retrieved.
            CharterFlightOrderRetrieveRequestDTOModel request = new()
            {
                OrderKey = Guid.Parse(inputParams.issueRequest.ReservationIDEx)
            };

            return await _CharterRetrieveService.SendRequestToServer(inputParams.issueRequest.ReservationID, request, inputParams.issueRequest.ClientId, inputParams.issueRequest.RequestFlightProposal.Provider);
        }
    }
}
