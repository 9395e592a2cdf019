/*
 * Loads one temp request with its client, provider, both currencies, trip type and any linked
 * request's status, and maps it to a TempRequestsDTOModel in the current user's language, calendar
 * and time zone. Four JSON columns hold the editable sections; each is deserialized when present,
 * and when blank Handle builds an empty skeleton instead: a general-information object, itinerary
 * legs, passenger rows with ticket coupons, and price groups. The skeletons are sized from the
 * stored stop counts, passenger counts and trip type, so a fresh record opens with one slot per
 * leg, stop and traveller.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using Application.Utilities;
using MediatR;
using System.Runtime.InteropServices.JavaScript;
using DateTimeExtension = Application.Extentions.Shared.DateTimeExtension;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Queries;

public class GetTempRequestsQueryHandler : IRequestHandler<GetTempRequestsQuery, SysResult<TempRequestsDTOModel>>
{
    private readonly IRepository<Domain.Models.Bookings.TempRequestsModel> _repository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetTempRequestsQueryHandler(IRepository<Domain.Models.Bookings.TempRequestsModel> repository, ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult<TempRequestsDTOModel>> Handle(GetTempRequestsQuery request, CancellationToken cancellationToken)
    {
        // Every navigation the mapping reads is included here; Request and its RequestStatusType
        // may be absent, which is why the request-dependent fields below test RequestId first.
        var model = await _repository.SingleOrDefaultAsync(
           c => c.Id == request.Id,
           c => c.Client, c => c.Request.RequestStatusType, c => c.Provider,
           c => c.ProviderCurrency, c => c.ClientCurrency, c => c.TripType);

        model.MustNotNull(SharedResources.DataWasNotFound);

        // Titles use Title_FA when the user's language is Farsi and Title_EN otherwise. Status and
        // registration date stay empty strings until the temp request is linked to a request; the
        // date shown is the linked request's, formatted with the user's calendar, time zone and
        // '/' separators. For price details each side's rate is the one stored on the temp request
        // when set, otherwise the currency's ExchangeRate, passed through
        // ExchangeRateCalculator.GetAppliedCurrencyValue with that currency's IsBiggerThanLira
        // flag.
        var responseDTO = new TempRequestsDTOModel()
        {
            Id= model.Id,
            RequestId = model.RequestId,
            RequestStatusTypeName = model.RequestId == null ? string.Empty :
                    _currentUserContext.GetLanguage() == Language.Farsi ?
                    model.Request.RequestStatusType.Title_FA :
                    model.Request.RequestStatusType.Title_EN,
            RegDateTime = model.RequestId == null ? "" :model!.Request!.RegDateTime.ToLocalDateTimeShortFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), "/"),
            ModDateTime = model.RequestId == null ? "" : "",
            ClientId = model.ClientId,
            ProviderId = model.ProviderId,
            ClientName = model.Client.Name,
            ProviderName = model.Provider.Name,
            AdultCount = model.AdultCount,
            ChildCount = model.ChildCount,
            ProviderCurrencyId = model.ProviderCurrencyId,
            ProviderCurrencyCode = model.ProviderCurrency.Code,
            ProviderCurrencyIsBiggerThanLira = model.ProviderCurrency.IsBiggerThanLira,
            ClientCurrencyId = model.ClientCurrencyId,
            ClientCurrencyCode = model.ClientCurrency.Code,
            ClientCurrencyIsBiggerThanLira = model.ClientCurrency.IsBiggerThanLira,
            InfantCount = model.InfantCount,
            InboundStopCount = model.InboundStopCount,
            TripTypeName = _currentUserContext.GetLanguage() == Language.Farsi ? model.TripType.Title_FA :
            model.TripType.Title_EN,
            OutboundStopCount = model.OutboundStopCount,
            TripTypeId = model.TripTypeId,
            GeneralInformation = string.IsNullOrWhiteSpace(model.GeneralInformation_JSON) ? new TempRequestGeneralInformationDTOModel() { TempRequestId = model.Id } : Newtonsoft.Json.JsonConvert.DeserializeObject<TempRequestGeneralInformationDTOModel>(model.GeneralInformation_JSON!),
            ItineraryInfo = !string.IsNullOrWhiteSpace(model.ItineraryInfo_JSON) ? Newtonsoft.Json.JsonConvert.DeserializeObject<List<TempRequestItineraryInfoDTOModel>>(model.ItineraryInfo_JSON) : CreateTempRequestItineraryInfo(request.Id,model.OutboundStopCount, model.InboundStopCount),
            PassengerInformation = !string.IsNullOrWhiteSpace(model.PassengerInfo_JSON) ? Newtonsoft.Json.JsonConvert.DeserializeObject<List<TempRequestPassengersInformationDTOModel>>(model.PassengerInfo_JSON) : this.CreateTempRequestPassengerInformation(request.Id, model.InboundStopCount, model.AdultCount, model.ChildCount, model.InfantCount),
            PriceDetails = !string.IsNullOrWhiteSpace(model.PriceDetails_JSON) ? Newtonsoft.Json.JsonConvert.DeserializeObject<TempRequestPriceDetailsDTOModel>(model.PriceDetails_JSON) : CreateTempRequestPriceDetails(request.Id, ExchangeRateCalculator.GetAppliedCurrencyValue(model.ClientCurrency.IsBiggerThanLira, model.ClientExchangeRate != null ? model.ClientExchangeRate.Value : model.ClientCurrency.ExchangeRate), 
                    ExchangeRateCalculator.GetAppliedCurrencyValue(model.ProviderCurrency.IsBiggerThanLira, model.ProviderExchangeRate != null ? model.ProviderExchangeRate.Value: model.ProviderCurrency.ExchangeRate),
                    model.OutboundStopCount,model.InboundStopCount, model.AdultCount, model.ChildCount, model.InfantCount, (TripType)model.TripTypeId),
        };

        return new()
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = responseDTO
        };
    }

    /// <summary>
    /// Builds passenger rows in the order adults, children, infants, each tagged with the temp
    /// request Id. A row gets one empty ticket coupon when inboundStopCount is null and two
    /// otherwise; for example 2 adults, 1 child and no infants with an inbound count give three
    /// rows with two coupons each.
    /// </summary>
    public List<TempRequestPassengersInformationDTOModel> CreateTempRequestPassengerInformation(int tempRequestId, int? inboundStopCount, int adultCount, int childCount, int infantCount)
    {
        List<TempRequestPassengersInformationDTOModel> models = new List<TempRequestPassengersInformationDTOModel>();

        // A count of zero yields no adult rows; a negative adultCount makes Enumerable.Range
        // throw, since only the child and infant blocks are guarded.
        List<TempRequestPassengersInformationDTOModel> adults = Enumerable.Range(0, adultCount)
            .Select(i => new TempRequestPassengersInformationDTOModel()
            {
                TempRequestId = tempRequestId,
                AgeType = AgeTypes.ADL,
                PassengerTicketCoupons = !inboundStopCount.HasValue ? [new TempRequestPassengerTicketCouponsDTOModel()] : Enumerable.Range(0, 2).Select(d => new TempRequestPassengerTicketCouponsDTOModel()).ToList(),
            }).ToList();

        models.AddRange(adults);

        // The guard skips zero and negative counts alike, so Enumerable.Range is never called with
        // a negative child count.
        if (childCount > 0)
        {
            List<TempRequestPassengersInformationDTOModel> childers = Enumerable.Range(0, childCount)
             .Select(i => new TempRequestPassengersInformationDTOModel()
             {
                 TempRequestId = tempRequestId,
                 AgeType = AgeTypes.CHD,
                 PassengerTicketCoupons = !inboundStopCount.HasValue ? [new TempRequestPassengerTicketCouponsDTOModel()] : Enumerable.Range(0, 2).Select(d => new TempRequestPassengerTicketCouponsDTOModel()).ToList(),
             }).ToList();
            models.AddRange(childers);
        }

        // Same guard as for children; infants are appended last, after every child row.
        if (infantCount > 0)
        {
            List<TempRequestPassengersInformationDTOModel> infants = Enumerable.Range(0, infantCount)
         .Select(i => new TempRequestPassengersInformationDTOModel()
         {
             TempRequestId = tempRequestId,
             AgeType = AgeTypes.INF,
             PassengerTicketCoupons = !inboundStopCount.HasValue ? [new TempRequestPassengerTicketCouponsDTOModel()] : Enumerable.Range(0, 2).Select(d => new TempRequestPassengerTicketCouponsDTOModel()).ToList(),
         }).ToList();

            models.AddRange(infants);
        }


        return models;
    }

    /// <summary>
    /// Always produces one flight group carrying the adult, child and infant counts, plus an empty
    /// Summary and the two applied currency values.
    /// </summary>
    private TempRequestPriceDetailsDTOModel CreateTempRequestPriceDetails(int tempRequestId, decimal clientCurrencyValue, decimal providerCurrencyValue, int outboundStopCount, int? inboundStopCount, int adultCount, int childCount, int infantCount, TripType tripType)
    {
        TempRequestPriceDetailsDTOModel responseObject = new TempRequestPriceDetailsDTOModel()
        {
            TempRequestId = tempRequestId,
            ClientCurrencyValue = clientCurrencyValue,
            ProviderCurrencyValue = providerCurrencyValue,
            FlightGroups = new List<TempRequestPriceDetailFlightGroupsDTOModel>
            {
                new TempRequestPriceDetailFlightGroupsDTOModel()
                {
                    AdultPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel() { PassengerCount =  adultCount},
                    ChildPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel() { PassengerCount =  childCount},
                    InfantPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel() { PassengerCount =  infantCount},
                }
            },
            Summary = new()
        };

        // Only RoundTripSeperated gets a second group, with the same three passenger counts; other
        // trip types keep the single group.
        if(tripType == TripType.RoundTripSeperated)
        {
            responseObject.FlightGroups.Add(new TempRequestPriceDetailFlightGroupsDTOModel()
            {
                AdultPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel() { PassengerCount =  adultCount},
                ChildPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel() { PassengerCount =  childCount},
                InfantPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel() { PassengerCount =  infantCount},
            });
        }

        return responseObject;
    }

    /// <summary>
    /// Builds the outbound leg and, when inboundStopCount is not null, a return leg. A leg with n
    /// stops holds n + 1 detail entries, each with empty checked and hand baggage objects: 0 stops
    /// give 1 entry, 2 stops give 3.
    /// </summary>
    private List<TempRequestItineraryInfoDTOModel> CreateTempRequestItineraryInfo(int tempRequestId, int outboundStopCount, int? inboundStopCount)
    {
        var models = new List<TempRequestItineraryInfoDTOModel>();

        models.Add(new TempRequestItineraryInfoDTOModel()
        {
            StopCount = outboundStopCount,
            TempRequestId = tempRequestId,
            ItineraryInfoDetails = Enumerable.Range(1, outboundStopCount + 1).Select(i => new TempRequestItineraryInfoDetailsDTOModel()
            {
                CheckedBaggage = new TempRequestItineraryInfoDetailBaggagesDTOModel(),
                HandBaggage = new TempRequestItineraryInfoDetailBaggagesDTOModel(),
            }).ToList()
        });

        // CreateManualTempRequestsCommandHandler stores a null inbound count for one-way trips, so
        // such requests get only the outbound leg.
        if (inboundStopCount != null)
        {
            models.Add(new TempRequestItineraryInfoDTOModel()
            {
                StopCount = inboundStopCount.Value,
                TempRequestId = tempRequestId,
                ItineraryInfoDetails = Enumerable.Range(1, inboundStopCount.Value + 1).Select(i => new TempRequestItineraryInfoDetailsDTOModel()
                {
                    CheckedBaggage = new TempRequestItineraryInfoDetailBaggagesDTOModel(),
                    HandBaggage = new TempRequestItineraryInfoDetailBaggagesDTOModel(),
                }).ToList()
            });
        }

        return models;
    }
}
