/*
 * Turns the passengers of a reservation request into the traveller list of a Paximum
 * set-reservation-info request, tied to the transaction id from the earlier begin-transaction
 * response. Each passenger is mapped in list order. A running counter gives each one a traveller
 * id, an order number and the leader flag, while type, title and gender come from the passenger's
 * type and gender strings. Every traveller gets the same constant contact phone and email, plus
 * empty address, country and city fields. The request is built synchronously and handed back as a
 * completed task.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

internal class PaximumCreateSetReservationInfoRequestCommandHandler : IRequestHandler<PaximumCreateSetReservationInfoRequestCommand, PaximumSetReservationInfoRequestDTOModel>
{
	#region IRequestHandler
	public Task<PaximumSetReservationInfoRequestDTOModel> Handle(PaximumCreateSetReservationInfoRequestCommand inputParams, CancellationToken cancellationToken)
	{
		// The counter is read for TravellerId and IsLeader before OrderNumber post-increments it,
		// and object initializers run in written order. So passenger one gets id "1", leader true
		// and order 1, and passenger two gets "2", false and 2.
		int travellerId = 1;

		// Type "INF" maps to Infant with title Master, and "CHD" maps to Child with title Miss
		// whatever the gender; any other type is Adult, titled Ms for gender "FEMALE" and Mr
		// otherwise. A passport number starting with a letter is split, so "U123" gives serial "U"
		// and number "123", while "123" keeps an empty serial. IdentityNumber is sent only if the
		// response's first traveller lists "identitynumber" among its required fields.
		// DateOfBirth, and PassportExpiryDate when a passport number is given, must have values
		// for their casts.
		PaximumSetReservationInfoRequestDTOModel response = new PaximumSetReservationInfoRequestDTOModel
		{
			TransactionId = inputParams.paximumBeginTransactionResponse.Body.TransactionId,
			Travellers = inputParams.request.Passengers.Select(p => new PaximumTravellerDTOModel
			{
				TravellerId = travellerId.ToString(),
				PassengerType = (p.Type.ToUpper() == "INF" ? (int)PaximumTravellerTypes.Infant : (p.Type.ToUpper() == "CHD" ? (int)PaximumTravellerTypes.Child : (int)PaximumTravellerTypes.Adult)),
				Type = (p.Type.ToUpper() == "INF" ? (int)PaximumTravellerTypes.Infant : (p.Type.ToUpper() == "CHD" ? (int)PaximumTravellerTypes.Child : (int)PaximumTravellerTypes.Adult)),
				Title = (p.Type.ToUpper() == "INF" ? (int)PaximumTravellerTitle.Master : (p.Type.ToUpper() == "CHD" ? (int)PaximumTravellerTitle.Miss : (p.Gender.ToUpper() == "FEMALE" ? (int)PaximumTravellerTitle.Ms : (int)PaximumTravellerTitle.Mr))),
				Gender = (p.Gender.ToUpper() == "FEMALE" ? (int)PaximumTravellerGender.Female : (int)PaximumTravellerGender.Male),
				Name = p.FirstName.ToUpper().Trim(),
				Surname = p.LastName.ToUpper().Trim(),
				IsLeader = (travellerId == 1 ? true : false),
				BirthDate = (DateTime)p.DateOfBirth,
				Nationality = new PaximumNationalityDTOModel
				{
					TwoLetterCode = p.PlaceOfBirth
				},
				IdentityNumber = (inputParams.paximumBeginTransactionResponse.Body.ReservationData.Travellers.First().RequiredFields.Any(c => c.ToLower() == "identitynumber") ? p.IdentityNumber : ""),
				PassportInfo = (!string.IsNullOrEmpty(p.PassportNumber) ? new PaximumPassportInfoDTOModel
				{
					Serial = (char.IsLetter(p.PassportNumber[0]) ? p.PassportNumber[0].ToString() : ""),
					Number = (!char.IsLetter(p.PassportNumber[0]) ? p.PassportNumber : p.PassportNumber.Substring(1, p.PassportNumber.Length - 1)),
					IssueDate = null,
					ExpireDate = (DateTime)p.PassportExpiryDate,
					IssueCountryCode = p.PlaceOfIssue,
					CitizenshipCountryCode = p.PlaceOfIssue
				} : null),
				Address = new PaximumAddressDTOModel
				{
					ContactPhone = new PaximumContactPhoneDTOModel
					{
						CountryCode = "90",
						AreaCode = "555",
						PhoneNumber = "0000000"
					},
					Email = "sales@travel-agency.example",
					Address = "",
					ZipCode = "",
					Country = new PaximumCountryDTOMdel
					{
						Id = "",
						Name = ""
					},
					City = new PaximumCityDTOMdel
					{
						Id = "",
						Name = ""
					}
				},
				OrderNumber = travellerId++,
				Status = (int)PaximumTravellerStatus.SuccessReservation,
			}).ToList()
		};

		return Task.FromResult(response);
	}
	#endregion

	#region Constructors
	public PaximumCreateSetReservationInfoRequestCommandHandler()
	{
	}
	#endregion
}
