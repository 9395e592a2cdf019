/*
 * Lists the passengers of one request with their ticket coupons: each stored passenger row is
 * projected into a DTO, and the query is run through ExecuteQuery. Dates are formatted as
 * Gregorian short dates, and names come from the English name columns.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries;

public class GetRequestPassengersInformationQueryHandler : IRequestHandler<GetRequestPassengersInformationQuery, List<TempRequestPassengersInformationDTOModel>>
{
    #region Ctor

    private readonly IRepository<RequestPassengersModel> _requestPassengersRepository;

    public GetRequestPassengersInformationQueryHandler(IRepository<RequestPassengersModel> requestPassengersRepository)
    {
        _requestPassengersRepository = requestPassengersRepository;
    }

    #endregion

    public async Task<List<TempRequestPassengersInformationDTOModel>> Handle(GetRequestPassengersInformationQuery inputParams, CancellationToken cancellationToken)
    {
        // AgeType "INF" and "CHD" map to their own enum values, and anything else, including null
        // or an unknown code such as "ADT", falls to ADL. Passport expiry is formatted only when
        // the document type is Passport and is null for other documents. DateOfBirth and the
        // document type id are unwrapped with Value, so the mapping expects both to be set.
        var GetQuery = _requestPassengersRepository.Where(c => c.RequestId == inputParams.RequestId, c => c.RequestPassengerCoupons)
                                    .Select(c => new TempRequestPassengersInformationDTOModel
                                    {
                                        AgeType = c.AgeType == "INF" ? AgeTypes.INF : c.AgeType == "CHD" ? AgeTypes.CHD : AgeTypes.ADL,
                                        DateOfBirth = c.DateOfBirth!.Value.ToDateShortFormatString(CalendarType.Gregorian),
                                        FirstName = c.FirstName_EN,
                                        PlaceOfBirth = c.PlaceOfBirth,
                                        DocumentTypeId = c.RequestPassengerDocumentTypeId!.Value,
                                        DocumentNumber = c.DocumentNumber,
                                        PassportExpiryDate = c.RequestPassengerDocumentTypeId.Value == (int)RequestPassengerDocumentType.Passport ? c.PassportExpiryDate!.Value.ToDateShortFormatString(CalendarType.Gregorian) : null,
                                        Gender = c.Gender,
                                        LastName = c.LastName_EN,
                                        PlaceOfIssue = c.PlaceOfIssue,
                                        PassengerTicketCoupons = c.RequestPassengerCoupons.Select(d => new TempRequestPassengerTicketCouponsDTOModel
                                        {
                                            PNR = d.PNR,
                                            TicketNumber = d.TicketNo
                                        }),
                                    });

        // Each passenger row becomes one entry, and each entry carries all of that passenger's
        // coupons as PNR and ticket number pairs.
        return await _requestPassengersRepository.ExecuteQuery(GetQuery);
    }
}
