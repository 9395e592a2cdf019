/*
 * Turns one stored issue request into the retrieve-PNR response DTO. The request comes with its
 * flight proposal, proposal groups, group details, baggage rows, passengers and client currency.
 * The single Handle method reads everything from the command's IssueRequest graph, so that graph
 * and its navigation collections must already be loaded; the method queries no data itself. The
 * only collaborator is the injected flight utilities, which turn the marketing and operating
 * airline codes of each flight leg into names. The work is synchronous, and the finished DTO is
 * wrapped in a completed task.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Commands;
using MediatR;



namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Handlers.Commands
{
    /// <summary>
    /// Holds no per-call state; the only field is the injected utilities. It requires
    /// RequestFlightProposal, Client.Currency, and the group, detail, baggage and passenger
    /// collections to be non-null. A null one makes Handle throw instead of returning a partial
    /// response.
    /// </summary>
    internal class CreateSystemRetrieveResponseCommandHandler : IRequestHandler<CreateSystemRetrieveResponseCommand, RetrievePNRResponseDTOModel>
    {
        /// <summary>
        /// Supplies airline display names for each flight leg, while group-level airline names are
        /// taken from the stored groups instead.
        /// </summary>
        private readonly IFlightUtilities _flightUtilities;

        /// <summary>
        /// Receives the utilities by constructor injection, with no null check here.
        /// </summary>
        public CreateSystemRetrieveResponseCommandHandler(IFlightUtilities flightUtilities)
        {
            _flightUtilities = flightUtilities;
        }

        /// <summary>
        /// Tickets are the cross product of proposal groups and passengers, each carrying its
        /// group's RouteNo; for example, 2 groups and 3 passengers give 6 tickets. A ticket's Total
        /// is InfantPrice for age type "infant", ChildPrice for "child" and AdultPrice otherwise,
        /// compared in lower case. Title is "MS" only for gender "female" and "MR" for anything
        /// else. Status is "OK" only when a non-blank ticket number exists, and PNR prefers
        /// AlternativePNR. Tickets are sorted by age type, then ticket number, then route. The
        /// cancellation token is not observed.
        /// </summary>
        public Task<RetrievePNRResponseDTOModel> Handle(CreateSystemRetrieveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Computed once and used for both the Successful flag and the Status text, so the two
            // cannot disagree.
            bool successfulStatus;

            // Only the IssuanceFailed status counts as failure, and every other status id gives
            // Successful true and Status "Successful". For example, a request whose status id
            // equals IssuanceFailed yields Successful false and Status "Failed". ErrorCode and
            // ErrorMessage are copied through unchanged in either case.
            successfulStatus = inputParams.IssueRequest.RequestStatusTypeId != (int)Enums.Shared.RequestStatusTypes.IssuanceFailed;
            // Reference prefers AlternativeIssueReference when it is non-null, and RequestDateTime
            // is the current UTC time in round-trip "o" form. MarketingAirlineName comes from the
            // first group whose AirlineCode equals the proposal's MarketingAirline ignoring case,
            // otherwise null. Groups and legs are ordered by departure; a group's Index mirrors
            // RouteNo as text, and its Class is its first detail's class. Date parts use
            // "yyyy-MM-dd", "ddd d MMM" and "HH:mm" under the current culture, or null without a
            // time. Leg Index is 1-based. Leg Id joins origin, destination, departure as
            // yyyyMMddHHmmss, and flight number with "|"; a null departure converts to
            // DateTime.MinValue, giving 00010101000000.
            var response = new RetrievePNRResponseDTOModel
            {
                Successful = successfulStatus,
                Status = successfulStatus ? "Successful" : "Failed",

                RequestType = inputParams.IssueRequest.RequestTypeId,
                ReservationID = inputParams.IssueRequest.ReservationID,
                Reference = inputParams.IssueRequest.AlternativeIssueReference ?? inputParams.IssueRequest.IssueReference,

                ErrorCode = inputParams.IssueRequest.ErrorCode,
                ErrorMessage = inputParams.IssueRequest.ErrorMessage,
                EndUserMessageCode = null,
                EndUserMessage = null,

                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TimeLimit = null,

                TotalPrice = inputParams.IssueRequest.RequestFlightProposal.TotalPrice,
                Currency = inputParams.IssueRequest.Client.Currency.Code,

                Itinerary = null,
                ItineraryInfo = new ItineraryInfoDTOModel
                {
                    Type = inputParams.IssueRequest.ReqRouteCount,
                    IsCharter = inputParams.IssueRequest.RequestFlightProposal.IsCharter,

                    RefundMethod = inputParams.IssueRequest.RequestFlightProposal.RefundMethod,
                    MarketingAirlineCode = inputParams.IssueRequest.RequestFlightProposal.MarketingAirline,
                    MarketingAirlineName = inputParams.IssueRequest.RequestFlightProposal.RequestFlightProposalGroups
                                                .ToList()
                                                .FirstOrDefault(g => string.Equals(g.AirlineCode, inputParams.IssueRequest.RequestFlightProposal.MarketingAirline, StringComparison.OrdinalIgnoreCase))?.AirlineName,
                    Route = inputParams.IssueRequest.RequestFlightProposal.Route,
                    FlightGroups = inputParams.IssueRequest.RequestFlightProposal.RequestFlightProposalGroups
                                        .ToList()
                                        .OrderBy(c => c.DepartureDateTime)
                                        .Select((flightGroup) => new ItineraryInfoFlightGroupDTOModel
                                        {
                                            Index = flightGroup.RouteNo.ToString(),
                                            RouteNo = flightGroup.RouteNo,
                                            Origin = flightGroup.OriginCode,
                                            OriginAirport = flightGroup.OriginAirportName,
                                            OriginCity = flightGroup.OriginCity,
                                            Destination = flightGroup.DestinationCode,
                                            DestinationAirport = flightGroup.DestinationAirportName,
                                            DestinationCity = flightGroup.DestinationCity,
                                            AirlineCode = flightGroup.AirlineCode,
                                            AirlineName = flightGroup.AirlineName,
                                            ClassType = flightGroup.CabinClass,
                                            ClassTypeName = flightGroup.CabinClassName,
                                            Class = flightGroup.RequestFlightProposalGroupDetails.FirstOrDefault()?.FlightClass,

                                            DepartureDateTime = flightGroup.DepartureDateTime,
                                            DepartureDate = flightGroup.DepartureDateTime == null ? null : flightGroup.DepartureDateTime.Value.ToString("yyyy-MM-dd"),
                                            DepartureDay = flightGroup.DepartureDateTime == null ? null : flightGroup.DepartureDateTime.Value.ToString("ddd d MMM"),
                                            DepartureTime = flightGroup.DepartureDateTime == null ? null : flightGroup.DepartureDateTime.Value.ToString("HH:mm"),

                                            ArrivalDateTime = flightGroup.ArrivalDateTime,
                                            ArrivalDate = flightGroup.ArrivalDateTime == null ? null : flightGroup.ArrivalDateTime.Value.ToString("yyyy-MM-dd"),
                                            ArrivalDay = flightGroup.ArrivalDateTime == null ? null : flightGroup.ArrivalDateTime.Value.ToString("ddd d MMM"),
                                            ArrivalTime = flightGroup.ArrivalDateTime == null ? null : flightGroup.ArrivalDateTime.Value.ToString("HH:mm"),

                                            NumberOfStops = flightGroup.NumberOfStops.ToString(),
                                            TimeOfStop = flightGroup.TimeOfStops,
                                            Duration = flightGroup.Duration,
                                            DurationTotalMinutes = null,
                                            FlightDetails = flightGroup.RequestFlightProposalGroupDetails
                                                            .OrderBy(c => c.DepartureDateTime)
                                                            .Select((flight, index) => new ItineraryInfoFlightDetailDTOModel
                                                            {
                                                                Index = index + 1,
                                                                Id = flight.OriginCode + "|" + flight.DestinationCode + "|" + (Convert.ToDateTime(flight.DepartureDateTime)).ToString("yyyyMMddHHmmss") + "|" + flight.FlightNumber,
                                                                Origin = flight.OriginCode,
                                                                OriginAirport = flight.OriginAirportName,
                                                                OriginCity = flight.OriginCity,
                                                                Destination = flight.DestinationCode,
                                                                DestinationAirport = flight.DestinationAirportName,
                                                                DestinationCity = flight.DestinationCity,
                                                                MarketingAirlineCode = flight.MarketingAirline,
                                                                MarketingAirlineName = _flightUtilities.GetAirlineName(flight.MarketingAirline),
                                                                OperatingAirlineCode = flight.OperatingAirline,
                                                                OperatingAirlineName = _flightUtilities.GetAirlineName(flight.OperatingAirline),
                                                                FlightNumber = flight.FlightNumber,
                                                                Aircraft = flight.Aircraft,
                                                                Class = flight.FlightClass,
                                                                Baggages = flight.RequestFlightProposalGroupDetailBaggages.OrderBy(c => c.PassengerType).Select(baggage => new ItineraryInfoBaggageDTOModel
                                                                {
                                                                    Id = baggage.BaggageID,
                                                                    PassengerType = baggage.PassengerType,
                                                                    BaggageType = baggage.BaggageType,
                                                                    BaggagePiece = baggage.BaggagePiece.ToString(),
                                                                    BaggageWeight = baggage.BaggageWeight.ToString(),
                                                                    BaggageWeightMeasureUnit = baggage.BaggageWeightMeasureUnit
                                                                }).ToList(),
                                                                DepartureDateTime = flight.DepartureDateTime,
                                                                DepartureDate = flight.DepartureDateTime == null ? null : flight.DepartureDateTime.Value.ToString("yyyy-MM-dd"),
                                                                DepartureDay = flight.DepartureDateTime == null ? null : flight.DepartureDateTime.Value.ToString("ddd d MMM"),
                                                                DepartureTime = flight.DepartureDateTime == null ? null : flight.DepartureDateTime.Value.ToString("HH:mm"),
                                                                DepartureTerminal = null,
                                                                ArrivalDateTime = flight.ArrivalDateTime,
                                                                ArrivalDate = flight.ArrivalDateTime == null ? null : flight.ArrivalDateTime.Value.ToString("yyyy-MM-dd"),
                                                                ArrivalDay = flight.ArrivalDateTime == null ? null : flight.ArrivalDateTime.Value.ToString("ddd d MMM"),
                                                                ArrivalTime = flight.ArrivalDateTime == null ? null : flight.ArrivalDateTime.Value.ToString("HH:mm"),
                                                                ArrivalTerminal = null,

                                                                Duration = flight.Duration,
                                                                DurationTotalMinutes = null
                                                            }).ToList()
                                        }).ToList()
                },

                Tickets = inputParams.IssueRequest.RequestFlightProposal.RequestFlightProposalGroups
                                            .ToList()
                                            .SelectMany(flightGroup => inputParams.IssueRequest.RequestPassengers.ToList(), (flightGroup, passenger) => new TicketDTOModel
                                            {
                                                RouteNo = flightGroup.RouteNo,
                                                Status = string.IsNullOrWhiteSpace(passenger.TicketNo) ? null : "OK",
                                                AgeType = passenger.AgeType,
                                                Title = passenger.Gender.ToLower() == "female" ? "MS" : "MR",
                                                PaxName = passenger.FirstName_EN,
                                                PaxFamily = passenger.LastName_EN,
                                                PassportNumber = passenger.DocumentNumber,
                                                PNR = passenger.AlternativePNR ?? passenger.PNR,
                                                TicketNumber = passenger.TicketNo,
                                                Total = passenger.AgeType.ToLower() == "infant" ? inputParams.IssueRequest.RequestFlightProposal.InfantPrice : passenger.AgeType.ToLower() == "child" ? inputParams.IssueRequest.RequestFlightProposal.ChildPrice : inputParams.IssueRequest.RequestFlightProposal.AdultPrice,
                                                TotalRef = 0
                                            }).OrderBy(p => p.AgeType).ThenBy(p => p.TicketNumber).ThenBy(p => p.RouteNo).ToList()
            };

            // Everything above runs synchronously, so the returned task is already completed.
            // Baggage rows are ordered by passenger type, and their piece and weight numbers
            // become strings. Itinerary, TimeLimit, the terminals, the end-user fields and every
            // DurationTotalMinutes stay null, and TotalRef is 0 on every ticket.
            return Task.FromResult(response);
        }
    }
}
