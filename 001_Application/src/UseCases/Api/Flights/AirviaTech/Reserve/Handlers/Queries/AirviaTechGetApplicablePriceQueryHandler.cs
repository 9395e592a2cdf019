/*
 * Picks the applicable price whose fare basis codes match the fare key in a flight proposal
 * reference and wraps it in a status result. When nothing matches, it returns a failed status with
 * code -1 and no data.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.DTOs.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Queries;
using MediatR;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Handlers.Queries;
public class AirviaTechGetApplicablePriceQueryHandler : IRequestHandler<AirviaTechGetApplicablePriceQuery, TaskBehaviorStatusDTOModel<AirviaTechApplicablePriceDTOModel>>
{
    public Task<TaskBehaviorStatusDTOModel<AirviaTechApplicablePriceDTOModel>> Handle(AirviaTechGetApplicablePriceQuery inputParams, CancellationToken cancellationToken)
    {
        // The second '|' segment is the fare key, while the first segment holds the offer IDs used
        // by the price detail query. A reference without '|' throws.
        var fareKey = inputParams.FlightProposalReferenceEx.Split('|')[1];
        // Each price's key joins the fare basis codes of its first person fare's components with
        // '&'. For example, codes Y1 and Y2 give "Y1&Y2". A price with no person fares throws.
        var ticketPricesDict = inputParams.ApplicablePrices
        .Select(c => new
        {
            offerId = c.offerId,
            fareKey = string.Join("&", c.personFares.First().fareComponents.Select(d => d.fareBasis.fareBasisCode).ToList())
        })
        .ToList();

        var key = ticketPricesDict.FirstOrDefault(c => c.fareKey == fareKey);

        if (key == null)
        {
            return Task.FromResult(new TaskBehaviorStatusDTOModel<AirviaTechApplicablePriceDTOModel>
            {
                IsOk = false,
                Data = null,
                Code = "-1",
                Message = $"The price details could not be found."
            });
        }

        // The full price is looked up again by the matched offer ID, and the first entry with that
        // ID wins.
        var airviaTechApplicablePriceDTOModel = inputParams.ApplicablePrices.First(c => c.offerId == key.offerId);
        return Task.FromResult(new TaskBehaviorStatusDTOModel<AirviaTechApplicablePriceDTOModel>
        {
            IsOk = true,
            Data = airviaTechApplicablePriceDTOModel,
            Code = null,
            Message = null
        });
    }
}
