/*
 * Serves the PDF at the configured documentationPath as the Index response; the setting must name
 * a file on the server's disk.
 */
using Application.Objects.Shared;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;

namespace Panel.Controllers
{
    public class DocumentController : Controller
    {
        private readonly IOptions<AppConfig> _appConfig;
        public DocumentController(IOptions<AppConfig> appConfig)
        {
            _appConfig = appConfig;
        }
        public IActionResult Index()
        {
            return PhysicalFile(_appConfig.Value.documentationPath, "application/pdf");
        }
    }
}
