/*
 * Works out the price breakdown for a temporary booking request and writes every result back onto
 * the request object it was given, which is then returned as the value. When asked, it first
 * rejects requests where a booked passenger type has a zero ticket fare in any flight group. It
 * then derives client and provider exchange rates, converts each group's fares from provider to
 * client currency, and builds per-group and whole-request summaries. The final total goes from
 * provider currency to TRY and then to the client currency, and an adjustment amount is set
 * against it.
 */
using Application.Contracts.Application.Utilities.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using Application.Utilities;
using Domain.Enums;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Queries;

public class GetTempRequestCalculatedPriceDetailsQueryHandler : IRequestHandler<GetTempRequestCalculatedPriceDetailsQuery, SysResult<TempRequestPriceDetailsDTOModel>>
{
	private readonly ICurrencyConvertor _currencyConvertor;

	public GetTempRequestCalculatedPriceDetailsQueryHandler(ICurrencyConvertor currencyConvertor)
	{
		_currencyConvertor = currencyConvertor;
		// Set once per handler instance, so the conversions in Handle run with the Database read
		// source unless something else changes it.
		_currencyConvertor.ChangeReadSourceType(CurrencyConvertorReadSource.Database);
	}

	public async Task<SysResult<TempRequestPriceDetailsDTOModel>> Handle(GetTempRequestCalculatedPriceDetailsQuery inputParams, CancellationToken cancellationToken)
	{
		#region ChecKParams
		// With this flag off, zero ticket fares are not checked at all.
		if (inputParams.IsValidateAllInputParams)
		{
			// A fare check runs only for passenger types that are booked, so with AdultCount 0,
			// adult fares of 0 are allowed. Types are checked adult, child, then infant, and the
			// first failure throws.
			if (inputParams.CalculateParams.AdultCount != 0)
			{
				if (inputParams.Request.FlightGroups.Any(c => c.AdultPersonFare.TicketFare == 0))
				{
					throw new ValidationErrorException(SharedResources.AdultFareMustBeGreaterThanZero);
				}
			}

			if (inputParams.CalculateParams.ChildCount != 0)
			{
				if (inputParams.Request.FlightGroups.Any(c => c.ChildPersonFare.TicketFare == 0))
				{
					throw new ValidationErrorException(SharedResources.ChildFareMustBeGreaterThanZero);
				}
			}

			if (inputParams.CalculateParams.InfantCount != 0)
			{
				if (inputParams.Request.FlightGroups.Any(c => c.InfantPersonFare.TicketFare == 0))
				{
					throw new ValidationErrorException(SharedResources.InfantFareMustBeGreaterThanZero);
				}
			}
		}
		#endregion

		inputParams.Request.Summary.PassengerCount = inputParams.CalculateParams.AdultCount + inputParams.CalculateParams.ChildCount + inputParams.CalculateParams.InfantCount;

		// Both rates are stored on the request before the loop because every conversion below
		// reads them from there.
		inputParams.Request.ClientExchangeRate = ExchangeRateCalculator.Calculate((CurrencyType)inputParams.CalculateParams.ClientCurrencyId, inputParams.CalculateParams.ClientCurrencyIsBiggerThanLira, inputParams.Request.ClientCurrencyValue);
		inputParams.Request.ProviderExchangeRate = ExchangeRateCalculator.Calculate((CurrencyType)inputParams.CalculateParams.ProviderCurrencyId, inputParams.CalculateParams.ProviderCurrencyIsBiggerThanLira, inputParams.Request.ProviderCurrencyValue);

		// Each group's Price for a type is that type's TicketFare times the group's own
		// PassengerCount, converted from provider to client currency; e.g. TicketFare 150 with
		// PassengerCount 2 converts 300. .Result blocks until each conversion finishes.
		foreach (var itemFlightGroup in inputParams.Request.FlightGroups)
		{
			var baseFare = itemFlightGroup.AdultPersonFare.TicketFare * (decimal)itemFlightGroup.AdultPersonFare.PassengerCount;
			itemFlightGroup.AdultPersonFare.Price = _currencyConvertor.Convert(baseFare, (CurrencyType)inputParams.CalculateParams.ProviderCurrencyId, (CurrencyType)inputParams.CalculateParams.ClientCurrencyId, inputParams.Request.ProviderExchangeRate, inputParams.Request.ClientExchangeRate).Result;

			baseFare = itemFlightGroup.ChildPersonFare.TicketFare * (decimal)itemFlightGroup.ChildPersonFare.PassengerCount;
			itemFlightGroup.ChildPersonFare.Price = _currencyConvertor.Convert(baseFare, (CurrencyType)inputParams.CalculateParams.ProviderCurrencyId, (CurrencyType)inputParams.CalculateParams.ClientCurrencyId, inputParams.Request.ProviderExchangeRate, inputParams.Request.ClientExchangeRate).Result;

			baseFare = itemFlightGroup.InfantPersonFare.TicketFare * (decimal)itemFlightGroup.InfantPersonFare.PassengerCount;
			itemFlightGroup.InfantPersonFare.Price = _currencyConvertor.Convert(baseFare, (CurrencyType)inputParams.CalculateParams.ProviderCurrencyId, (CurrencyType)inputParams.CalculateParams.ClientCurrencyId, inputParams.Request.ProviderExchangeRate, inputParams.Request.ClientExchangeRate).Result;
		}

		// Group summaries add the three per-person BaseFare, Tax and TicketFare values, while
		// TotalGroupPrice adds the Price values set in the loop, which already include passenger
		// counts, so this must run after the loop.
		inputParams.Request.FlightGroupsSummary = inputParams.Request.FlightGroups.Select(c => new TempRequestPriceDetailFlightGroupSummeryDTOModel()
		{
			TotalGroupBaseFare = c.AdultPersonFare.BaseFare + c.ChildPersonFare.BaseFare + c.InfantPersonFare.BaseFare,
			TotalGroupTax = c.AdultPersonFare.Tax + c.ChildPersonFare.Tax + c.InfantPersonFare.Tax,
			TotalGroupTicketFare = c.AdultPersonFare.TicketFare + c.ChildPersonFare.TicketFare + c.InfantPersonFare.TicketFare,
			TotalGroupPrice = c.AdultPersonFare.Price + c.ChildPersonFare.Price + c.InfantPersonFare.Price
		}).ToList();

		// Request totals weight each group's per-person amounts by the counts in CalculateParams,
		// not by the group's PassengerCount; e.g. adult BaseFare 100 and 120 in two groups with
		// AdultCount 3 gives 660 for adults.
		inputParams.Request.Summary.TotalBaseFare = inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.AdultCount * c.AdultPersonFare.BaseFare)
													+ inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.ChildCount * c.ChildPersonFare.BaseFare)
													+ inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.InfantCount * c.InfantPersonFare.BaseFare);

		inputParams.Request.Summary.TotalTax = inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.AdultCount * c.AdultPersonFare.Tax)
													+ inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.ChildCount * c.ChildPersonFare.Tax)
													+ inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.InfantCount * c.InfantPersonFare.Tax);

		inputParams.Request.Summary.TotalTicketFare = inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.AdultCount * c.AdultPersonFare.TicketFare)
													+ inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.ChildCount * c.ChildPersonFare.TicketFare)
													+ inputParams.Request.FlightGroups.Sum(c => inputParams.CalculateParams.InfantCount * c.InfantPersonFare.TicketFare);

		// Per-type figures are plain sums across groups with no count weighting; only the Price
		// sums carry counts, through the group PassengerCount used in the loop.
		inputParams.Request.Summary.AdultBaseFare = inputParams.Request.FlightGroups.Sum(c => c.AdultPersonFare.BaseFare);
		inputParams.Request.Summary.ChildBaseFare = inputParams.Request.FlightGroups.Sum(c => c.ChildPersonFare.BaseFare);
		inputParams.Request.Summary.InfantBaseFare = inputParams.Request.FlightGroups.Sum(c => c.InfantPersonFare.BaseFare);

		inputParams.Request.Summary.AdultTaxes = inputParams.Request.FlightGroups.Sum(c => c.AdultPersonFare.Tax);
		inputParams.Request.Summary.ChildTaxes = inputParams.Request.FlightGroups.Sum(c => c.ChildPersonFare.Tax);
		inputParams.Request.Summary.InfantTaxes = inputParams.Request.FlightGroups.Sum(c => c.InfantPersonFare.Tax);

		inputParams.Request.Summary.AdultFare = inputParams.Request.FlightGroups.Sum(c => c.AdultPersonFare.TicketFare);
		inputParams.Request.Summary.ChildFare = inputParams.Request.FlightGroups.Sum(c => c.ChildPersonFare.TicketFare);
		inputParams.Request.Summary.InfantFare = inputParams.Request.FlightGroups.Sum(c => c.InfantPersonFare.TicketFare);

		inputParams.Request.Summary.AdultPrice = inputParams.Request.FlightGroups.Sum(c => c.AdultPersonFare.Price);
		inputParams.Request.Summary.ChildPrice = inputParams.Request.FlightGroups.Sum(c => c.ChildPersonFare.Price);
		inputParams.Request.Summary.InfantPrice = inputParams.Request.FlightGroups.Sum(c => c.InfantPersonFare.Price);

		// The total price is converted via TRY from TotalTicketFare rather than by summing group
		// prices, so it must follow that sum. The rate for the TRY side of each conversion is
		// passed as 0.
		inputParams.Request.Summary.TRY_TotalTicketFare = await _currencyConvertor.Convert(inputParams.Request.Summary.TotalTicketFare, (CurrencyType)inputParams.CalculateParams.ProviderCurrencyId, CurrencyType.TRY, inputParams.Request.ProviderExchangeRate, 0);
		inputParams.Request.Summary.TotalPrice = await _currencyConvertor.Convert(inputParams.Request.Summary.TRY_TotalTicketFare, CurrencyType.TRY, (CurrencyType)inputParams.CalculateParams.ClientCurrencyId, 0, inputParams.Request.ClientExchangeRate);

		// TotalFareRulesAmount is read here before it is reset below, so moving the reset earlier
		// would make this adjustment 0. Otherwise the adjustment is the request amount minus the
		// computed price, e.g. 1000 - 940 gives 60, and it is negative when the computed price is
		// higher.
		if (inputParams.SetAdjustementAsFareRuleAmount)
		{
			inputParams.Request.Summary.AdjustementAmount = inputParams.Request.Summary.TotalFareRulesAmount;
		}
		else
		{
			inputParams.Request.Summary.AdjustementAmount = inputParams.Request.TotalAmount - inputParams.Request.Summary.TotalPrice;
		}

		inputParams.Request.Summary.TotalFareRulesAmount = 0;

		inputParams.Request.Summary.TotalAmount = inputParams.Request.TotalAmount;

		inputParams.Request.IsShowSummary = true;

		// The mutated input request itself is the result value.
		return new SysResult<TempRequestPriceDetailsDTOModel>()
		{
			IsSuccess = true,
			Message = SharedResources.InformationFetchedSuccessfully,
			Value = inputParams.Request
		};
	}
}
