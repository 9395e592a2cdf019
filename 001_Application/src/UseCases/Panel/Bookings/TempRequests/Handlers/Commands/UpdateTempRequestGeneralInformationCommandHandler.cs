/*
 * Replaces the general-information JSON of an existing temp request with the serialized DTO and
 * marks that section as changed.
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

public class UpdateTempRequestGeneralInformationCommandHandler : IRequestHandler<UpdateTempRequestGeneralInformationCommand, SysResult>
{
    private readonly IRepository<TempRequestsModel> _tempRequestsRepository;

    public UpdateTempRequestGeneralInformationCommandHandler(IRepository<TempRequestsModel> tempRequestsRepository)
    {
        _tempRequestsRepository = tempRequestsRepository;
    }

    public async Task<SysResult> Handle(UpdateTempRequestGeneralInformationCommand inputParams, CancellationToken cancellationToken)
    {
        // The DTO's own TempRequestId selects the row, and the guard on the next line, given
        // DataWasNotFound as its message, runs before any field is written.
        var existingRecord = await _tempRequestsRepository.SingleOrDefaultAsync(c => c.Id == inputParams.Request.TempRequestId);
        existingRecord.MustNotNull(SharedResources.DataWasNotFound);

        // The whole section is overwritten, not merged: fields absent from the DTO are lost from
        // the stored JSON. Only GeneralInformation_IsChanged is raised, and the other sections'
        // flags keep their values.
        existingRecord.GeneralInformation_JSON = JsonConvert.SerializeObject(inputParams.Request);
        existingRecord.GeneralInformation_IsChanged = true;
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
