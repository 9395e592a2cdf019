#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.VisualStudio.Web.CodeGeneration.EntityFrameworkCore;
    using global::System.Collections;
    using global::System.Dynamic;
    using global::Panel;
    using global::Domain;
    using global::Microsoft.AspNetCore.Http;
    using global::Microsoft.AspNetCore.Diagnostics;
    using global::System.Threading;
    using global::System.Globalization;
    using global::Microsoft.Extensions.Localization;
    using global::NLog;
    using global::Microsoft.AspNetCore.Authentication;
    using global::Microsoft.AspNetCore.Authentication.Cookies;
    using global::Infrastructure;
    using global::MediatR;

    internal sealed class Templates_ViewGenerator_Versioned_Bootstrap3_List : global::Microsoft.VisualStudio.Web.CodeGeneration.Templating.RazorTemplateBase
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("@model ");
            Write(GetEnumerableTypeExpression(Model.ViewDataTypeName));
            WriteLiteral("\r\n");
            WriteLiteral("@{\r\n    ");
            WriteLiteral("ViewData[\"PageTitle\"] = \"\";\r\n    ");
            WriteLiteral("string Area = \"\";\r\n    ");
            WriteLiteral("string Controller = \"\";\r\n");
            WriteLiteral("  ");
            WriteLiteral("}\r\n");
            WriteLiteral("<script src=\"~/js/DataBindingServerSide.min.js\"></script>\r\n");
            WriteLiteral("<script type=\"text/javascript\">\r\n");
            WriteLiteral("    DataBind(\'/");
            WriteLiteral("@Area/");
            WriteLiteral("@Controller/Add/\',\r\n");
            WriteLiteral("        \'/");
            WriteLiteral("@Area/");
            WriteLiteral("@Controller/Read/\',\r\n");
            WriteLiteral("        \'/");
            WriteLiteral("@Area/");
            WriteLiteral("@Controller/Find/\',\r\n");
            WriteLiteral("        \'/");
            WriteLiteral("@Area/");
            WriteLiteral("@Controller/Update/\',\r\n");
            WriteLiteral("        \'/");
            WriteLiteral("@Area/");
            WriteLiteral("@Controller/Delete/\', \'\', true);\r\n");
            WriteLiteral("</script>\r\n");
            WriteLiteral("<div class=\"row\">\r\n");
            WriteLiteral("    <div class=\"col-lg-12\">\r\n");
            WriteLiteral("        <div class=\"widget\">\r\n");
            WriteLiteral("            <div class=\"widget-header\">\r\n");
            WriteLiteral("                <span class=\"widget-caption\">نمايش اطلاعات</span>\r\n");
            WriteLiteral("                <div class=\"widget-buttons\">\r\n");
            WriteLiteral("                    <a href=\"#\" data-toggle=\"maximize\">\r\n");
            WriteLiteral("                        <i class=\"fa fa-expand\"></i>\r\n");
            WriteLiteral("                    </a>\r\n");
            WriteLiteral("                </div><!--Widget Buttons-->\r\n");
            WriteLiteral("            </div><!--Widget Header-->\r\n");
            WriteLiteral("            <div class=\"widget-body bordered-top bordered-gray\" style=\"height: auto;\">\r\n");
            WriteLiteral("                <div id=\"mainArea\">\r\n    ");
            WriteLiteral("                    ");
            WriteLiteral("@await Html.PartialAsync(\"~/Views/Shared/_ActionButtonsPartial.cshtml\")\r\n");
            WriteLiteral("    ");
            WriteLiteral("                    ");
            WriteLiteral("@await Html.PartialAsync(\"~/Views/Shared/_GridTools.cshtml\")\r\n    ");
            WriteLiteral("                    <div class=\"table-responsive\">\r\n    ");
            WriteLiteral("                          ");
            WriteLiteral("@await Html.PartialAsync(\"~/Views/Shared/_TableSpinner.cshtml\")\r\n    ");
            WriteLiteral("                        <table id=\"modelList\" class=\"table table-striped table-bordered table-hover dataTable no-footer\" style=\"width:100%\">\r\n        ");
            WriteLiteral("    <thead class=\"bordered-darkorange\">\r\n            ");
            WriteLiteral("<tr>\r\n                ");
            WriteLiteral("<th data-viewModel=\"Id\" style=\"width: 30px;\">\r\n                    ");
            WriteLiteral("<div class=\"checkbox\"><label style=\"font-size: 1.2em\"><input type=\"checkbox\" value=\"\"><span class=\"cr\"><i class=\"cr-icon fa fa-check\"></i></span></label></div>\r\n                ");
            WriteLiteral("</th>\r\n");
                 foreach (PropertyMetadata property in Model.ModelMetadata.Properties)
                {
                    if (property.Scaffold && !property.IsPrimaryKey && !property.IsForeignKey)
                    { 
            WriteLiteral("                        <th data-viewModel=\"");
                                     Write(GetValueExpression(property));
            WriteLiteral("\">");
                                                                          Write(GetValueExpression(property));
            WriteLiteral("</th>\r\n");
                    }
                }
            WriteLiteral("                ");
            WriteLiteral("<th style=\"width: 140px;\">عملیات</th>\r\n            ");
            WriteLiteral("</tr>\r\n        ");
            WriteLiteral("</thead>\r\n    ");
            WriteLiteral("                        </table>\r\n");
            WriteLiteral("                    </div>\r\n    ");
            WriteLiteral("                    ");
            WriteLiteral("@{\r\n    ");
            WriteLiteral("                       await Html.RenderPartialAsync(\"Create.cshtml\");\r\n    ");
            WriteLiteral("                       await Html.RenderPartialAsync(\"Edit.cshtml\");\r\n    ");
            WriteLiteral("                    }\r\n");
            WriteLiteral("                </div>\r\n");
            WriteLiteral("            </div><!--Widget Body-->\r\n");
            WriteLiteral("        </div><!--Widget-->\r\n");
            WriteLiteral("    </div>\r\n");
            WriteLiteral("</div>\r\n");
            WriteLiteral("\r\n\r\n\r\n");
        }
        #pragma warning restore 1998

string GetValueExpression(PropertyMetadata property) 
{
    return property.PropertyName;
}

string GetEnumerableTypeExpression(string typeName) 
{
    return "IEnumerable<" + typeName + ">";
}

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
