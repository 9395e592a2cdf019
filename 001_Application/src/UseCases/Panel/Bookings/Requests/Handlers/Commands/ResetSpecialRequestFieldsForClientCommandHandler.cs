/*
 * Clears the user name, provider fields, description, exchange values and every fare amount on the
 * supplied temp request. The model is changed in place and the same instance is returned, so the
 * caller's object holds the cleared values too. Nothing is awaited or stored, which is why the
 * result is wrapped with Task.FromResult.
 */
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;
using Microsoft.Extensions.Options;
using System;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands;

public class ResetSpecialRequestFieldsForClientCommandHandler :
    IRequestHandler<ResetSpecialRequestFieldsForClientCommand, TempRequestsDTOModel>
{
    #region public methods

    public Task<TempRequestsDTOModel> Handle(ResetSpecialRequestFieldsForClientCommand inputParams, CancellationToken cancellationToken)
    {
        inputParams.Request.RegUserFullName = string.Empty;

        // Ids and currency ids go to 0 and text fields to empty, so no provider or currency stays
        // selected.
        inputParams.Request.ProviderId = 0;
        inputParams.Request.ProviderName = string.Empty;
        inputParams.Request.ProviderCurrencyId = 0;
        inputParams.Request.ProviderCurrencyCode = String.Empty;
        inputParams.Request.ProviderCurrencyIsBiggerThanLira = false;

        inputParams.Request.GeneralInformation.Description = string.Empty;

        // Both the provider-side and the client-side currency values and exchange rates are
        // zeroed.
        inputParams.Request.PriceDetails.ProviderCurrencyValue = 0;
        inputParams.Request.PriceDetails.ProviderExchangeRate = 0;
        inputParams.Request.PriceDetails.ClientExchangeRate = 0;
        inputParams.Request.PriceDetails.ClientCurrencyValue = 0;

        // Each flight group's adult, child and infant fares lose their base fare, tax and ticket
        // fare. GeneralInformation, PriceDetails, Summary and FlightGroups are dereferenced with
        // no null check, so they must be set before this handler runs.
        foreach (var itemFlightGroup in inputParams.Request.PriceDetails.FlightGroups)
        {
            itemFlightGroup.AdultPersonFare.BaseFare = 0;
            itemFlightGroup.AdultPersonFare.Tax = 0;
            itemFlightGroup.AdultPersonFare.TicketFare = 0;

            itemFlightGroup.ChildPersonFare.BaseFare = 0;
            itemFlightGroup.ChildPersonFare.Tax = 0;
            itemFlightGroup.ChildPersonFare.TicketFare = 0;

            itemFlightGroup.InfantPersonFare.BaseFare = 0;
            itemFlightGroup.InfantPersonFare.Tax = 0;
            itemFlightGroup.InfantPersonFare.TicketFare = 0;
        }

        // The summary totals are zeroed separately from the group fares, since they are stored
        // fields. This covers the per-passenger-type figures, the overall totals, the TRY total
        // and the fare rules amount.
        inputParams.Request.PriceDetails.Summary.AdultBaseFare = 0;
        inputParams.Request.PriceDetails.Summary.AdultTaxes = 0;
        inputParams.Request.PriceDetails.Summary.AdultFare = 0;
        inputParams.Request.PriceDetails.Summary.ChildBaseFare = 0;
        inputParams.Request.PriceDetails.Summary.ChildTaxes = 0;
        inputParams.Request.PriceDetails.Summary.ChildFare = 0;
        inputParams.Request.PriceDetails.Summary.InfantBaseFare = 0;
        inputParams.Request.PriceDetails.Summary.InfantTaxes = 0;
        inputParams.Request.PriceDetails.Summary.InfantFare = 0;
        inputParams.Request.PriceDetails.Summary.TotalBaseFare = 0;
        inputParams.Request.PriceDetails.Summary.TotalTax = 0;
        inputParams.Request.PriceDetails.Summary.TotalTicketFare = 0;
        inputParams.Request.PriceDetails.Summary.TRY_TotalTicketFare = 0;
        inputParams.Request.PriceDetails.Summary.TotalFareRulesAmount = 0;

        // The same object that came in is returned, not a copy.
        return Task.FromResult(inputParams.Request);
    }

    #endregion
}
