/*
 * Maps a stored reserve request into the provider's issue request. The proposal's external flight
 * reference becomes FlightProposalID, and each requested passenger becomes one passenger entry, in
 * the same order, carrying English names and passport data.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Application.UseCases.Api.Flights.BiletInfo.Issue.Commands;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Issue.Handler.Commands
{
    internal class BiletInfoCreateIssueRequestCommandHandler : IRequestHandler<BiletInfoCreateIssueRequestCommand, BiletInfoIssueRequestDTOModel>
    {
        private readonly IRepository<CountriesModel> _countriesRepository;

        public BiletInfoCreateIssueRequestCommandHandler(
            IRepository<CountriesModel> countriesRepository
            )
        {
            _countriesRepository = countriesRepository;
        }

        public async Task<BiletInfoIssueRequestDTOModel> Handle(BiletInfoCreateIssueRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Gender is compared case-insensitively, and every value other than "FEMALE", such as
            // "F", is sent as "Male". DateOfBirth and PassportExpiryDate are read through .Value,
            // so each passenger needs both set before this runs.
            return new BiletInfoIssueRequestDTOModel
            {
                FlightProposalID = inputParams.ReserveRequest.RequestFlightProposal.FlightProposalReferenceEx,
                Passengers = inputParams.ReserveRequest.RequestPassengers.Select(passenger => new BiletInfoIssueRequestPassengersDTOModel
                {
                    Gender = (passenger.Gender.ToUpper() == "FEMALE") ? "Female" : "Male",
                    FirstName = passenger.FirstName_EN,
                    LastName = passenger.LastName_EN,
                    DateOfBirth = passenger.DateOfBirth.Value,
                    PassportNumber = passenger.DocumentNumber,
                    PassportExpiryDate = passenger.PassportExpiryDate.Value,
                    PlaceOfIssue = passenger.PlaceOfIssue,
                }).ToList()
            };
        }
    }
}
