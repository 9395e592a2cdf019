/*
 * Builds the payment request for a reserved basket, sends it through the injected payment client,
 * and returns the wrapped payment reply unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.Travelist.Shared;
using Application.DTOs.Api.Flights.Turna.Issue.Payment;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Issue.Commands;
using Application.UseCases.Api.Flights.Travelist.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Issue.Handler.Commands;

public class TurnaPaymentCommandHandler : IRequestHandler<TurnaPaymentCommand, ApiResponse<TurnaPaymentResponseDTOModel>>
{
    private readonly Contracts.Infrastructure.Api.Flights.Turna.ITurnaPaymentRestClient _turnaPaymentRestClient;

    public TurnaPaymentCommandHandler(Contracts.Infrastructure.Api.Flights.Turna.ITurnaPaymentRestClient turnaPaymentRestClient)
    {
        _turnaPaymentRestClient = turnaPaymentRestClient;
    }

    public async Task<ApiResponse<TurnaPaymentResponseDTOModel>> Handle(TurnaPaymentCommand inputParams, CancellationToken cancellationToken)
    {
        // The basket ID is parsed from reserveRequest.Reference, so that reference must hold
        // integer text or Convert.ToInt32 throws. Currency, language, mailing consent and the
        // whole billing form are fixed values, the same for every payment.
        var request = new TurnaPaymentRequestDTOModel
        {
            BasketId = Convert.ToInt32(inputParams.reserveRequest.Reference),
            Currency = "TRY",
            BillingForm = new TurnaBillingFormDTOModel
            {
                BillingName = "EXAMPLE TRAVEL AGENCY LIMITED",
                CountryCode = "TR",
                CountryName = "Türkiye",
                City = "Example City",
                District = "Center",
                ZipCode = "00000",
                AddressDetail = "Example Street No:1 00000 Center / Example City / Türkiye",
                TaxNo = "0000000000",
                TaxOffice = "EXAMPLE TAX OFFICE",
                IsCompany = true
            },
            IsMailingAllowed = true, 
            LanguageCode = "TR"
        };
        // The reservation ID and the proposal's FlightProposalReferenceEx are passed alongside the
        // request, so RequestFlightProposal must be non-null.
        return await _turnaPaymentRestClient.SendRequest(inputParams.reserveRequest.ReservationID, inputParams.reserveRequest.RequestFlightProposal.FlightProposalReferenceEx, request, inputParams.ClientProvider);
    }
}
