/*
 * Builds the provider reserve request from the chosen proposal and the booking request. The
 * proposal reference is split at its first '|' into SearchKey and LeoRefrenceID. Each passenger
 * becomes an air-traveler entry with provider-coded gender, type and title. The contact email and
 * phone numbers are constants rather than values from the request.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.UseCases.Api.Flights.Leopard.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Handlers.Commands;

internal class LeopardCreatetReserveRequestCommandHandler:IRequestHandler<LeopardCreateReserveRequestCommand,LeopardReserveRequestDTOModel>
{
	public Task<LeopardReserveRequestDTOModel> Handle(LeopardCreateReserveRequestCommand inputParams, CancellationToken cancellationToken)
	{

		// Gender "FEMALE" in any case maps to 2 and title "Ms"; anything else maps to 1 and "Mr".
		// Type "INF" gives 3, "CHD" gives 2, and any other type gives 1. DateOfBirth and
		// PassportExpiryDate must have values and Gender, Type and the names must be non-null, or
		// the mapping throws. Names are upper-cased and trimmed. Nationality is taken from
		// PlaceOfBirth and passport Country from PlaceOfIssue.
		LeopardReserveRequestDTOModel leopardReserveRequestDTOModel = new LeopardReserveRequestDTOModel
		{
			SearchKey = inputParams.flightSearchProposal.FlightProposalReferenceEx.Substring(0, inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf('|')),
			LeoRefrenceID = inputParams.flightSearchProposal.FlightProposalReferenceEx.Substring(inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf('|') + 1, inputParams.flightSearchProposal.FlightProposalReferenceEx.Length - inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf('|') - 1),
			TravelerInfo = new LeopardTravelerInfoDTOModel()
			{
				PhoneNumber = "09990000000",
				Mobile = inputParams.request.Mobile,
				Email = "booking@agency.example",
				AirTravelers = inputParams.request.Passengers.Select(traveler => new LeopardAirTravelerDTOModel()
				{
					DateOfBirth = traveler.DateOfBirth.Value.ToString("yyyy-MM-dd"),
					Gender = traveler.Gender.ToUpper()=="FEMALE"? 2 : 1,
					PassengerType = (traveler.Type.ToUpper()=="INF")? 3 :(traveler.Type.ToUpper()=="CHD")? 2 :1,
					PassengerName = new LeopardPassengerNameDTOModel
					{
						PassengerFirstName = traveler.FirstName.ToUpper().Trim(),
						PassengerMiddleName = "",
						PassengerLastName = traveler.LastName.ToUpper().Trim(),
						PassengerTitle = (traveler.Gender.ToUpper() == "FEMALE") ? "Ms" : "Mr"
					},
					Passport = new LeopardPassportDTOModel()
					{
						Country = traveler.PlaceOfIssue,
						ExpiryDate = traveler.PassportExpiryDate.Value.ToString("yyyy-MM-dd"),
						PassportNumber = traveler.PassportNumber
					},
					NationalId = null,
					Nationality = traveler.PlaceOfBirth,
				}).ToList()
			}
		};
		// These assignments run after the initializer, so the Mobile copied from the request above
		// is replaced and both numbers end up as the same constant.
		leopardReserveRequestDTOModel.TravelerInfo.PhoneNumber = "09990000000";
		leopardReserveRequestDTOModel.TravelerInfo.Mobile = "09990000000";
		return Task.FromResult(leopardReserveRequestDTOModel);
	}
}
