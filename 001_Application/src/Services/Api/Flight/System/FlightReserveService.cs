/*
 * Creates a reservation from one or two proposals of an earlier search. After validation, the
 * client's stored search is loaded, its Brotli-compressed JSON proposals are decompressed and
 * deserialized, and the requested proposals are located by reference. The client's link to the
 * proposal's provider must be active and allowed to reserve. A validation command then runs, and
 * the first registered reserve provider service matching the provider type makes the booking. The
 * result is persisted as a new request, logged, and finalized before it is returned.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Exceptions.Api;
using Application.Extentions.Shared;
using Application.UseCases.Api.Identities.Clients.Queries;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Application.UseCases.Api.Flights.System.FlightSearch.Queries;
using Domain.MongoModels.Bookings;
using MediatR;
using Newtonsoft.Json;

namespace Application.Services.Api.Flight.System;

public class FlightReserveService : IFlightReserveService, IScoped
{
    private readonly IMediator _mediator;
    private readonly IEnumerable<IFlightReserveProviderService> _flightReserveProviderServices;
    private readonly ISystemReserveLogger _systemReserveLogger;

    public FlightReserveService(IMediator mediator,
                                ISystemReserveLogger systemReserveLogger,
                                IEnumerable<IFlightReserveProviderService> flightReserveProviderServices)
    {
        _mediator = mediator;
        _systemReserveLogger = systemReserveLogger;
        _flightReserveProviderServices = flightReserveProviderServices;
    }

    public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel request, int clientId)
    {
        request = await _mediator.Send(new ValidateAndInitialFlightReserveRequestCommand { Request = request });
        var client = await _mediator.Send(new GetClientQuery { ClientId = clientId });
        // The search is looked up by the first proposal id only; a second id is expected among the
        // same search's proposals.
        var flightSearch = await _mediator.Send(new GetFlightSearchQuery { clientId = client.Id, flightProposalID = request.FlightProposalIDs[0] });
        // FlightSearchProposals is filled here from the compressed payload, so later steps and the
        // commands that receive flightSearch see the deserialized list.
        flightSearch.FlightSearchProposals = JsonConvert.DeserializeObject<ICollection<FlightSearchProposalsModel>>(await flightSearch.CompressedFlightSearchProposals.BrotliDecompressAsync());
        var flightSearchProposal1 = flightSearch.FlightSearchProposals.SingleOrDefault(c => c.FlightProposalReference == request.FlightProposalIDs[0]);

        FlightSearchProposalsModel flightSearchProposal2 = null;
        // With two ids, both proposals must come from the same provider, and the second's GroupKey
        // must contain the first's. For example, "AB" then "ABC" passes, but "ABC" then "AB"
        // throws.
        if (request.FlightProposalIDs.Count() > 1)
        {
            flightSearchProposal2 = flightSearch.FlightSearchProposals.SingleOrDefault(c => c.FlightProposalReference == request.FlightProposalIDs[1]);

            if (flightSearchProposal1.ProviderId != flightSearchProposal2.ProviderId
                || flightSearchProposal2.GroupKey.Contains(flightSearchProposal1.GroupKey) == false)
            {
                throw new MismatchRoundtripBookingException("");
            }
        }

        // The provider is taken from the first proposal; for a round trip, the check above has
        // already tied the second proposal to the same provider.
        var clientProvider = client.ClientProviders.SingleOrDefault(c => c.ProviderId == flightSearchProposal1.ProviderId
                                                                       && c.ClientId == client.Id);


        if (clientProvider == null || clientProvider.Provider.IsActive == false || clientProvider.IsActive == false)
        {
            throw new ProviderNotAvailableException("");
        }

        // An active link is not enough; reserving also requires IsAllowedToReserve.
        if (clientProvider.IsAllowedToReserve == false)
        {
            throw new ReserveUnavailableException("");
        }

        // Validation and the provider call both receive the first proposal; the second is used
        // only in the pairing check above.
        await _mediator.Send(new FlightReserveValidationCommand
        {
            Request = request,
            FlightSearch = flightSearch,
            FlightSearchProposals = new List<FlightSearchProposalsModel> { flightSearchProposal1 },
            ClientProvider = clientProvider
        });

        var flightReserveProviderService = _flightReserveProviderServices
                    .FirstOrDefault(s => (int)s.ProviderType == clientProvider.Provider.ProviderTypeId);

        if (flightReserveProviderService == null)
        {
            throw new InvalidFlightProposalIdException("");
        }

        var reserveResponse = await flightReserveProviderService.Handle(request, clientProvider, flightSearch, flightSearchProposal1);
        // Persisted whatever the provider's outcome, since no success check comes before it.
        await _mediator.Send(new InsertRequestCommand { ClientProvider = clientProvider, flightSearch = flightSearch, flightSearchProposal = flightSearchProposal1, request = request, response = reserveResponse });

        _systemReserveLogger.Write(request.ReservationID, request, reserveResponse, flightSearch, clientProvider.ProviderId, clientProvider.ClientId);

        reserveResponse = await _mediator.Send(new FinalizeFlightReserveResponseCommand { response = reserveResponse });

        return reserveResponse;
    }

}
