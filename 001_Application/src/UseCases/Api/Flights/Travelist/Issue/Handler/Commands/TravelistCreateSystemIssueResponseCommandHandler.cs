/*
 * Turns the raw booking ApiResponse into the system's IssueTicketResponseDTOModel. The success
 * flag, the status text and the PNR reference follow IsSuccess. The error code and message come
 * from the provider body when one exists. Price and currency come from the stored request and the
 * client's settings, not from the provider, and the result is built synchronously and wrapped in a
 * completed task.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Issue.Commands;
using MediatR;
using Domain.Models.Bookings;
using Domain.Enums;
using Domain.Models.VairableDefinitions;
using Application.DTOs.Api.Flights.Travelist.Issue.Book;
using Application.Objects.Panel;
using Application.DTOs.Api.Partners;

namespace Application.UseCases.Api.Flights.Travelist.Issue.Handler.Commands
{
    internal class TravelistCreateSystemIssueResponseCommandHandler : IRequestHandler<TravelistCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(TravelistCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
        {
            var isSuccess = inputParams.TravelistBookingResponse.IsSuccess;

            // When the provider body is missing, ErrorCode is the literal FM408 and ErrorMessage
            // is the shared invalid-response message. When the body exists but has no code, the
            // code's default value is printed.
            var response = new IssueTicketResponseDTOModel
            {
                Successful = isSuccess,
                Status = isSuccess ? "Successful" : "Failed",
                RequestType = (int)Enums.Shared.RequestTypes.Issue,
                ReservationID = inputParams.ReservationID,
                Reference = isSuccess ? inputParams.TravelistBookingResponse.Response.data.pnr : null,
                ReservationNo = inputParams.TravelistBookingResponse.Response?.data?.id?.ToString(),
                ErrorCode = inputParams.TravelistBookingResponse.Response == null ? "FM408" : (inputParams.TravelistBookingResponse.Response?.code).GetValueOrDefault().ToString(),
                ErrorMessage = inputParams.TravelistBookingResponse.Response != null ? inputParams.TravelistBookingResponse.Response?.message : SystemCommonMessage.InvalidResponseFromProvider,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TotalPrice = inputParams.ReserveRequest.RequestFlightProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false,
            };

            // Falls back to the stored request's Reference whenever no usable PNR came back, which
            // covers both a failed call and a successful one with a blank pnr.
            if (string.IsNullOrWhiteSpace(response.Reference))
            {
                response.Reference = inputParams.ReserveRequest.Reference;
            }

            return Task.FromResult(response);
        }
    }
}
