/*
 * Turns a Paximum reservation-detail response into the system's ticket-info model. The agency
 * reservation number becomes the reference, and each traveller's qualifying services become ticket
 * rows. Missing parts of the response give a null reference or a null ticket list rather than an
 * error.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using MediatR;
using Newtonsoft.Json.Linq;
using Application.UseCases.Api.Flights.Paximum.Retrieve.Queries;

namespace Application.UseCases.Api.Flights.Paximum.Retrieve.Handler.Queries;

internal class PaximumGetTicketsInfoQueryHandler : IRequestHandler<PaximumGetTicketsInfoQuery, RetrieveTicketInfoDTOModel>
{
    public Task<RetrieveTicketInfoDTOModel> Handle(PaximumGetTicketsInfoQuery inputParams, CancellationToken cancellationToken)
    {
        // Traveller type 3 maps to INF, type 2 to CHD and any other value to ADL. Sorting by that
        // text puts adults first, then children, then infants.
        var getTicketsInfoResponse = new RetrieveTicketInfoDTOModel
        {
            IsSuccess = inputParams.PaximumRetrieveResponse.IsSuccess,
            Reference = inputParams.PaximumRetrieveResponse.Response?.Body?.ReservationData?.ReservationInfo?.AgencyReservationNumber,
            Tickets = inputParams.PaximumRetrieveResponse.Response?.Body?.ReservationData?.Travellers?.SelectMany(ticket =>
            {
                // Only services whose Id is one character long become rows, and a traveller with
                // null services adds none. The passport value is serial plus number, both trimmed,
                // when the number isn't blank; otherwise it is the trimmed identity number. The
                // PNR comes from the reservation-level service with the same Id.
                return ticket.Services?.Where(v => v.Id.Length == 1).Select(s => new RetrievedTicketDTOModel
                {
                    AgeType = (ticket.Type == 3) ? "INF" : (ticket.Type == 2 ? "CHD" : "ADL"),
                    PaxName = ticket.Name,
                    PaxFamily = ticket.Surname,
                    PassportNumber = !string.IsNullOrWhiteSpace(ticket.PassportInfo.Number) ? $"{ticket.PassportInfo.Serial?.Trim()}{ticket.PassportInfo.Number?.Trim()}" : ticket.IdentityNumber?.Trim(),
                    PNR = inputParams.PaximumRetrieveResponse.Response?.Body?.ReservationData?.Services?.FirstOrDefault(c => c.Id == s.Id)?.PnrNo,
                    TicketNumber = s.TicketNo
                }) ?? Enumerable.Empty<RetrievedTicketDTOModel>();
            })?.OrderBy(c => c.AgeType)?.ToList(),
        };

        return Task.FromResult<RetrieveTicketInfoDTOModel>(getTicketsInfoResponse);
    }
}
