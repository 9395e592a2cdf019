/*
 * Loads one request by id, accepting it only when its creation method type is 1 and its status is
 * Issued, and checks it with MustNotNull before any other step. It then defines a projection of
 * that request's passengers, each carrying its ticket coupons. The repository's ExecuteQuery runs
 * that projection, and the resulting passengers, together with the request's email and phone, form
 * the successful result.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries;

public class GetSystematicRequestsQueryHandler
    : IRequestHandler<GetSystematicRequestsQuery, SysResult<SystematicRequestsDTOModel>>
{
    private readonly IRepository<RequestPassengersModel> _requestPassengersRepository;
    private readonly IRepository<RequestsModel> _requestsRepository;

    public GetSystematicRequestsQueryHandler(IRepository<RequestPassengersModel> requestPassengersRepository,
        IRepository<RequestsModel> requestsRepository)
    {
        _requestPassengersRepository = requestPassengersRepository;
        _requestsRepository = requestsRepository;
    }

    public async Task<SysResult<SystematicRequestsDTOModel>> Handle(GetSystematicRequestsQuery inputParams,
        CancellationToken cancellationToken)
    {
        // All three conditions must match, so an existing request with another status or creation
        // method yields null, just as an unknown id does.
        var request = await _requestsRepository.SingleOrDefaultAsync(c =>
            c.Id == inputParams.RequestId && c.RequestCreationMethodTypeId == 1 && c.RequestStatusTypeId == (int)RequestStatusTypes.Issued
        );
        // The later reads of request.EMail and request.TelNo depend on this check having passed.
        request.MustNotNull(SharedResources.DataWasNotFound);

        // The age code maps "ADL" to ADL and "INF" to INF, and anything else, such as "CHD" or
        // null, falls to CHD. The birth date and the document type are read through .Value. The
        // expiry date is filled only for the Passport document type and is null for every other
        // type.
        var requestPassengers = _requestPassengersRepository.Where(c => c.RequestId == inputParams.RequestId).Select(
            c => new TempRequestPassengersInformationDTOModel()
            {
                RequestPassengerId = c.Id,
                AgeType = c.AgeType == "ADL" ? Enums.Shared.AgeTypes.ADL :
                    c.AgeType == "INF" ? Enums.Shared.AgeTypes.INF : Enums.Shared.AgeTypes.CHD,
                DateOfBirth = c.DateOfBirth.Value.ToDateShortFormatString(Enums.Shared.CalendarType.Gregorian, "/"),
                FirstName = c.FirstName_EN,
                LastName = c.LastName_EN,
                DocumentNumber = c.DocumentNumber,
                DocumentTypeId = c.RequestPassengerDocumentTypeId.Value,
                PlaceOfIssue = c.PlaceOfIssue,
                Gender = c.Gender,
                PlaceOfBirth = c.PlaceOfBirth,
                PassportExpiryDate = c.RequestPassengerDocumentTypeId == (int)RequestPassengerDocumentType.Passport
                    ? c.PassportExpiryDate.Value.ToDateShortFormatString(Enums.Shared.CalendarType.Gregorian, "/")
                    : null,
                PassengerTicketCoupons = c.RequestPassengerCoupons.Select(d => new TempRequestPassengerTicketCouponsDTOModel
                {
                    Id = d.Id,
                    PNR = d.PNR,
                    TicketNumber = d.TicketNo
                })
            });

        // Id comes from the input, which the lookup above already matched against request.Id.
        var result = new SystematicRequestsDTOModel()
        {
            Id = inputParams.RequestId,
            EMail = request.EMail,
            TelNo = request.TelNo,
            Passengers = await _requestPassengersRepository.ExecuteQuery<TempRequestPassengersInformationDTOModel>(requestPassengers)
        };
        
        // Only a request that passed the lookup check reaches this success result, even when it
        // has zero passengers.
        return new SysResult<SystematicRequestsDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
}
