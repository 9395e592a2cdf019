/*
 * Retrieves a Turna basket for a stored booking request. It builds a lookup from a booking code
 * and a passenger surname, then forwards it through the REST client. The reservation ID, the
 * proposal reference, the client ID and the provider taken from that same request go along with
 * it. The client's wrapped response is returned as-is.
 */
using Application.Contracts.Infrastructure.Api.Flights.Turna;
using Application.DTOs.Api.Flights.Turna.Retrieve;
using Application.UseCases.Api.Flights.Turna.Retrieve.Queries;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Retrieve.Handler.Queries;
public class TurnaGetBasketQueryHandler : IRequestHandler<TurnaGetBasketQuery, ApiResponse<TurnaGetBasketResponseDTOModel>>
{
    private readonly ITurnaGetBasketRestClient _TurnaGetReservationDetailRestClient;

    public TurnaGetBasketQueryHandler(ITurnaGetBasketRestClient TurnaGetReservationDetailRestClient)
    {
        _TurnaGetReservationDetailRestClient = TurnaGetReservationDetailRestClient;
    }

    public async Task<ApiResponse<TurnaGetBasketResponseDTOModel>> Handle(TurnaGetBasketQuery inputParams, CancellationToken cancellationToken)
    {

        //Turna
        var storeBookingResult = inputParams.IssueRequest.IssueReference;

        // When the issue reference has a hyphen past index 0, the code keeps only the text that
        // ends two characters before it. For "ABC123 - DEF456" the hyphen is at index 7, so
        // Substring(0, 6) gives "ABC123". This matches the "first - last" form built by the ticket
        // info handler. Otherwise the whole reference is used, trimmed. The surname is the first
        // passenger's LastName_EN with all spaces removed, and First() throws if there are no
        // passengers.
        TurnaGetBasketRequestDTOModel turnaGetBasketRequestDTOModel = new()
        {
            BookingCode = new TurnaBookingCodeDTOModel
            {
                Code = storeBookingResult.IndexOf("-") > 0 ? storeBookingResult.Substring(0, storeBookingResult.IndexOf("-") - 1).Trim() : storeBookingResult.Substring(0, storeBookingResult.Length).Trim(),
                LastName = inputParams.IssueRequest.RequestPassengers.First().LastName_EN.Replace(" ", string.Empty).Trim() 
            }
        };

      
        // retrieve
        return await _TurnaGetReservationDetailRestClient.SendRequest(inputParams.IssueRequest.ReservationID,
                                                                     inputParams.IssueRequest.RequestFlightProposal.FlightProposalReferenceEx, 
                                                                     turnaGetBasketRequestDTOModel, 
                                                                     inputParams.IssueRequest.ClientId, 
                                                                     inputParams.IssueRequest.RequestFlightProposal.Provider
                                                                     );

    }
}
