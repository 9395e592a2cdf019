/*
 * Exposes JSON endpoints that list, add, delete and update links between clients and providers.
 * Each action forwards one MediatR request and returns its response as JSON. Both list actions
 * send the same query and differ only in whether the id is matched as a client id or a provider
 * id. Add and both update actions also pass the current user's id in their command.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Base;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.ClientProviders.Commands;
using Application.UseCases.Panel.Partners.ClientProviders.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Partners.Controllers
{
    /// <summary>
    /// Callers need the ClientProviders permission and must also belong to the Admin or Supporter
    /// user group.
    /// </summary>
    [Area("Partners")]
    [Authorize]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientProviders)]
    [UserGroupsPermission(UserGroups = new UserGroup[] { UserGroup.Admin, UserGroup.Supporter })]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ClientProvidersController : Controller
    {
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public ClientProvidersController(IMediator mediator, ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        // ReadByClient and ReadByProvider carry no HTTP verb attribute, so they accept any method.
        public async Task<JsonResult> ReadByClient(int Id)
        {
            var response = await _mediator.Send(new GetClientProvidersListQuery() { Id = Id, ClientProviderFindBy = ClientProviderFindBy.ClientId });
           return Json(response);
        }

        public async Task<JsonResult> ReadByProvider(int Id)
        {
            var response = await _mediator.Send(new GetClientProvidersListQuery() { Id =Id, ClientProviderFindBy = ClientProviderFindBy.ProviderId });
            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Delete([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // The posted Id must be present, because reading Value from an empty nullable throws
            // InvalidOperationException before the command is sent.
            var response = await _mediator.Send(new DeleteClientProvidersCommand { Id = viewModel.Id.Value });
            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> UpdateIsActive([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            // UpdateIsActive and UpdateAllowedToReserve send the same command for an existing link
            // id. The one flag set to true tells the handler which field the update concerns.
            var response = await _mediator.Send(new UpdateClientProvidersCommand { Id = viewModel.Id.Value, CurrentUserId = _currentUserContext.GetUserId(), IsUpdateIsActive = true  });
            return Json(response);
        }
        [HttpPost]
        public async Task<JsonResult> UpdateAllowedToReserve([FromBody] IntegerIdentifierDTOModel viewModel)
        {
            var response = await _mediator.Send(new UpdateClientProvidersCommand { Id = viewModel.Id.Value, CurrentUserId = _currentUserContext.GetUserId(), IsUpdateAllowedToReserve = true });
            return Json(response);
        }

        [HttpPost]
        public async Task<JsonResult> Add([FromBody] ClientProvidersDTOModel viewModel)
        {
            // The posted model goes into the command as it is, together with the current user id.
            var response = await _mediator.Send(new CreateClientProvidersCommand { viewModel = viewModel,CurrentUserId = _currentUserContext.GetUserId() });
            return Json(response);
        }

    }
}
