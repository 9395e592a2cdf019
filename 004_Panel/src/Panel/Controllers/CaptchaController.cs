/*
 * Serves captcha images. Each Get call builds a new captcha over the background image under
 * wwwroot, stores its text in the session key "Captcha" that AccountController.Login compares with
 * the user's input, and returns the image bytes.
 */
using Application.Utilities;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Panel.Controllers
{
    public class CaptchaController : Controller
    {
        private Captcha captcha;
        private IWebHostEnvironment env;
        public CaptchaController(Microsoft.AspNetCore.Hosting.IWebHostEnvironment _webHostEnvironment)
        {
            var mPath = _webHostEnvironment.ContentRootPath 
                + @"\wwwroot\assets\img\backgrounds\captcha.png";
            captcha = new Captcha(mPath);
            env = _webHostEnvironment;
        }

        public IActionResult Get()
        {
            captcha.Build();
            HttpContext.Session.SetString("Captcha", captcha.GetGeneratedText());
            return File(captcha.GetGeneratedImage(), "image/gif");
        }
    }
}
