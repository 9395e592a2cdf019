/*
 * Builds the booking request body from a stored reservation request. It first collects the
 * distinct passport issuing country codes and loads the matching countries in one repository call.
 * It then maps each passenger into the provider's text forms for age type, gender, dates and
 * citizenship. Contact data comes from the request's e-mail and the first passenger's English
 * name.
 */
using Application.DTOs.Api.Flights.Travelist.Issue.Book;
using Application.UseCases.Api.Flights.Travelist.Issue.Commands;
using MediatR;
using Domain.Models.Bookings;
using Application.Utilities;
using Application.Contracts.Persistence.Shared;
using Domain.Models.VairableDefinitions;
using System.Linq.Dynamic.Core;

namespace Application.UseCases.Api.Flights.Travelist.Issue.Handler.Commands
{
    internal class TravelistCreateIssueRequestCommandHandler : IRequestHandler<TravelistCreateIssueRequestCommand, TravelistBookingRequestDTOModel>
    {
        private readonly IRepository<CountriesModel> _countriesRepository;

        public TravelistCreateIssueRequestCommandHandler(IRepository<CountriesModel> countriesRepository)
        {
            _countriesRepository = countriesRepository;
        }

        public async Task<TravelistBookingRequestDTOModel> Handle(TravelistCreateIssueRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Distinct keeps the lookup to one entry per country, so passengers with PlaceOfIssue
            // TR, TR and DE give the list [TR, DE].
            List<string> placeOfIssueCodes = inputParams.ReserveRequest.RequestPassengers.Select(d => d.PlaceOfIssue).Distinct().ToList();
            var countries = await _countriesRepository.GetWhereAsync(c => placeOfIssueCodes.Contains(c.Code));

            // AgeType INF stays INF, CHD becomes CHI and any other value becomes ADT, while Gender
            // FEMALE in any letter case becomes Female and anything else becomes Male. Citizenship
            // is the Code3 of the country whose Code equals PlaceOfIssue, or null when no such
            // country was loaded. A null AgeType, Gender, DateOfBirth or PassportExpiryDate
            // throws. So does an empty passenger list when First() builds full_name, and so do two
            // loaded countries that share one Code.
            return new TravelistBookingRequestDTOModel
            {
                reservation_id = inputParams.ReserveRequest.ReservationIDEx,
                // İletişim bilgileri gerçekte olmadığından Travelist Destek tarafından örnek olarak verilen bilgiler kullanıldı
                phone = "+905550000000",
                email = inputParams.ReserveRequest.EMail,
                full_name = inputParams.ReserveRequest.RequestPassengers.First().FirstName_EN + " " + inputParams.ReserveRequest.RequestPassengers.First().LastName_EN,
                passengers = inputParams.ReserveRequest.RequestPassengers.Select(passenger => new TravelistPassengerDTOModel
                {
                    type = passenger.AgeType.ToUpper() == "INF" ? "INF" : passenger.AgeType.ToUpper() == "CHD" ? "CHI" : "ADT",
                    first_name = passenger.FirstName_EN,
                    last_name = passenger.LastName_EN,
                    birth = passenger.DateOfBirth.Value.ToString("yyyy-MM-dd"),
                    gender = passenger.Gender.ToUpper() == "FEMALE" ? "Female" : "Male",
                    citizenship = countries.SingleOrDefault(c => c.Code == passenger.PlaceOfIssue)?.Code3,
                    document_number = passenger.DocumentNumber,
                    document_expire = passenger.PassportExpiryDate.Value.ToString("yyyy-MM-dd")
                }).ToList()
            };
        }
    }
}
