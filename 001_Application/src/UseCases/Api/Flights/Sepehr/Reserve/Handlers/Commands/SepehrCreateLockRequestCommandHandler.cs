/*
 * Builds a lock request for the chosen proposal without any remote call. Credentials come from the
 * provider. The first proposal group becomes the departure segment and, when there is more than
 * one group, the last group becomes the returning segment. Passenger counts come from the search
 * and the payable amount from the proposal. The result is returned as an already completed task.
 */
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Request;
using Application.UseCases.Api.Flights.Sepehr.Reserve.Commands;
using Domain.MongoModels.Bookings;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Sepehr.Reserve.Handlers.Commands
{
    class SepehrCreateLockRequestCommandHandler : IRequestHandler<SepehrCreateLockRequestCommand, SepehrLockRequestDTOModel>
    {
        public Task<SepehrLockRequestDTOModel> Handle(SepehrCreateLockRequestCommand inputParams, CancellationToken cancellationToken)
        {
            SepehrLockRequestDTOModel result = new SepehrLockRequestDTOModel();
            result.UserName = inputParams.ClientProvider.Provider.Username;
            result.Password = inputParams.ClientProvider.Provider.Password;

            // The flight number comes from the first detail of the first group, and the departure
            // time is formatted as "yyyy-MM-dd HH:mm"; a null DepartureDateTime leaves FlightDate
            // null. With one group, the whole FlightProposalReferenceEx is the fare name. With
            // more groups, only the text before the first " | " is used, so "AAA | BBB" gives
            // "AAA", and the separator must then be present.
            result.DepartureSegment = new SepehrLockFlightSegmentRequestDTOModel
            {
                FlightNumber = inputParams.flightSearchProposal.FlightSearchProposalGroups.First().FlightSearchProposalGroupDetails.First().FlightNumber,
                FlightDate = inputParams.flightSearchProposal.FlightSearchProposalGroups.First().DepartureDateTime?
                .ToString("yyyy-MM-dd HH:mm"),
                OriginIataCode = inputParams.flightSearchProposal.FlightSearchProposalGroups.First().OriginCode,
                DestinationIataCode = inputParams.flightSearchProposal.FlightSearchProposalGroups.First().DestinationCode,
                FareName = inputParams.flightSearchProposal.FlightSearchProposalGroups.Count() == 1 ?
                inputParams.flightSearchProposal.FlightProposalReferenceEx :
                inputParams.flightSearchProposal.FlightProposalReferenceEx.Substring(0, inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf(" | "))
            };

            // Any group count other than one builds a returning segment from the last group; any
            // middle groups are not sent. The fare name is the text after the first " | ": for
            // "AAA | BBB" the start is 3 + 3 = 6 and the length is 9 − 3 − 3 = 3, giving "BBB".
            result.ReturningSegment = inputParams.flightSearchProposal.FlightSearchProposalGroups.Count() != 1 ?
                new SepehrLockFlightSegmentRequestDTOModel()
                {
                    FlightNumber = inputParams.flightSearchProposal.FlightSearchProposalGroups.Last().FlightSearchProposalGroupDetails.First().FlightNumber,
                    FlightDate = inputParams.flightSearchProposal.FlightSearchProposalGroups.Last().DepartureDateTime?.ToString("yyyy-MM-dd HH:mm"),
                    OriginIataCode = inputParams.flightSearchProposal.FlightSearchProposalGroups.Last().OriginCode,
                    DestinationIataCode = inputParams.flightSearchProposal.FlightSearchProposalGroups.Last().DestinationCode,
                    FareName = inputParams.flightSearchProposal.FlightProposalReferenceEx.Substring(inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf(" | ") + 3, inputParams.flightSearchProposal.FlightProposalReferenceEx.Length - inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf(" | ") - 3)
                } : null;

            // Each count must fit in a byte (0–255) for Convert.ToByte to succeed.
            result.AdultCount = Convert.ToByte(inputParams.flightSearch.AdultCount);
            result.ChildCount = Convert.ToByte(inputParams.flightSearch.ChildCount);
            result.InfantCount = Convert.ToByte(inputParams.flightSearch.InfantCount);

            // The payable amount is TotalPriceRef, while the reserve response later reports
            // TotalPrice.
            result.TotalPayable = inputParams.flightSearchProposal.TotalPriceRef;

            return Task.FromResult(result);
        }
    }
}
