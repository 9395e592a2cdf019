/*
 * Handles panel sign-in with a cookie. Index shows the login page. Login checks an optional
 * captcha, looks the user up by name through MediatR, compares the MD5 hash of the typed password
 * with the stored hash and calls SignIn. SignIn issues a two-hour persistent auth cookie carrying
 * the user's claims, plus a culture cookie. The session key "Captcha" is shared with
 * CaptchaController: an inactive account, a wrong password or a thrown exception sets it to
 * "true", and login is then blocked until a new captcha image stores real text there. RefreshLogin
 * reissues the cookie from fresh user data, and SignOut removes it.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Identities;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Identities.Users.Queries;
using MediatR;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Security.Claims;

namespace Panel.Controllers
{
    public class AccountController : Controller
    {
        private readonly IWebHostEnvironment _env;
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IUserPermissionsMemoryCache _userPermissionsMemoryCache;
        public AccountController(
            IWebHostEnvironment env,
            IMediator mediator,
            ICurrentUserContext currentUserContext,
             IUserPermissionsMemoryCache userPermissionsMemoryCache)
        {
            _env = env;
            _mediator = mediator;
            _currentUserContext = currentUserContext;
            _userPermissionsMemoryCache = userPermissionsMemoryCache;
        }
        #region Login

        public IActionResult Index([FromQuery] string userCulture)
        {
            // Login writes TempData["Message"] before redirecting here, so a failed attempt's
            // message shows once on the next render.
            ViewBag.Message = TempData["Message"];
            // Any value under the session key turns the captcha on, whether it is the placeholder
            // "true" or a generated text.
            ViewBag.EnableCaptcha = HttpContext.Session.GetString("Captcha") != null;
            // A userCulture query value sets the culture cookie before the page renders; when it
            // is absent nothing is written.
            SetLanguageCookies(userCulture);
            return View();
        }

        [HttpPost]
        public async Task<IActionResult> Login([FromForm] LoginDTOModel login)
        {
            try
            {
                // When a captcha is set in the session, the text entered by the user must match it
                if (HttpContext.Session.GetString("Captcha") != null)
                {
                    TempData["EnableCaptcha"] = true;
                    // The stored value "true" means no image has been fetched since the last
                    // failure, so login fails whatever is typed. Otherwise the typed text, trimmed
                    // and lowercased, must equal the stored text exactly. A null CaptchaText
                    // throws and ends in the catch below.
                    if (HttpContext.Session.GetString("Captcha") == "true" || HttpContext.Session.GetString("Captcha") != login.CaptchaText.Trim().ToLower())
                    {
                        TempData["Message"] = SharedResources.InvalidCaptcha;
                        return RedirectToAction("Index", "Account");
                    }
                }

                // Any exception from this lookup or from reading its result falls to the catch,
                // which reports ex.Message and turns the captcha on.
                var user = await _mediator.Send(new GetUsersQuery { UserName = login.Username, FindBy = Application.UseCases.Panel.Identities.Users.Queries.GetUserRequestFindBy.Username });
                // An inactive account is refused before the password is checked, and this failure
                // also turns the captcha on.
                if (user.Value.IsActive == Application.Enums.Panel.ActiveStatus.Deactive)
                {
                    TempData["Message"] = SharedResources.UserInactive;
                    HttpContext.Session.SetString("Captcha", "true");
                    return RedirectToAction("Index", "Account");
                }
                // The typed password is hashed with HashMD5 and compared as a string with
                // PasswordHash, so the stored value must be in the exact format HashMD5 produces.
                if (login.Password.HashMD5() != user.Value.PasswordHash)
                {
                    TempData["Message"] = SharedResources.IncorrectPassword;

                    HttpContext.Session.SetString("Captcha", "true");
                    return RedirectToAction("Index", "Account");
                }
                // Clears this user id's entry in the active-status cache, the same cache
                // CheckUserActiveStatusAsync reads on each authenticated action, before the cookie
                // is issued.
                _userPermissionsMemoryCache.ClearUserActiveStatus(user.Value.Id);
                await SignIn(user.Value);

                return RedirectToAction("Index", "Home");
            }
            catch (Exception ex)
            {
                // Set Error to Message for showing in login Page
                TempData["Message"] = string.Format(SharedResources.AnErrorOccurred, ex.Message);
                HttpContext.Session.SetString("Captcha", "true");
                return RedirectToAction("Index", "Account");
            }
        }

        [HttpPost]
        [Authorize]
        public async Task<IActionResult> RefreshLogin()
        {
            // Looks the user up again by the id from the current identity, so changes to group,
            // language, time zone or calendar type reach the claims and the two-hour expiry
            // restarts.
            var user = await _mediator.Send(new GetUsersQuery { UserId = _currentUserContext.GetUserId(), FindBy = Application.UseCases.Panel.Identities.Users.Queries.GetUserRequestFindBy.Id });
            await SignIn(user.Value);
            return Json(new SysResult { IsSuccess = true, Message = SharedResources.OperationDoneSuccessfully });
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Builds the claims from the user record, putting calendar type under a custom claim type
        /// URI. UserName and TimeZone must not be null, because Claim rejects a null value.
        /// </summary>
        private async Task SignIn(UsersDTOModel userInfo)
        {
            var claims = new List<Claim>()
            {
                new Claim(ClaimTypes.Name, userInfo.UserName),
                new Claim(ClaimTypes.Sid, userInfo.Id.ToString()),
                new Claim(ClaimTypes.GroupSid, userInfo.UserGroupId.ToString()),
                new Claim(ClaimTypes.UserData, userInfo.LanguageId.ToString()),
                new Claim(ClaimTypes.Locality, userInfo.TimeZone),
                new Claim("http://schemas.example.com/claims/calendartype",userInfo.CalendarTypeId.ToString()),
            };

            // Set Identity
            var identitys = new ClaimsIdentity(claims, "CookieBaseAuthentication");
            var principal = new ClaimsPrincipal(identitys);

            // We Set Cookies For User Using SignIn Method
            // I also Set Users Claims as data for this cookie
            var expiry = DateTime.UtcNow.AddHours(2);

            // IsPersistent with ExpiresUtc keeps the cookie across browser restarts until two
            // hours after this call. The scheme named here is separate from the identity's
            // authentication type label.
            await HttpContext
                .SignInAsync(
                     "ASPNetCoreAuthenticationScheme",
                    principal,
                    new AuthenticationProperties
                    {
                        IsPersistent = true,
                        ExpiresUtc = expiry
                    });

            // The user's stored culture replaces whatever culture the login page set.
            SetLanguageCookies(userInfo.LanguageCulture);
        }

        /// <summary>
        /// Returns the JSON string "Ok"; without [Authorize], anonymous requests get the same
        /// reply.
        /// </summary>
        public IActionResult KeepAlive()
        {
            return Json("Ok");
        }
        [Authorize]
        public async Task<IActionResult> SignOut()
        {
            // Clears the same active-status cache entry that Login clears, then removes the auth
            // cookie of the default scheme.
            _userPermissionsMemoryCache.ClearUserActiveStatus(_currentUserContext.GetUserId());
            await HttpContext.SignOutAsync();
            return RedirectToAction("Index", "Account");
        }
        private void SetLanguageCookies(string userCulture)
        {
            if (string.IsNullOrWhiteSpace(userCulture))
                return;
            // Writes the cookie that CookieRequestCultureProvider reads, lasting a thousand years.
            // For "fr-FR" its value is "c=fr-FR|uic=fr-FR", and a name that isn't a known culture
            // makes RequestCulture throw.
            Response.Cookies.Append(
    CookieRequestCultureProvider.DefaultCookieName,
    CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(userCulture)),
    new CookieOptions { Expires = DateTimeOffset.UtcNow.AddYears(1000) });
        }
        #endregion
    }
}
