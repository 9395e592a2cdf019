/*
 * Turns a stored reservation (RequestsModel) into the JSON-shaped booking body that Asialuxe
 * expects. It first loads the countries named by the passengers' PlaceOfIssue codes, so each
 * passenger's citizenship can be written as the country's Code3 value. It then links each infant
 * to an adult's document number.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Issue.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Handler.Queries
{
    internal class AsialuxeCreateBookRequestQueryHandler : IRequestHandler<AsialuxeCreateBookRequestQuery, AsialuxeBookFlightRequestDTOModel>
    {
        private readonly IRepository<CountriesModel> _countriesRepository;
        public AsialuxeCreateBookRequestQueryHandler(IRepository<CountriesModel> countriesRepository)
        {
            _countriesRepository = countriesRepository;
        }

        public async Task<AsialuxeBookFlightRequestDTOModel> Handle(AsialuxeCreateBookRequestQuery inputParams, CancellationToken cancellationToken)
        {
            // Each distinct issue-place code is used once, so the repository query filters on a
            // short list. For example, three passengers issued in the same country give one code.
            List<string> placeOfIssueCodes = inputParams.ReserveRequest.RequestPassengers.Select(d => d.PlaceOfIssue).Distinct().ToList();

            // One query fetches every country that is needed, so the passenger projection below
            // can find countries in memory without a query per passenger.
            List<CountriesModel> countries = await _countriesRepository.GetWhereAsync(c => placeOfIssueCodes.Contains(c.Code));

            AsialuxeBookFlightRequestDTOModel asialuxeBookRequest = new AsialuxeBookFlightRequestDTOModel
            {
                reservation_id = inputParams.ReserveRequest.ReservationIDEx,
                phone = "905550000000",
                email = inputParams.ReserveRequest.EMail,
                full_name = $"{inputParams.ReserveRequest.RequestPassengers.First().FirstName_EN} {inputParams.ReserveRequest.RequestPassengers.First().LastName_EN}",
                passengers = inputParams.ReserveRequest.RequestPassengers.Select(passenger => new AsialuxePassengersDTOModel
                {
                    type = passenger.AgeType.ToUpper() == "ADL" ? "ADT" : passenger.AgeType.ToUpper(),
                    first_name = passenger.FirstName_EN,
                    last_name = passenger.LastName_EN,
                    birth = passenger.DateOfBirth.Value.ToString("yyyy-MM-dd"),
                    gender = passenger.Gender.ToUpper() == "FEMALE" ? "F" : "M",
                    citizen = countries.SingleOrDefault(c => c.Code == passenger.PlaceOfIssue)?.Code3,
                    doc_num = passenger.DocumentNumber,
                    doc_exp = passenger.PassportExpiryDate.Value.ToString("yyyy-MM-dd"),
                    parent = null
                }).ToList()
            };

            // Infants are paired with adults by position: the nth INF passenger gets the nth ADT
            // passenger's doc_num as parent.
            int index = 0;
            foreach (AsialuxePassengersDTOModel infant in asialuxeBookRequest.passengers.Where(c => c.type == "INF"))
            {
                // With two adults and one infant, the infant gets the first adult's passport
                // number. An infant beyond the number of adults makes the list indexer throw
                // ArgumentOutOfRangeException.
                infant.parent = asialuxeBookRequest.passengers.Where(c => c.type == "ADT").ToList()[index].doc_num;

                index++;
            }

            return asialuxeBookRequest;
        }
    }
}
