#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Areas_Partners_Views_ClientCreditTransactions_Index), @"mvc.1.0.view", @"/Areas/Partners/Views/ClientCreditTransactions/Index.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\_ViewImports.cshtml"
using Panel;

#line default
#line hidden
#nullable disable
#nullable restore
#line 1 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
using Application.Resources.Panel;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
using Application.Objects.Panel;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"c1e797bb77512ef54637a477a9b4b03a896b3f85bc876acc113f18adbe4c1343", @"/Areas/Partners/Views/ClientCreditTransactions/Index.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"611dcdff9322d7ae920f5c8d7d87e91a7157c397a7c6186193ac68f37874324b", @"/Areas/Partners/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Partners/Views/ClientCreditTransactions/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Areas_Partners_Views_ClientCreditTransactions_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#nullable restore
#line 4 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
  
    ViewData["PageTitle"] = SharedResources.CreditTransactions;

#line default
#line hidden
#nullable disable

            string controllerName = "Partners", actionName = "ClientCreditTransactions";

#nullable restore
#line 16 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
Write(Panel.Views.Helper.ScriptHelper.RenderDataBindingServerSideScript());

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
<script type=""text/javascript"">
    extendViewModelColumns.push('CreditChangeType');
    DataBind('',
        '/");
#nullable restore
#line 20 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
   Write(controllerName);

#line default
#line hidden
#nullable disable
            WriteLiteral("/");
#nullable restore
#line 20 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
            Write(actionName);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"/Read/',
        '',
        '',
        '', '', false);
    $(function () {
        $('#create, #delete').remove();

        // $('#Client').change(function () {
        //     $('#applyFilter').click();
        // });

        // $('#ClientCreditType').change(function () {
        //     $('#applyFilter').click();
        // });


        $('#fe_FromDate').val('");
#nullable restore
#line 40 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                        Write(ViewBag.FromDate);

#line default
#line hidden
#nullable disable
            WriteLiteral("\').change();\r\n        $(\'#fe_ToDate\').val(\'");
#nullable restore
#line 41 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                      Write(ViewBag.ToDate);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"').change();


        TableOnDraw = function () {
            for (i = 0; i < $('#modelList > tbody > tr').length; i++) {
                var creditChangeType = $('#modelList').DataTable().row($('#modelList > tbody > tr').eq(i)).data().CreditChangeType;
                if (creditChangeType == -1) {
                    $('#modelList > tbody > tr').eq(i).addClass('table-row-red');
                }
                else if (creditChangeType == 1) {
                    $('#modelList > tbody > tr').eq(i).addClass('table-row-green');
                }
            }
        }

        $('#applyFilter').click();
    });
</script>

<div class=""row"" id=""mainArea"">
    ");
#nullable restore
#line 60 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
Write(await Html.PartialAsync("~/Views/Shared/_ActionButtonsPartial.cshtml"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"
    <div class=""card mb-4"">
        <div class=""card-body"">
            <div class=""row"">
                <div class=""mb-3 col-lg-6 col-xl-3 col-12 mb-0"">
                    <label for=""Client"">");
#nullable restore
#line 63 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                   Write(SharedResources.Client);

#line default
#line hidden
#nullable disable
            WriteLiteral("</label>\r\n                    <select id=\"Client\" class=\"form-select\" data-bind=\"value : fe().ClientId\">\r\n");
#nullable restore
#line 65 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                         foreach (ComboBoxItemGroups x in (List<ComboBoxItemGroups>)ViewBag.Clients)
                        {

#line default
#line hidden
#nullable disable
            WriteLiteral("                            <optgroup");
            BeginWriteAttribute("label", " label=\"", 2240, "\"", 2260, 1);
#nullable restore
#line 67 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
WriteAttributeValue("", 2248, x.Title, 2248, 12, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("></optgroup>\r\n");
#nullable restore
#line 68 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                             foreach (ComboBoxItems item in x.ComboBoxItems)
                            {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("option", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "c1e797bb77512ef54637a477a9b4b03a896b3f85bc876acc113f18adbe4c134310242", async() => {
#nullable restore
#line 70 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                             Write(item.Text);

#line default
#line hidden
#nullable disable
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.OptionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper);
            BeginWriteTagHelperAttribute();
#nullable restore
#line 70 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                           WriteLiteral(item.Value);

#line default
#line hidden
#nullable disable
            __tagHelperStringValueBuffer = EndWriteTagHelperAttribute();
            __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value = __tagHelperStringValueBuffer;
            __tagHelperExecutionContext.AddTagHelperAttribute("value", __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper.Value, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\r\n");
#nullable restore
#line 71 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                            }

#line default
#line hidden
#nullable disable
#nullable restore
#line 71 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                             
                        }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                    </select>
                </div>
                <div class=""mb-3 col-lg-6 col-xl-3 col-12 mb-0"">
                    <label>");
#nullable restore
#line 76 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                      Write(SharedResources.FromDate);

#line default
#line hidden
#nullable disable
            WriteLiteral(@" </label>
                    <div class=""input-group"">
                        <input readonly=""readonly"" id=""fe_FromDate"" class=""form-control datePicker"" dir=""ltr"" data-bind=""value: fe().FromDate"" />
                        <button class=""btn  btn-xs btn-danger date-picker-cleaner"" type=""button""><span class=""ti ti-x""></span></button>
                    </div>
                </div>

                <div class=""mb-3 col-lg-6 col-xl-3 col-12 mb-0"">
                    <label> ");
#nullable restore
#line 83 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                       Write(SharedResources.ToDate);

#line default
#line hidden
#nullable disable
            WriteLiteral(@" </label>
                    <div class=""input-group"">
                        <input readonly=""readonly"" id=""fe_ToDate"" class=""form-control datePicker"" dir=""ltr"" data-bind=""value: fe().ToDate"" />
                        <button class=""btn  btn-xs btn-danger date-picker-cleaner"" type=""button""><span class=""ti ti-x""></span></button>
                    </div>
                </div>
                <div class=""mb-3 col-lg-6 col-xl-3 col-12 mb-0"">
                    <button id=""applyFilter"" class=""btn btn-label-info mt-4 waves-effect"" type=""button"">
                        <i class=""ti ti-refresh ti-xs me-1""></i>
                        <span class=""align-middle"">");
#nullable restore
#line 90 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                              Write(SharedResources.Search);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</span>
                    </button>
                </div>
            </div>
        </div>
    </div>






    <!-- Ajax Sourced Server-side -->
    <div class=""card mb-4"">
        <div class=""card-body"">
            ");
#nullable restore
#line 107 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
       Write(await Html.PartialAsync("~/Views/Shared/_GridTools.cshtml"));

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n            <div class=\"table-responsive table-responsive-min-height\">\r\n                ");
#nullable restore
#line 109 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
           Write(await Html.PartialAsync("~/Views/Shared/_TableSpinner.cshtml"));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"

                <table id=""modelList"" class=""table table-striped table-hover"">
                    <thead class=""bordered-darkorange"" data-actionColumn=""false"">
                        <tr>
                            <th data-orderable=""false"" data-viewModel=""ChangeDateTime"">");
#nullable restore
#line 113 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                                   Write(SharedResources.ChangeTime);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                            <th data-orderable=\"false\" data-viewModel=\"CreditChangeTypeExpr\">");
#nullable restore
#line 114 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                                        Write(SharedResources.ChangeType);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                            <th data-orderable=\"false\" style=\"width:400px;\" data-viewModel=\"CreditChangeExpr\">");
#nullable restore
#line 115 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                                                Write(SharedResources.Details);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                            <th data-orderable=\"false\" data-viewModel=\"PrevCredit\" data-thousandseparator=\"true\">");
#nullable restore
#line 116 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                                                              Write(SharedResources.PreviousCredit);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                            <th data-orderable=\"false\" data-viewModel=\"Amount\" data-thousandseparator=\"true\">");
#nullable restore
#line 117 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                                                     Write(SharedResources.ChangeAmount);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                            <th data-orderable=\"false\" data-viewModel=\"RemaiedCredit\" data-thousandseparator=\"true\">");
#nullable restore
#line 118 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                                                               Write(SharedResources.RemainingCredit);

#line default
#line hidden
#nullable disable
            WriteLiteral("</th>\r\n                            <th data-orderable=\"false\" data-viewModel=\"CurrencyType\">");
#nullable restore
#line 119 "C:\!INETPUB\Sybenia5\Panel\Areas\Partners\Views\ClientCreditTransactions\Index.cshtml"
                                                                     Write(SharedResources.CurrencyType);

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</th>
                        </tr>
                    </thead>
                </table>
            </div>
        </div>
    </div>
    <!-- Ajax Sourced Server-side -->
</div>
");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Application.Contracts.Application.Identities.Panel.ICurrentUserContext _currentUserContext { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.OptionTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_OptionTagHelper;
    }
}
#pragma warning restore 1591
