/*
 * Asks the price details REST client for current prices of a proposal's offers, using the
 * reservation ID as the transaction ID and requesting English text. The offer IDs are the first
 * '|' segment of the proposal reference, split on '&'. For example, "A1&A2|Y1&Y2" yields offers A1
 * and A2.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Handlers.Queries;
internal class AirviaTechPriceDetailQueryHandler : IRequestHandler<AirviaTechPriceDetailQuery, ApiResponse<AirviaTechPriceDetailResponseDTOModel>>
{
    private readonly IAirviaTechPriceDetailsRestClient _airviaTechPriceDetailsRestClient;
    public AirviaTechPriceDetailQueryHandler(IAirviaTechPriceDetailsRestClient airviaTechPriceDetailsRestClient)
    {
        _airviaTechPriceDetailsRestClient = airviaTechPriceDetailsRestClient;
    }
    public async Task<ApiResponse<AirviaTechPriceDetailResponseDTOModel>> Handle(AirviaTechPriceDetailQuery inputParams, CancellationToken cancellationToken)
    {
        var requestModel = new AirviaTechPriceDetailRequestDTOModel()
        {
            languageCode = "EN",
            transactionId = inputParams.ReservationID,
            requestNewPriceIfUnavailable = true,
            offerIds = inputParams.FlightSearchProposal.FlightProposalReferenceEx.Split("|")[0].Split("&").ToList()
        };
        // The reservation ID is passed both inside the request model and directly to SendRequest,
        // together with the client provider.
        return await _airviaTechPriceDetailsRestClient.SendRequest(requestModel, inputParams.ReservationID, inputParams.ClientProvider);
    }
}
