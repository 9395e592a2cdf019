/*
 * Records the outcome of a ticket-issue call on a stored booking request, found by its
 * ReservationID. Handle sets the request type to Issue, picks a status from the response, and
 * copies references, timestamps and trimmed error texts onto the request. When the request reaches
 * Issuing and ticket details came back, it matches each ticket to a passenger, fills the
 * passenger's PNR and ticket numbers, and updates that passenger's coupons before one save commits
 * the request.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.Requests.Commands;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Application.UseCases.Api.Flights.System.Requests.Handlers.Commands;

public class UpdateRequestForIssueCommandHandler : IRequestHandler<UpdateRequestForIssueCommand, Unit>
{
    #region Properties    

    private readonly IRepository<Domain.Models.Bookings.RequestsModel> _requestsRepository;
    private readonly IRepository<Domain.Models.Bookings.RequestPassengerCouponsModel> _requestPassengerCouponsRepository;

    #endregion

    #region Ctor    
    public UpdateRequestForIssueCommandHandler(IRepository<Domain.Models.Bookings.RequestsModel> requestsRepository
        , IRepository<Domain.Models.Bookings.RequestPassengerCouponsModel> requestPassengerCouponsRepository)
    {
        _requestsRepository = requestsRepository;
        _requestPassengerCouponsRepository = requestPassengerCouponsRepository;
    }

    #endregion

    #region Methods

    public async Task<Unit> Handle(UpdateRequestForIssueCommand inputParams, CancellationToken cancellationToken)
    {
        try
        {
            // Loads the request together with its flight proposal, which the status choice below
            // reads.
            var requestData = await _requestsRepository.SingleOrDefaultAsync(c => c.ReservationID == inputParams.request.ReservationID
            , c => c.RequestFlightProposal);
            requestData.RequestTypeId = (int)Enums.Shared.RequestTypes.Issue;

            if (inputParams.response.Successful)
            {
                // A successful response becomes IssuancePending when the proposal is flagged for
                // pending issuance and Issuing otherwise; any unsuccessful response becomes
                // IssuanceFailed.
                requestData.RequestStatusTypeId = requestData.RequestFlightProposal.IsPendingIssuance == true ?
                    (int)Enums.Shared.RequestStatusTypes.IssuancePending : (int)Enums.Shared.RequestStatusTypes.Issuing;
            }
            else
                requestData.RequestStatusTypeId = (int)Enums.Shared.RequestStatusTypes.IssuanceFailed;

            // Blank references leave earlier stored values in place rather than wiping them.
            if (!string.IsNullOrWhiteSpace(inputParams.response.Reference))
                requestData.IssueReference = inputParams.response.Reference;

            if (!string.IsNullOrWhiteSpace(inputParams.response.AlternativeReference))
                requestData.AlternativeIssueReference = inputParams.response.AlternativeReference;

            if (!string.IsNullOrWhiteSpace(inputParams.response.ReservationNo))
                requestData.ReservationNo = inputParams.response.ReservationNo;

            // The response time is parsed with its offset and stored as UTC, so a value at offset
            // +03:30 moves back three and a half hours.
            requestData.RequestDateTime = DateTimeOffset.Parse(inputParams.response.RequestDateTime).UtcDateTime;
            requestData.TimeLimit = null;

            // Error fields are always overwritten: a null in the response clears the stored value,
            // otherwise the text is trimmed.
            requestData.ErrorCode = inputParams.response.ErrorCode != null ? inputParams.response.ErrorCode.Trim() : null;
            requestData.ErrorMessage = inputParams.response.ErrorMessage != null ? inputParams.response.ErrorMessage.Trim() : null;
            requestData.EndUserMessageCode = inputParams.response.EndUserMessageCode != null ? inputParams.response.EndUserMessageCode.Trim() : null;
            requestData.EndUserMessage = inputParams.response.EndUserMessage != null ? inputParams.response.EndUserMessage.Trim() : null;

            requestData.ClientCreditId = inputParams.ClientCreditId;


            // Tickets are matched only when the status is plain Issuing and the response carries
            // ticket details; pending or failed issues keep the status set above.
            if (requestData.RequestStatusTypeId == (int)Enums.Shared.RequestStatusTypes.Issuing && inputParams.response.RetrieveTicketInfo != null)
            {
                requestData.RequestStatusTypeId = (int)Enums.Shared.RequestStatusTypes.Issued;

                // Coupons for all passengers of the request come from one query and are split per
                // passenger in memory below.
                var reservationRequestPassengerCoupons = await _requestPassengerCouponsRepository.Where(c => c.RequestPassenger.RequestId == requestData.Id).ToListAsync();

                // seq is the passenger's 1-based position in RequestPassengers, used when a ticket
                // identifies its passenger by position.
                var seq = 1;
                foreach (var passenger in requestData.RequestPassengers)
                {
                    var PNR = "";
                    var TicketNo = "";

                    foreach (var item in inputParams.response.RetrieveTicketInfo.Tickets)
                    {
                        // A one-character PassportNumber is read as a position, so "2" matches the
                        // second passenger; otherwise it must equal the document number. First and
                        // last names must also match after spaces are removed and case is ignored.
                        if ((item.PassportNumber.Length == 1 ? item.PassportNumber == seq.ToString() : passenger.DocumentNumber == item.PassportNumber)
                            && passenger.FirstName_EN.Replace(" ", string.Empty).ToUpper() == item.PaxName.Replace(" ", string.Empty).ToUpper()
                            && passenger.LastName_EN.Replace(" ", string.Empty).ToUpper() == item.PaxFamily.Replace(" ", string.Empty).ToUpper())
                        {
                            // Tickets can share a PNR; the Contains check skips repeats, so PNRs
                            // AB12, AB12 with ticket numbers 111, 222 give PNR "AB12" and TicketNo
                            // "111 - 222".
                            if (!PNR.Contains(item.PNR))
                                PNR += (string.IsNullOrWhiteSpace(PNR) ? "" : " - ") + item.PNR;

                            if (!TicketNo.Contains(item.TicketNumber))
                                TicketNo += (string.IsNullOrWhiteSpace(TicketNo) ? "" : " - ") + item.TicketNumber;
                        }
                    }

                    passenger.PNR = PNR;
                    passenger.TicketNo = TicketNo;

                    // Only when the joined PNR text is longer than 8 characters, as with "AB12CD -
                    // EF34GH", and the client has UseAlternativePNR set, is the response's
                    // alternative reference stored for the passenger.
                    if (PNR.Length > 8 && requestData.Client.UseAlternativePNR == true && !string.IsNullOrWhiteSpace(inputParams.response.AlternativeReference))
                        passenger.AlternativePNR = inputParams.response.AlternativeReference;

                    var passengerCoupons = reservationRequestPassengerCoupons.Where(c => c.RequestPassengerId == passenger.Id).ToList();
                    foreach (var item in passengerCoupons)
                    {
                        // Coupons take the alternative PNR when one is set, otherwise the joined
                        // PNR, and are marked OK.
                        item.PNR = string.IsNullOrWhiteSpace(passenger.AlternativePNR) ? passenger.PNR : passenger.AlternativePNR;
                        item.TicketNo = passenger.TicketNo;
                        item.RequestCouponStatusTypeId = (int)Enums.Shared.RequestCouponStatusType.OK;
                    }

                    seq++;
                }
            }

            _requestsRepository.Update(requestData);
            await _requestsRepository.SaveChangesAsync();

            return Unit.Value;
        }
        catch (Exception ex)
        {
            // Any failure, including no matching request or an unparsable RequestDateTime,
            // surfaces as IssueUpdateRequestErrorException carrying only the original message.
            throw new IssueUpdateRequestErrorException(ex.Message);
        }
    }

    #endregion
}
