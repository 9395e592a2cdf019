/*
 * Handles the cancel command by building a cancel request for the command's Reference and sending
 * it through the injected cancel REST client. The handler returns the client's ApiResponse as it
 * comes back. The username and password come from the command's client provider. The coupon number
 * is fixed at zero and the zero-penalty flag is fixed at false.
 */
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Handlers.Commands
{
    internal class AirtourCancelCommandHandler : IRequestHandler<AirtourCancelCommand, ApiResponse<AirtourCancelResponseDTOModel>>
    {
        private readonly IAirtourCancelRestClient _airtourCancelRestClient;

        public AirtourCancelCommandHandler(IAirtourCancelRestClient airtourCancelRestClient)
        {
            _airtourCancelRestClient = airtourCancelRestClient;
        }
        public async Task<ApiResponse<AirtourCancelResponseDTOModel>> Handle(AirtourCancelCommand inputParams, CancellationToken cancellationToken)
        {
            var requestData = new AirtourCancelRequestDTOModel()
            {
                CouponNumber = 0,
                ZeroPenalty =false,
                PNR = inputParams.Reference,
                POS = new AirtourPOSDTOModel()
                {
                    Username = inputParams.clientProvider.Provider.Username,
                    Password = inputParams.clientProvider.Provider.Password
                },
            };
            // The reservation ID and the client provider are passed to the client as separate
            // arguments, apart from the request body that carries the PNR.
            return await _airtourCancelRestClient.SendRequestToServer(inputParams.reservationID, requestData, inputParams.clientProvider);
        }
    }
}
