/*
 * Records a manual temp request for a linked client and provider and returns an identifier for it.
 * Handle loads the provider and client, requires both to exist, requires a link row between them
 * and caps the passenger count; only after all checks pass does it add and save the new record.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Domain.Models.Bookings;
using Domain.Models.Partners;
using MediatR;
using System.Linq.Expressions;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Commands;

public class CreateManualTempRequestsCommandHandler : IRequestHandler<CreateManualTempRequestsCommand, SysResult<string>>
{
    private readonly IRepository<TempRequestsModel> _tempRequestsRepository;
    private readonly IRepository<ClientsModel> _clientsRepository;
    private readonly IRepository<ProvidersModel> _providersRepository;
    private readonly IRepository<ClientProvidersModel> _clientProvidersRepository;

    public CreateManualTempRequestsCommandHandler(IRepository<TempRequestsModel> tempRequestsRepository, IRepository<ClientsModel> clientsRepository, IRepository<ProvidersModel> providersRepository, IRepository<ClientProvidersModel> clientProvidersRepository)
    {
        _tempRequestsRepository = tempRequestsRepository;
        _clientsRepository = clientsRepository;
        _providersRepository = providersRepository;
        _clientProvidersRepository = clientProvidersRepository;
    }

    public async Task<SysResult<string>> Handle(CreateManualTempRequestsCommand request, CancellationToken cancellationToken)
    {
        // The provider is loaded first because its IsMultiCurrency and CurrencyId feed the new
        // record; each lookup result goes through MustNotNull with the not-found message before
        // any member is read.
        ProvidersModel provider = await _providersRepository.SingleOrDefaultAsync(predicate: c => c.Id == request.Request.ProviderId);

        provider.MustNotNull(SharedResources.DataWasNotFound);

        ClientsModel client = await _clientsRepository.SingleOrDefaultAsync(predicate: c => c.Id == request.Request.ClientId);

        client.MustNotNull(SharedResources.DataWasNotFound);

        // Both records existing is not enough: a ClientProvidersModel row must pair exactly this
        // provider Id with this client Id, otherwise a business-logic error is thrown and nothing
        // is saved.
        if (!await _clientProvidersRepository.AnyAsync(c => c.ProviderId == request.Request.ProviderId && c.ClientId == request.Request.ClientId))
        {
            throw new BusinessLogicErrorException(SharedResources.ClientAndProviderNotRelated);
        }

        // Adults, children and infants together may be at most nine: 5+2+2 = 9 passes, 5+3+2 = 10
        // throws. The '#' in the message is replaced by that limit.
        if ((request.Request.AdultCount + request.Request.InfantCount + request.Request.ChildCount) > 9)
        {
            throw new ValidationErrorException(SharedResources.NumberOfPersonsMustNotExceed.Replace('#', '9'));
        }

        // One-way trips store a null inbound count whatever the request sends;
        // GetTempRequestsQueryHandler reads that null to build a single leg and one coupon per
        // passenger. A multi-currency provider takes ProviderCurrencyId from the request, any
        // other its own CurrencyId.
        var model = new TempRequestsModel()
        {
            AdultCount = request.Request.AdultCount,
            InfantCount = request.Request.InfantCount,
            ChildCount = request.Request.ChildCount,
            RegDateTime = DateTime.UtcNow,
            ModUserId = request.CurrentUserId,
            ProviderId = request.Request.ProviderId!.Value,
            ClientId = request.Request.ClientId!.Value,
            ClientCurrencyId = client.CurrencyId,
            ProviderCurrencyId = provider.IsMultiCurrency ? request.Request.ProviderCurrencyId : provider.CurrencyId,
            TripTypeId = request.Request.TripTypeId,
            OutboundStopCount = request.Request.OutboundStopCount,
            InboundStopCount = request.Request.TripTypeId == (int)TripType.OneWay ? null : request.Request.InboundStopCount,
        };

        await _tempRequestsRepository.AddAsync(model);
        await _tempRequestsRepository.SaveChangesAsync();

        // The Id is read after SaveChangesAsync, so any key assigned during the save is the one
        // returned, as a string passed through EncriptWithDESAlgoritm with urlEncoded false.
        return new SysResult<string>()
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded,
            Value= model.Id.ToString().EncriptWithDESAlgoritm(urlEncoded:false),
        };
    }
}
