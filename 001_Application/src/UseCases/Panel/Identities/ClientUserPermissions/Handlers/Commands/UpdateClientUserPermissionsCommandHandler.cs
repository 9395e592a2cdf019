/*
 * Replaces one client user's stored disallowed permissions with the inactive entries of the
 * incoming list, inside a ReadCommitted transaction. The request must name exactly one distinct
 * user id; otherwise a business-logic exception is thrown before any database work. Existing rows
 * for that user are deleted and saved first. A row is then added for each permission marked
 * inactive, and the user's cached permissions are cleared.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Exceptions.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.ClientUserPermissions.Commands;
using Domain.Models.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUserPermissions.Handlers.Commands;

public class UpdateClientUserPermissionsCommandHandler : IRequestHandler<UpdateClientUserPermissionsCommand, SysResult>
{
    private readonly IRepository<ClientUserDisallowPermissionsModel> _repository;
    private readonly ITransactionHandler _transactionHandler;
    private readonly IUserPermissionsMemoryCache _userPermissionsMemoryCache;
    
    public UpdateClientUserPermissionsCommandHandler(IRepository<ClientUserDisallowPermissionsModel> repository,  ITransactionHandler transactionHandler, IUserPermissionsMemoryCache userPermissionsMemoryCache)
    {
        _repository = repository;
        _transactionHandler = transactionHandler;
        _userPermissionsMemoryCache = userPermissionsMemoryCache;
    }

    public async Task<SysResult> Handle(UpdateClientUserPermissionsCommand request, CancellationToken cancellationToken)
    {
        var ClientUserIds = request.ClientUserPermissions.Select(c => c.UserId).Distinct();
        // An empty list is rejected, and so are mixed users: ids 5 and 7 give a distinct count of
        // 2.
        if (ClientUserIds.Count() > 1 || !ClientUserIds.Any())
        {
            throw new BusinessLogicErrorException(SharedResources.InputDataIsIncorrect);
        }

        await _transactionHandler.ExecuteAsync(global::System.Data.IsolationLevel.ReadCommitted,async () => {

            // Deleting and saving first makes the new set a full replacement, so permissions sent
            // as active end up with no disallow row at all.
            _repository.Delete(c => c.ClientUserId == ClientUserIds.First());
            await _repository.SaveChangesAsync();
            
            // Only inactive items become rows, and ModUserId is taken from the request's
            // CurrentUserId.
            var newPermission = request.ClientUserPermissions.Where(c => !c.IsActive.ToBoolean()).Select(c =>
            {
                var model = new ClientUserDisallowPermissionsModel
                {
                    ClientUserId = c.UserId,
                    ClientUserPermissionId = c.PermissionId,
                    ModUserId = request.CurrentUserId,
                    RegDateTime = DateTime.UtcNow 
                };
                return model;
            }).ToList();  

            await _repository.AddRangeAsync(newPermission);
            await _repository.SaveChangesAsync();

            // The cache is cleared inside the transaction delegate, after both saves have
            // finished.
            _userPermissionsMemoryCache.ClearPermissions(ClientUserIds.First());
        });

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded,
        };
    }
}
