/*
 * Normalizes and stores the passenger section of a temp request. For national-ID passengers the
 * passport fields are blanked, and for passport holders the expiry date and place of issue are
 * required. The first failing passenger throws ValidationErrorException and nothing is saved;
 * otherwise the whole list replaces PassengerInfo_JSON.
 */
using Application.Exceptions.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Domain.Models.Bookings;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Commands;

public class UpdateTempRequestPassengersInformationCommandHandler : IRequestHandler<UpdateTempRequestPassengersInformationCommand, SysResult>
{
    private readonly IRepository<TempRequestsModel> _tempRequestsRepository;

    public UpdateTempRequestPassengersInformationCommandHandler(IRepository<TempRequestsModel> tempRequestsRepository)
    {
        _tempRequestsRepository = tempRequestsRepository;
    }

    public async Task<SysResult> Handle(UpdateTempRequestPassengersInformationCommand inputParams, CancellationToken cancellationToken)
    {
        // All entries are stored under the record named by the first entry's TempRequestId; an
        // empty list fails on this index.
        var existingRecord = await _tempRequestsRepository.SingleOrDefaultAsync(c => c.Id == inputParams.Request[0].TempRequestId);
        existingRecord.MustNotNull(SharedResources.DataWasNotFound);

        foreach (var item in inputParams.Request)
        {
            //if NationalCardNumber is Selected
            if (item.DocumentTypeId == (int)RequestPassengerDocumentType.NationalID)  // NationalCardNumber
            {
                // Whatever passport details the caller sent for a national-ID passenger are
                // dropped before storage.
                item.PlaceOfIssue = string.Empty;
                item.PassportExpiryDate = string.Empty;
            }

            // If PassportNumber is selected
            if (item.DocumentTypeId == (int)RequestPassengerDocumentType.Passport)  // PassportNumber
            {
                // IsNullOrEmpty lets whitespace-only values through, so a single space passes this
                // check.
                if (string.IsNullOrEmpty(item.PassportExpiryDate))
                {
                    throw new ValidationErrorException(SharedResources.PassportExpiryDate + " " + SharedResources.MustNotEmpty);
                }
                if (string.IsNullOrEmpty(item.PlaceOfIssue))
                {
                    throw new ValidationErrorException(SharedResources.PlaceOfIssue + " " + SharedResources.MustNotEmpty);
                }
            }
        }

        // Document types other than the two checked above pass through unchanged into this
        // serialization.
        existingRecord.PassengerInfo_JSON = JsonConvert.SerializeObject(inputParams.Request);
        existingRecord.PassengerInfo_IsChanged = true;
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
