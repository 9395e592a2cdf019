/*
 * Finds the booking request by reservation id, marks it Issued, and copies PNRs and ticket numbers
 * from the retrieved tickets onto each passenger and that passenger's coupons. Tickets are matched
 * to passengers by document number or list position, plus names compared without spaces and
 * uppercased. Changes are saved in one call at the end, and exceptions go to the exception logger
 * instead of being rethrown.
 */
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Api.Flights.System.Requests.Commands;
using Domain.Models.Bookings;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Application.Contracts.Application.Logger.Api;

namespace Application.UseCases.Api.Flights.System.Requests.Handlers.Commands
{
    internal class UpdateRequestForRetrieveCommandHandler : IRequestHandler<UpdateRequestForRetrieveCommand, Unit>
    {
        private readonly IRepository<RequestsModel> _requestsRepository;
        private readonly IRepository<RequestPassengerCouponsModel> _requestPassengerCouponsRepository;
        private readonly IUpdateRequestForRetrieveExceptionLogger _updateRequestForRetrieveExceptionLogger;

        public UpdateRequestForRetrieveCommandHandler(IRepository<RequestsModel> requestsRepository, IRepository<RequestPassengerCouponsModel> requestPassengerCouponsRepository
            , IUpdateRequestForRetrieveExceptionLogger updateRequestForRetrieveExceptionLogger)
        {
            _requestsRepository = requestsRepository;
            _requestPassengerCouponsRepository = requestPassengerCouponsRepository;
            _updateRequestForRetrieveExceptionLogger = updateRequestForRetrieveExceptionLogger;
        }

        public async Task<Unit> Handle(UpdateRequestForRetrieveCommand inputParams, CancellationToken cancellationToken)
        {
            try
            {
                var requestData = await _requestsRepository.SingleOrDefaultAsync(c => c.ReservationID == inputParams.ReservationID);

                // With no matching request there is nothing to update, so the command completes
                // without changes.
                if (requestData is null)
                {
                    return Unit.Value;
                }

                requestData.RequestStatusTypeId = (int)Enums.Shared.RequestStatusTypes.Issued;

                // The stored reference is replaced only by a non-blank, different value, so a
                // blank retrieved reference keeps the existing one.
                if (!string.IsNullOrWhiteSpace(inputParams.RetrieveTicketInfo.Reference)
                    && requestData.IssueReference != inputParams.RetrieveTicketInfo.Reference)
                {

                    requestData.IssueReference = inputParams.RetrieveTicketInfo.Reference;
                }

                // Coupons for every passenger of this request are loaded once here and filtered
                // per passenger inside the loop.
                var requestCoupons = await _requestPassengerCouponsRepository.Where(c => c.RequestPassenger.RequestId == requestData.Id).ToListAsync();

                // One-based position of the current passenger in RequestPassengers, compared
                // against single-character PassportNumber values.
                int index = 1;

                foreach (var passenger in requestData.RequestPassengers)
                {
                    string pnrs = "";
                    string ticketNumbers = "";

                    foreach (var ticket in inputParams.RetrieveTicketInfo.Tickets)
                    {
                        // A one-character PassportNumber is read as a position, e.g. "2" matches
                        // the second passenger; otherwise it must equal DocumentNumber.
                        if (((ticket.PassportNumber.Length == 1) ? ticket.PassportNumber == index.ToString() : passenger.DocumentNumber == ticket.PassportNumber)
                            && passenger.FirstName_EN.Replace(" ", string.Empty).ToUpper() == ticket.PaxName.Replace(" ", string.Empty).ToUpper()
                            && passenger.LastName_EN.Replace(" ", string.Empty).ToUpper() == ticket.PaxFamily.Replace(" ", string.Empty).ToUpper())
                        {
                            // Contains is a substring test, so a PNR already in the text is
                            // skipped; tickets with PNRs AB12 and CD34 give "AB12 - CD34".
                            if (!pnrs.Contains(ticket.PNR))
                            {
                                pnrs += (string.IsNullOrWhiteSpace(pnrs) ? "" : " - ") + ticket.PNR;
                            }

                            // Ticket numbers are joined the same way, and null ones are skipped.
                            if (ticket.TicketNumber != null && !ticketNumbers.Contains(ticket.TicketNumber))
                            {
                                ticketNumbers += (string.IsNullOrWhiteSpace(ticketNumbers) ? "" : " - ") + ticket.TicketNumber;
                            }
                        }
                    }

                    // Both fields are overwritten even when empty, so a passenger with no matching
                    // ticket ends up with blank PNR and TicketNo.
                    passenger.PNR = pnrs;
                    passenger.TicketNo = ticketNumbers;

                    // Two six-character PNRs joined give 15 characters, over the limit of eight;
                    // the client must also have UseAlternativePNR set and a non-blank
                    // AlternativeIssueReference.
                    if (pnrs.Length > 8 && requestData.Client.UseAlternativePNR && !string.IsNullOrWhiteSpace(requestData.AlternativeIssueReference))
                    {
                        passenger.AlternativePNR = requestData.AlternativeIssueReference;
                    }

                    foreach (var coupon in requestCoupons.Where(c => c.RequestPassengerId == passenger.Id).ToList())
                    {
                        // Coupons take any AlternativePNR the passenger has, including one already
                        // stored, and fall back to the joined PNR.
                        coupon.PNR = string.IsNullOrWhiteSpace(passenger.AlternativePNR) ? passenger.PNR : passenger.AlternativePNR;
                        coupon.TicketNo = passenger.TicketNo;
                        coupon.RequestCouponStatusTypeId = (int)Enums.Shared.RequestCouponStatusType.OK;
                    }

                    index += 1;
                }

                _requestsRepository.Update(requestData);

                // The save runs only after every passenger is processed, so an exception inside
                // the loop means this call writes nothing.
                await _requestsRepository.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the caller receives Unit whether or
                // not the update succeeded.
                _updateRequestForRetrieveExceptionLogger.Write(ex);
            }

            return Unit.Value;
        }
    }
}
