/*
 * Edits an issued, system-created request and its passengers inside one ReadCommitted transaction
 * callback. The request's phone and email are saved first. Next the request's passengers are
 * loaded with their coupons, and each one is overwritten from the entry in the input whose
 * RequestPassengerId matches its Id. Every stored passenger and every stored coupon must have a
 * matching input entry, or an exception with the not-found message is thrown. Input entries that
 * match nothing are ignored. All passenger and coupon changes are written by one save after the
 * loop.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Domain.Models.Bookings;
using MediatR;
using System.Data;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands;



public class UpdateSystematicRequestsCommandHandler :
  IRequestHandler<UpdateSystematicRequestsCommand, SysResult>
{

    #region Ctors

    private readonly ITransactionHandler _transactionHandler;
    private readonly IRepository<RequestsModel> _requestsRepository;
    private readonly IRepository<RequestPassengersModel> _requestPassengersRepository;

    public UpdateSystematicRequestsCommandHandler(IRepository<RequestsModel> requestsRepository
        , ITransactionHandler transactionHandler
        , IRepository<RequestPassengersModel> requestPassengersRepository)
    {
        _requestsRepository = requestsRepository;
        _transactionHandler = transactionHandler;
        _requestPassengersRepository = requestPassengersRepository;

    }

    #endregion

    #region public methods

    async public Task<SysResult> Handle(UpdateSystematicRequestsCommand inputParams, CancellationToken cancellationToken)
    {
        // Both saves run inside this callback, so the request update and the passenger updates go
        // through the same transaction handler.
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            // Only system-created requests with the Issued status qualify; anything else
            // throws not found.
            var requestResult = await _requestsRepository.SingleOrDefaultAsync(c => c.Id == inputParams.Request.Id
                && c.RequestStatusTypeId == ((int)RequestStatusTypes.Issued)
                && c.RequestCreationMethodTypeId == ((int)RequestCreationMethodType.System));

            var result = requestResult;

            result
            .MustNotNull(SharedResources.DataWasNotFound);

            result.TelNo = inputParams.Request.TelNo;
            result.EMail = inputParams.Request.EMail;
            _requestsRepository.Update(result);
            // The request row is saved before the passengers are loaded, in a separate save from
            // the passenger changes.
            await _requestsRepository.SaveChangesAsync();


            // Coupons are loaded with each passenger so that the inner loop can update them
            // without another query.
            var requestPassengerResult = await _requestPassengersRepository.GetWhereAsync(c => c.RequestId == result.Id
                , c => c.RequestPassengerCoupons);

            foreach (var passenger in requestPassengerResult)
            {

                // Input passengers are matched by RequestPassengerId against the stored passenger
                // Id, not by their position in the list.
                var passengerData = inputParams.Request.Passengers.FirstOrDefault(c => c.RequestPassengerId == passenger.Id);

                if (passengerData == null)
                    throw new Exception(SharedResources.DataWasNotFound);



                // The birth date is turned into a date by ToDate, with the Gregorian calendar and
                // '/' as the separator.
                passenger.DateOfBirth = passengerData.DateOfBirth.ToDate(CalendarType.Gregorian, "/");

                passenger.DocumentNumber = passengerData.DocumentNumber;
                passenger.DateOfBirth = passengerData.DateOfBirth.ToDate(CalendarType.Gregorian, "/");
                passenger.FirstName_EN = passengerData.FirstName;
                passenger.LastName_EN = passengerData.LastName;
                passenger.Gender = passengerData.Gender;

                // The expiry date and place of issue are copied only when the stored document type
                // is Passport. Other document types keep their existing values.
                if (passenger.RequestPassengerDocumentTypeId == (int)RequestPassengerDocumentType.Passport)
                {
                    passenger.PassportExpiryDate = passengerData.PassportExpiryDate.ToDate(CalendarType.Gregorian, "/");
                    passenger.PlaceOfIssue = passengerData.PlaceOfIssue;
                }

                foreach (var requestPassengerCoupon in passenger.RequestPassengerCoupons)
                {
                    // Coupons are looked up only within this passenger's input coupons, by
                    // matching Id. A stored coupon with no input match makes the whole update
                    // fail.
                    var requestPassengerCouponData = passengerData.PassengerTicketCoupons.FirstOrDefault(c => c.Id == requestPassengerCoupon.Id);

                    if (requestPassengerCouponData == null)
                        throw new Exception(SharedResources.DataWasNotFound);

                    requestPassengerCoupon.PNR = requestPassengerCouponData.PNR;
                    requestPassengerCoupon.TicketNo = requestPassengerCouponData.TicketNumber;

                }
                // Update only marks the passenger. The single SaveChangesAsync after the loop
                // writes all passengers and their coupons together.
                _requestPassengersRepository.Update(passenger);
            }

            await _requestPassengersRepository.SaveChangesAsync();

        });

        // This success result is built only after ExecuteAsync has finished. It reports the edit
        // as successful.
        return new SysResult()
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited
        };
    }

    #endregion

}
