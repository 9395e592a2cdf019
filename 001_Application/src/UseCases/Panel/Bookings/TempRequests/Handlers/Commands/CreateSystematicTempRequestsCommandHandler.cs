/*
 * Creates a temp-request record from a full DTO inside one ReadCommitted transaction and returns
 * its new id. The row is first saved with passenger counts, ids, currencies and exchange rates.
 * The new id is then written into the general, price, itinerary and passenger sub-DTOs, which are
 * serialized to the four JSON columns and saved again. All four IsChanged flags start true, and
 * only RegDateTime is stamped, not ModDateTime.
 */
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Domain.Models.Bookings;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Commands;

public class CreateSystematicTempRequestsCommandHandler : IRequestHandler<CreateSystematicTempRequestsCommand, SysResult<int>>
{
    private readonly IRepository<TempRequestsModel> _repository;
    private readonly ITransactionHandler _transactionHandler;

    public CreateSystematicTempRequestsCommandHandler(
        IRepository<TempRequestsModel> repository,
        ITransactionHandler transactionHandler)
    {
        _repository = repository;
        _transactionHandler = transactionHandler;
    }

    public async Task<SysResult<int>> Handle(CreateSystematicTempRequestsCommand inputParams, CancellationToken cancellationToken)
    {
        // Set inside the transaction lambda and read after ExecuteAsync is awaited, so the
        // returned id is that of the record saved in this call.
        int tempRequestId = 0;

        await _transactionHandler.ExecuteAsync(
            global::System.Data.IsolationLevel.ReadCommitted,
            async () =>
            {
                // 1. Create main temp_request
                var model = new TempRequestsModel
                {
                    AdultCount = inputParams.TempRequest.AdultCount,
                    ChildCount = inputParams.TempRequest.ChildCount,
                    InfantCount = inputParams.TempRequest.InfantCount,
                    ClientExchangeRate = inputParams.TempRequest.PriceDetails.ClientExchangeRate,
                    ProviderExchangeRate = inputParams.TempRequest.PriceDetails.ProviderExchangeRate,
                    RegDateTime = DateTime.UtcNow,
                    RequestId = inputParams.TempRequest.RequestId,
                    TripTypeId = inputParams.TempRequest.TripTypeId,
                    ProviderId = inputParams.TempRequest.ProviderId,
                    ClientId = inputParams.TempRequest.ClientId,
                    InboundStopCount = inputParams.TempRequest.InboundStopCount,
                    ModUserId = inputParams.CurrentUserId,
                    GeneralInformation_IsChanged = true,
                    ItineraryInfo_IsChanged = true,
                    PriceDetails_IsChanged = true,
                    PassengerInfo_IsChanged = true,
                    ProviderCurrencyId = inputParams.TempRequest.ProviderCurrencyId,
                    ClientCurrencyId = inputParams.TempRequest.ClientCurrencyId
                };

                // Exchange rates are read from PriceDetails above, so PriceDetails must be
                // non-null; the JSON columns are still empty at this first save and are filled by
                // the second one below.
                await _repository.AddAsync(model);
                await _repository.SaveChangesAsync();

                // The sub-DTOs are stamped with model.Id read after the first save, so the JSON
                // stored below carries the record's own id; this is why the record is saved twice
                // rather than once.
                inputParams.TempRequest.GeneralInformation.TempRequestId = model.Id;
                inputParams.TempRequest.PriceDetails.TempRequestId = model.Id;

                // A null ItineraryInfo or PassengerInformation list makes these foreach loops
                // throw, which stops the lambda before the second save.
                foreach (var itineraryInfo in inputParams.TempRequest.ItineraryInfo)
                {
                    itineraryInfo.TempRequestId = model.Id;
                }

                foreach (var passengerInfo in inputParams.TempRequest.PassengerInformation)
                {
                    passengerInfo.TempRequestId = model.Id;
                }

                // Serialization must follow the id stamping; reversing the order would store
                // whatever TempRequestId the caller sent.
                model.ItineraryInfo_JSON = JsonConvert.SerializeObject(inputParams.TempRequest.ItineraryInfo);
                model.GeneralInformation_JSON = JsonConvert.SerializeObject(inputParams.TempRequest.GeneralInformation);
                model.PriceDetails_JSON = JsonConvert.SerializeObject(inputParams.TempRequest.PriceDetails);
                model.PassengerInfo_JSON = JsonConvert.SerializeObject(inputParams.TempRequest.PassengerInformation);

                _repository.Update(model);
                await _repository.SaveChangesAsync();

                tempRequestId = model.Id;
            });

        // No path in this handler builds an IsSuccess false result; failures surface as
        // exceptions.
        return new SysResult<int>
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded,
            Value = tempRequestId
        };
    }
}
