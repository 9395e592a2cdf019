/*
 * Maps a retrieve API response into the system's ticket info model and wraps the result in an
 * already completed task. The booking reference ID serves both as the result's Reference and as
 * each ticket's PNR. One ticket is made for each traveler.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.Airtour.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Retrieve.Handler.Queries
{
    internal class AirtourGetTicketsInfoQueryHandler : IRequestHandler<AirtourGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
    {
        public Task<RetrieveTicketInfoDTOModel> Handle(AirtourGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
        {
            return Task.FromResult(new RetrieveTicketInfoDTOModel()
            {
                IsSuccess = inputParams.AirtourRetrieveResponse.IsSuccess,
                Reference = inputParams.AirtourRetrieveResponse.Response?.AirReservation?.BookingReferenceID?.Id,
                Tickets = inputParams.AirtourRetrieveResponse.Response?.AirReservation?.TravelerInfo?.Select(ticket => new RetrievedTicketDTOModel()
                {
                    AgeType = ticket.PassengerTypeCode,
                    PaxName = ticket.PersonName.GivenName,
                    PaxFamily = ticket.PersonName.Surname,
                    PassportNumber = ticket.Document.DocID,
                    PNR = inputParams.AirtourRetrieveResponse.Response?.AirReservation?.BookingReferenceID?.Id,
                    TicketNumber = ticket.ETicketInfos?.FirstOrDefault()?.ETicketNo
                }).OrderBy(c=>c.AgeType).ToList()
            });
        }
    }
}
