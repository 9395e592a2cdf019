/*
 * Stores the price-details section of a temp request, copying its two exchange rates into their
 * own columns and the whole DTO into PriceDetails_JSON.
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

public class UpdateTempRequestPriceDetailsCommandHandler : IRequestHandler<UpdateTempRequestPriceDetailsCommand, SysResult>
{
    private readonly IRepository<TempRequestsModel> _tempRequestsRepository;

    public UpdateTempRequestPriceDetailsCommandHandler(IRepository<TempRequestsModel> tempRequestsRepository)
    {
        _tempRequestsRepository = tempRequestsRepository;
    }

    public async Task<SysResult> Handle(UpdateTempRequestPriceDetailsCommand inputParams, CancellationToken cancellationToken)
    {
        var existingRecord = await _tempRequestsRepository.SingleOrDefaultAsync(c => c.Id == inputParams.Request.TempRequestId);
        existingRecord.MustNotNull(SharedResources.DataWasNotFound);
        // Set before serialization, so the stored JSON always has IsShowSummary true whatever the
        // caller sent; this flag lives only in the JSON, not in a column.
        inputParams.Request.IsShowSummary = true;

        // The rates are kept both in these columns and in the JSON; writing both here keeps the
        // two copies equal after each update.
        existingRecord.ClientExchangeRate = inputParams.Request.ClientExchangeRate;
        existingRecord.ProviderExchangeRate = inputParams.Request.ProviderExchangeRate;
        existingRecord.PriceDetails_JSON = JsonConvert.SerializeObject(inputParams.Request);
        existingRecord.PriceDetails_IsChanged = true;
        existingRecord.ModUserId = inputParams.CurrentUserId;
        existingRecord.ModDateTime = DateTime.UtcNow;

        _tempRequestsRepository.Update(existingRecord);
        await _tempRequestsRepository.SaveChangesAsync();

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded
        };
    }
}
