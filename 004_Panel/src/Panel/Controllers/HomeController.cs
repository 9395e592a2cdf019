/*
 * Renders the signed-in user's home page. It puts the current time into ViewBag, formatted for the
 * user's calendar type and time zone from ICurrentUserContext.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Extentions.Shared;
using Application.Resources.Panel;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;

namespace Panel.Controllers
{
    [Authorize]
    public class HomeController : Controller
    {
        private readonly ICurrentUserContext _currentUserContext;
        public HomeController(
            ICurrentUserContext currentUserContext)
        {
            _currentUserContext = currentUserContext;
        }
        public async Task<IActionResult> Index()
        {
            // The view is built inside Task.Run and the action awaits the resulting IActionResult;
            // the time is taken in UTC and converted by the extension.
            IActionResult result = await Task.Run(() =>
            {
                ViewBag.LocalDateTime = DateTime.UtcNow.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone());
                return View();
            });
            return result;
        }
    }
}
