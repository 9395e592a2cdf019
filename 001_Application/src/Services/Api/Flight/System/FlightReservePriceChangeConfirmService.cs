/*
 * Confirms a price change on an existing reservation. The request is validated and replaced by the
 * mediator's result, the client and stored reservation are loaded, and ownership and provider
 * availability are checked. A validation command then runs, and the work goes to the single
 * injected price-change service. Only one provider type is supported, and every other type is
 * rejected with InvalidFlightProposalIdException. The provider's response is passed through
 * FinalizeFlightReserveResponseCommand, the same finishing step reservations use.
 */
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Application.Services.Api.PaximumServices;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Exceptions.Api;
using Application.UseCases.Api.Identities.Clients.Queries;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using MediatR;

namespace Application.Services.Api.Flight.System;

public class FlightReservePriceChangeConfirmService : IFlightReservePriceChangeConfirmService, IScoped
{
    private readonly IMediator _mediator;
    private readonly IPaximumReservePriceChangeConfirmService _paximumReservePriceChangeConfirmService;
    private readonly ILoggerManager _loggerManager;

    public FlightReservePriceChangeConfirmService(IMediator mediator,
                                          IPaximumReservePriceChangeConfirmService paximumReservePriceChangeConfirmService,
                                          ILoggerManager loggerManager)
    {
        _mediator = mediator;
        _paximumReservePriceChangeConfirmService = paximumReservePriceChangeConfirmService;
        _loggerManager = loggerManager;
    }

    public async Task<BookingResponseDTOModel> Handle(ReservePriceChangeConfirmRequestDTOModel request, int clientId)
    {
        request = await _mediator.Send(new ValidateAndInitialFlightReservePriceChangeConfirmRequestCommand { request = request });
        var client = await _mediator.Send(new GetClientQuery { ClientId = clientId });
        var reserveRequest = await _mediator.Send(new GetRequestQuery { ReservationID = request.ReservationID });

        // Rejects a reservation that belongs to a different client than the caller.
        if (reserveRequest.ClientId != client.Id)
        {
            throw new InvalidRequestException("");
        }

        // SingleOrDefault throws when the client is linked to the provider more than once; no link
        // gives null and ends in ProviderNotAvailableException.
        var clientProvider = client.ClientProviders.SingleOrDefault(c => c.ProviderId == reserveRequest.RequestFlightProposal.ProviderId
                                                                       && c.ClientId == client.Id);

        if (clientProvider == null || clientProvider.Provider.IsActive == false || clientProvider.IsActive == false)
        {
            throw new ProviderNotAvailableException("");
        }

        // Runs only after ownership and availability pass, and receives both the stored
        // reservation and the client link.
        await _mediator.Send(new FlightReservePriceChangeConfirmValidationCommand { ClientProvider = clientProvider, reserveRequest = reserveRequest });

        // This empty object is either replaced by the provider result or the method throws, so it
        // never reaches the finalize step.
        BookingResponseDTOModel priceChangeConfirmResponse = new BookingResponseDTOModel();
        if (clientProvider.Provider.ProviderTypeId == (int)Domain.Enums.ProviderType.Paximum)
        {
            priceChangeConfirmResponse = await _paximumReservePriceChangeConfirmService.Handle(request, clientProvider, reserveRequest);
        }
        else
        {
            throw new InvalidFlightProposalIdException("");
        }

        priceChangeConfirmResponse = await _mediator.Send(new FinalizeFlightReserveResponseCommand { response = priceChangeConfirmResponse });

        return priceChangeConfirmResponse;
    }


}
