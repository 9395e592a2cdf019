/*
 * Renders Razor views under Views/Shared/DynamicScripts as JavaScript, so /js/name.js returns
 * name.cshtml with the JavaScript content type.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Panel.Controllers
{
    public class DynamicScriptsController : Controller
    {
        [Route("js/{fileName}.js")]
        public IActionResult RenderJs(string fileName)
        {
            Response.ContentType = "application/javascript";
            return View($"~/Views/Shared/DynamicScripts/{fileName}.cshtml");
        }
    }
}
