using Microsoft.AspNetCore.Html;

namespace Panel.Views.Helper
{
    public static class ScriptHelper
    {
        public static IHtmlContent RenderDataBindingServerSideScript()
        {
            // The path is root-relative, so it resolves the same from any page.
            return new HtmlString("<script src=\"/js/DataBindingServerSide.min.js\"></script>");
        }
    }
}
