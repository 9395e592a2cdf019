/*
 * Serves the Systems-area dashboard to any authorized user. Index renders the page, and Read
 * returns the dashboard data as JSON.
 */
using System;
using System.Threading.Tasks;
using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Panel;
using Application.UseCases.Panel.System.Dashboard.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;


namespace Panel.Areas.Systems.Controllers
{
    [Area("Systems")]
    [Authorize]
    public class DashboardController : Controller
    {

        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public DashboardController(
            IMediator mediator,
            ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        public IActionResult Index() => View();

        public async Task<JsonResult> Read()
        {
            // The query is scoped to the current user: both the user id and the user group come
            // from the current user context.
            var dashboardData = await _mediator.Send(new GetDashboardQuery
            {
                userId = _currentUserContext.GetUserId(),
                userGroup = _currentUserContext.GetUserGroup()
            });

            return Json(dashboardData);
        }

    }
}
