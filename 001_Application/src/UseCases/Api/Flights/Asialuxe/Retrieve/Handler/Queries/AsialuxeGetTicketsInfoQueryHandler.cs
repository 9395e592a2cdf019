/*
 * Builds retrieved ticket info for an Asialuxe order from the stored issue request plus the
 * provider's order reply. The provider gives only a pnr, so ticket numbers are made locally. Each
 * ticket is the pnr followed by the passenger's one-based position, padded to two digits.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.Asialuxe.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Retrieve.Handler.Queries
{
    internal class AsialuxeGetTicketsInfoQueryHandler : IRequestHandler<AsialuxeGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(AsialuxeGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
        {
            bool successful = inputParams.AsialuxeFlightOrderResponse.IsSuccess;

            return Task.FromResult(new RetrieveTicketInfoDTOModel
            {
                IsSuccess = successful,

                Reference = successful ? inputParams.AsialuxeFlightOrderResponse.Response?.data?.pnr : null,

                Tickets = inputParams.IssueRequest.RequestFlightProposal.RequestFlightProposalGroups
                    .SelectMany(flightGroup =>
                        inputParams.IssueRequest.RequestPassengers
                            .Select((p, index) => new { Passenger = p, Index = index })
                            .Select(passengerWithIndex => new RetrievedTicketDTOModel
                            {
                                AgeType = passengerWithIndex.Passenger.AgeType,
                                PaxName = passengerWithIndex.Passenger.FirstName_EN,
                                PaxFamily = passengerWithIndex.Passenger.LastName_EN,
                                PassportNumber = passengerWithIndex.Passenger.DocumentNumber,
                                PNR = successful ? inputParams.AsialuxeFlightOrderResponse.Response?.data?.pnr : null,
                                TicketNumber = successful ? inputParams.AsialuxeFlightOrderResponse.Response?.data?.pnr + (passengerWithIndex.Index + 1).ToString().PadLeft(2, '0') : null,
                            })
                    )
                    .OrderBy(c => c.AgeType)
                    .ToList()
            });
        }
    }
}
