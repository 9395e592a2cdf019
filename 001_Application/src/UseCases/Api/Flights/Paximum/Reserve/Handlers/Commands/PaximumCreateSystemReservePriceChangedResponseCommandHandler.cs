/*
 * Builds the failed booking response for a Paximum reservation whose price no longer matches. A
 * local value, customBaggage, picks between two shapes. A nonzero value builds an FM205 "Price has
 * changed" response with a new-price block that prices one traveller of each type from the
 * begin-transaction response. Zero builds an FM206 "fare no longer available" response with no new
 * price. Both carry the command's reservation id, the response's transaction id and booking
 * number, the search proposal's total price and the client's currency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Handlers.Commands;

using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using Application.Objects.Shared;
using Application.Contracts.Persistence.Shared;
using Domain.Models.Bookings;
using Application.Utilities;

internal class PaximumCreateSystemReservePriceChangedResponseCommandHandler : IRequestHandler<PaximumCreateSystemReservePriceChangedResponseCommand, BookingResponseDTOModel>
{
	#region Attributes
	private readonly IOptions<AppConfig> _appConfig;
	private readonly IRepository<RequestFlightProposalGroupDetailBaggagesModel> _repository;
	#endregion

	#region IRequestHandler
	public Task<BookingResponseDTOModel> Handle(PaximumCreateSystemReservePriceChangedResponseCommand inputParams, CancellationToken cancellationToken)
	{
		var unitsBaggages = inputParams.flightSearchProposal.FlightSearchProposalGroups
			.SelectMany(fspg => fspg.FlightSearchProposalGroupDetails)
			.SelectMany(fspgd => fspgd.FlightSearchProposalGroupDetailBaggages)
			.ToList();

		var customBaggage = 0;

		BookingResponseDTOModel response = null;
		// customBaggage is set to 0 just above, so this test is false and the else branch runs.
		if (customBaggage != 0)
		{
			List<NewPricingDTOModel> pricings = new List<NewPricingDTOModel>();
			PaximumTravellerDTOModel pax = new PaximumTravellerDTOModel();
			// The agency commission is split evenly over all travellers in the response and passed
			// with 2 to MathProvider.RoundDown. The same share is added to each priced type below.
			var commissionAmount = MathProvider.RoundDown(inputParams.paximumBeginTransactionResponse.Body.ReservationData.ReservationInfo.AgencyCommission.Amount / inputParams.paximumBeginTransactionResponse.Body.ReservationData.Travellers.Count, 2);

			// Only the first adult, child and infant found are priced, in that order, so pricings
			// holds one entry per type present and at most three. Each total is that traveller's
			// sum of service prices plus the commission share.
			pax = inputParams.paximumBeginTransactionResponse.Body.ReservationData.Travellers.FirstOrDefault(c => c.Type == (int)PaximumTravellerTypes.Adult);
			if (pax != null)
			{
				pricings.Add(new NewPricingDTOModel
				{
					PaxType = (pax.Type == (int)PaximumTravellerTypes.Infant ? "Infant" : (pax.Type == (int)PaximumTravellerTypes.Child ? "Child" : "Adult")),
					Total = pax.Services.Sum(c => c.Price.Amount) + commissionAmount,
					TotalRef = 0,
					Fare = 0,
					Tax = 0
				});
			}

			pax = inputParams.paximumBeginTransactionResponse.Body.ReservationData.Travellers.FirstOrDefault(c => c.Type == (int)PaximumTravellerTypes.Child);
			if (pax != null)
			{
				pricings.Add(new NewPricingDTOModel
				{
					PaxType = (pax.Type == (int)PaximumTravellerTypes.Infant ? "Infant" : (pax.Type == (int)PaximumTravellerTypes.Child ? "Child" : "Adult")),
					Total = pax.Services.Sum(c => c.Price.Amount) + commissionAmount,
					TotalRef = 0,
					Fare = 0,
					Tax = 0
				});
			}

			pax = inputParams.paximumBeginTransactionResponse.Body.ReservationData.Travellers.FirstOrDefault(c => c.Type == (int)PaximumTravellerTypes.Infant);
			if (pax != null)
			{
				pricings.Add(new NewPricingDTOModel
				{
					PaxType = (pax.Type == (int)PaximumTravellerTypes.Infant ? "Infant" : (pax.Type == (int)PaximumTravellerTypes.Child ? "Child" : "Adult")),
					Total = pax.Services.Sum(c => c.Price.Amount) + commissionAmount,
					TotalRef = 0,
					Fare = 0,
					Tax = 0
				});
			}

			// NewPrice.Total is the sale price from the response. TotalSingleAdultFare takes the
			// adult entry through First, which throws InvalidOperationException when no adult was
			// priced. ExpiresOn must have a value for TimeLimit to be formatted.
			response = new BookingResponseDTOModel
			{
				Successful = false,
				Status = "Failed",
				RequestType = 0,
				ReservationID = inputParams.reservationID,
				ReservationIDEx = inputParams.paximumBeginTransactionResponse.Body?.TransactionId,
				Reference = inputParams.paximumBeginTransactionResponse.Body?.ReservationData.ReservationInfo.BookingNumber,
				ErrorCode = "FM205",
				ErrorMessage = "Price has changed",
				EndUserMessageCode = null,
				EndUserMessage = null,
				RequestDateTime = DateTime.UtcNow.ToString("o"),
				TimeLimit = inputParams.paximumBeginTransactionResponse.Body?.ExpiresOn.Value.ToString("o"),
				TotalPrice = inputParams.flightSearchProposal.TotalPrice,
				Currency = inputParams.ClientProvider.Client.Currency.Code,
				PriceChanged = true,
				NewPrice = (pricings != null ? new NewPriceDTOModel
				{
					Total = inputParams.paximumBeginTransactionResponse.Body.ReservationData.ReservationInfo.SalePrice.Amount,
					TotalRef = 0,
					TotalFare = 0,
					TotalTax = 0,
					TotalSingleAdultFare = pricings.First(c => c.PaxType.ToLower() == "adult").Total,
					TotalSingleAdultFareRef = 0,
					Pricing = pricings
				} : null)
			};
		}
		else
		{
			// No time limit or new price is given, and TotalPrice stays at the search proposal's
			// total.
			response = new BookingResponseDTOModel
			{
				Successful = false,
				Status = "Failed",
				RequestType = 0,
				ReservationID = inputParams.reservationID,
				ReservationIDEx = inputParams.paximumBeginTransactionResponse.Body?.TransactionId,
				Reference = inputParams.paximumBeginTransactionResponse.Body?.ReservationData.ReservationInfo.BookingNumber,
				ErrorCode = "FM206",
				ErrorMessage = "The fare is no longer available",
				EndUserMessageCode = null,
				EndUserMessage = null,
				RequestDateTime = DateTime.UtcNow.ToString("o"),
				TimeLimit = null,
				TotalPrice = inputParams.flightSearchProposal.TotalPrice,
				Currency = inputParams.ClientProvider.Client.Currency.Code,
				PriceChanged = false,
				NewPrice = null
			};
		}

		return Task.FromResult(response);
	}
	#endregion

	#region Constructors
	/// <summary>
	/// Stores the supplied configuration options and baggage repository in the readonly fields.
	/// </summary>
	public PaximumCreateSystemReservePriceChangedResponseCommandHandler(IOptions<AppConfig> appConfig, IRepository<RequestFlightProposalGroupDetailBaggagesModel> repository)
	{
		_appConfig = appConfig;
		_repository = repository;
	}
	#endregion
}
