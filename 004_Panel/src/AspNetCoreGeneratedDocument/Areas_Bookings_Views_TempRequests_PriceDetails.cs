/*
 * Renders the price-details tab pane for a temporary booking request as one HTML form that posts
 * back to the current route. The form holds provider and client exchange-rate inputs, a fare table
 * for each flight group, a total-amount field, a Calculate button, and a summary block whose
 * Submit button is the form's only submit control. The server supplies localized labels from
 * SharedResources and the user's language direction. The browser fills every value through
 * Knockout data-bind expressions on priceDetails() and on MainViewModel.e(). ExecuteAsync writes
 * all of this in one pass, and the form's using block must enclose the markup so the closing form
 * tag comes after it.
 */
#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Areas_Bookings_Views_TempRequests_PriceDetails), @"mvc.1.0.view", @"/Areas/Bookings/Views/TempRequests/PriceDetails.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line (3,2)-(3,27) 1 ", _ViewImports.cshtml"
using Application.Resources.Panel;

#line default
#line hidden
#nullable disable
#nullable restore
#line (4,2)-(4,16) 2 "null, _ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line (5,2)-(5,20) 3 "null, _ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line (6,2)-(6,22) 4 "null, _ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line (8,2)-(8,20) 6 "null, _ViewImports.cshtml"
using System.Security;

#line default
#line hidden
#nullable disable
#nullable restore
#line (9,2)-(9,19) 7 "null, _ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line (10,2)-(10,30) 8 "null, _ViewImports.cshtml"
using System.ComponentModel;

#line default
#line hidden
#nullable disable
#nullable restore
#line (11,2)-(11,25) 9 "null, _ViewImports.cshtml"
using System.ComponentModel.DataAnnotations;

#line default
#line hidden
#nullable disable
#line (13,2)-(13,31) 10 "null, _ViewImports.cshtml"
using Microsoft.AspNetCore.Html;

#line default
#line hidden
#nullable disable
#nullable restore
#line (14,2)-(14,30) 11 "null, _ViewImports.cshtml"
using Microsoft.AspNetCore.Http;

#line default
#line hidden
#nullable disable
#nullable restore
#line (15,2)-(15,36) 12 "null, _ViewImports.cshtml"
using Microsoft.AspNetCore.Http.Extensions;

#line default
#line hidden
#nullable disable
#line (18,2)-(18,38) 15 "null, _ViewImports.cshtml"
using Microsoft.AspNetCore.Routing;

#line default
#line hidden
#nullable disable
#line (20,2)-(20,37) 17 "null, _ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable
    // Record SHA-256 hashes of this view's source file and of the area's imports file, tying this
    // class to that exact source text.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"11176c5e75a39e894edd3949ff836a928dde48453d5f5a73f204492b0134d5aa", @"/Areas/Bookings/Views/TempRequests/PriceDetails.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"560a39e39f1823ad15ed6087b53f44ea578845452f7bc71ac01d7a60d73d5429", @"/Areas/Bookings/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Bookings/Views/TempRequests/PriceDetails.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Areas_Bookings_Views_TempRequests_PriceDetails : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Opening wrapper uses the tab-pane classes and id "price-details", so a tab control
            // elsewhere on the page can toggle it. The matching closing div is written last, after
            // the form is disposed.
            WriteLiteral("<div class=\"tab-pane fade\" id=\"price-details\" role=\"tabpanel\">\r\n    ");
#nullable restore
#line (23, 6) - (102, 1) 5 "null, _ViewImports.cshtml"
  
    // With null action and controller, BeginForm builds the action URL from the current route, so
    // the form posts back to the request that rendered it. Disposing the using block writes the
    // closing form tag. Every literal up to the closing brace must stay inside this block, or
    // fields will fall outside the form.
    using (Html.BeginForm(
        null,
        null,
        FormMethod.Post,
        new
        {
            id= "PriceDetailsForm",
            role= "form",
        }))
    {
        

#line default
#line hidden
#nullable disable
            // Starts the exchange-rate row. Each heading and label in this file is a Write of a
            // SharedResources property, so the text follows the current UI culture.
            WriteLiteral(@"
        <div class=""modal-body"">
            <div class=""border rounded p-3"">
                <div class=""row"">
                    <h6 class=""mt-4"">");
#nullable restore
#line (36, 39) - (36, 87) 5 "null, _ViewImports.cshtml"
// Write HTML-encodes the resource string. Markup inside a translation shows as text instead of
// being parsed.
Write(Application.Resources.Panel.SharedResources.CurrencyExchangeRate);

#line default
#line hidden
#nullable disable
            // Starts the provider-rate column. A Bootstrap input-group places prefix text, the
            // rate input and suffix text on one line.
            WriteLiteral("</h6>\r\n                    <hr />\r\n\r\n                    <div class=\"col-lg-3 col-md-12\">\r\n                        <div class=\"form-group\">\r\n                            <label>");
#nullable restore
#line (40, 36) - (40, 92) 5 "null, _ViewImports.cshtml"
// Label text for the provider currency's exchange rate.
Write(Application.Resources.Panel.SharedResources.ProviderCurrencyExchangeRate);

#line default
#line hidden
#nullable disable
            // Opens the input-group that the direction branches below fill with two text spans
            // around the rate input.
            WriteLiteral("</label>\r\n                            <div class=\"input-group\">\r\n");
#nullable restore
#line (42, 36) - (47, 36) 5 "null, _ViewImports.cshtml"
 // The direction check only decides the order in which the two spans are emitted. Both branches
 // produce the same pair of spans, swapped. For LTR, the plain currency-code span goes before the
 // input and the "1 X =" span after it. Otherwise the order is reversed. The check runs again at
 // each of the four span positions.
 if (_currentUserContext.GetLanguageDirection() == Application.Enums.Panel.LanguageDirection.LTR)
{

#line default
#line hidden
#nullable disable
            // Shows 'TRY' when ProviderCurrencyIsBiggerThanLira is true, otherwise
            // ProviderCurrencyCode. For example, with code "USD" and the flag false, this span
            // reads "USD".
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\" data-bind=\"text: MainViewModel.e().ProviderCurrencyIsBiggerThanLira ?\'TRY\'  :  MainViewModel.e().ProviderCurrencyCode\"></span>\r\n");
#nullable restore
#line (44, 37) - (46, 28) 5 "null, _ViewImports.cshtml"
}
else
{

#line default
#line hidden
#nullable disable
            // Direction is not LTR here, so the "1 X =" span comes first. X is the code opposite
            // the one in the plain span. With "USD" and the flag false, it reads "1 TRY =".
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\">1 <span class=\"margin-left-right-2\" data-bind=\"text: MainViewModel.e().ProviderCurrencyIsBiggerThanLira ? MainViewModel.e().ProviderCurrencyCode  : \'TRY\' \"></span> = </span>\r\n");
#nullable restore
#line (46, 35) - (48, 36) 5 "null, _ViewImports.cshtml"
}

#line default
#line hidden
#nullable disable
            // Two-way binds the provider rate into priceDetails().ProviderCurrencyValue. The attr
            // binding disables the input when ProviderCurrencyCode is 'TRY', since a TRY-to-TRY
            // rate has nothing to enter.
            WriteLiteral("                                <input dir=\"ltr\" class=\"form-control currency\" data-bind=\"value: priceDetails().ProviderCurrencyValue, attr: { disabled: MainViewModel.e().ProviderCurrencyCode == \'TRY\'  }\">\r\n");
#nullable restore
#line (49, 36) - (54, 36) 5 "null, _ViewImports.cshtml"
 // Second check for the provider rate. It places the complementary span after the input, so each
 // direction shows both spans exactly once.
 if (_currentUserContext.GetLanguageDirection() == Application.Enums.Panel.LanguageDirection.LTR)
{

#line default
#line hidden
#nullable disable
            // Suffix for the LTR case, the partner of the plain code span written before the
            // input. With the flag true and code "USD", the two spans read "TRY" and "1 USD =".
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\">1 <span class=\"margin-left-right-2\" data-bind=\"text: MainViewModel.e().ProviderCurrencyIsBiggerThanLira ? MainViewModel.e().ProviderCurrencyCode  : \'TRY\' \"></span> = </span>\r\n");
#nullable restore
#line (51, 37) - (53, 28) 5 "null, _ViewImports.cshtml"
}
else
{

#line default
#line hidden
#nullable disable
            // Suffix for the non-LTR case. It has the same expression as the LTR prefix, so the
            // two branches emit mirror-image pairs.
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\" data-bind=\"text: MainViewModel.e().ProviderCurrencyIsBiggerThanLira ? \'TRY\'  :  MainViewModel.e().ProviderCurrencyCode\"></span>\r\n");
#nullable restore
#line (53, 35) - (55, 36) 5 "null, _ViewImports.cshtml"
}

#line default
#line hidden
#nullable disable
            // Closes the provider column and opens the client-rate column. The client column
            // repeats the provider structure with the Client* properties.
            WriteLiteral("                            </div>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"col-lg-3 col-md-12\">\r\n                        <div class=\"form-group\">\r\n                            <label>");
#nullable restore
#line (62, 36) - (62, 94) 5 "null, _ViewImports.cshtml"
// Label text for the client currency's exchange rate.
Write(Application.Resources.Panel.SharedResources.ClientCurrencyExchangeRate);

#line default
#line hidden
#nullable disable
            // Opens the client input-group, filled the same way as the provider group.
            WriteLiteral("</label>\r\n                            <div class=\"input-group\">\r\n");
#nullable restore
#line (64, 36) - (69, 36) 5 "null, _ViewImports.cshtml"
 // Same direction split as the provider rate, applied to ClientCurrencyIsBiggerThanLira and
 // ClientCurrencyCode.
 if (_currentUserContext.GetLanguageDirection() == Application.Enums.Panel.LanguageDirection.LTR)
{

#line default
#line hidden
#nullable disable
            // LTR prefix. It shows 'TRY' when the client flag is true, otherwise
            // ClientCurrencyCode.
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\" data-bind=\"text: MainViewModel.e().ClientCurrencyIsBiggerThanLira ?\'TRY\'  :  MainViewModel.e().ClientCurrencyCode\"></span>\r\n");
#nullable restore
#line (66, 37) - (68, 28) 5 "null, _ViewImports.cshtml"
}
else
{

#line default
#line hidden
#nullable disable
            // Non-LTR prefix "1 X =", where X is ClientCurrencyCode when the flag is true and
            // 'TRY' otherwise.
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\">1 <span class=\"margin-left-right-2\" data-bind=\"text: MainViewModel.e().ClientCurrencyIsBiggerThanLira ? MainViewModel.e().ClientCurrencyCode  : \'TRY\' \"></span> = </span>\r\n");
#nullable restore
#line (68, 35) - (70, 36) 5 "null, _ViewImports.cshtml"
}

#line default
#line hidden
#nullable disable
            // Binds priceDetails().ClientCurrencyValue and disables the input when
            // ClientCurrencyCode is 'TRY', following the same rule as the provider rate.
            WriteLiteral("                                <input dir=\"ltr\" class=\"form-control currency\" data-bind=\"value: priceDetails().ClientCurrencyValue, attr: { disabled: MainViewModel.e().ClientCurrencyCode == \'TRY\'}\">\r\n");
#nullable restore
#line (71, 36) - (76, 36) 5 "null, _ViewImports.cshtml"
 // Places the complementary client span after the input.
 if (_currentUserContext.GetLanguageDirection() == Application.Enums.Panel.LanguageDirection.LTR)
{

#line default
#line hidden
#nullable disable
            // LTR suffix that pairs with the plain-code prefix written earlier for the client
            // rate.
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\">1 <span class=\"margin-left-right-2\" data-bind=\"text: MainViewModel.e().ClientCurrencyIsBiggerThanLira ? MainViewModel.e().ClientCurrencyCode  : \'TRY\' \"></span> = </span>\r\n");
#nullable restore
#line (73, 37) - (75, 28) 5 "null, _ViewImports.cshtml"
}
else
{

#line default
#line hidden
#nullable disable
            // Non-LTR suffix. It carries the plain code so the client pair mirrors the LTR layout.
            WriteLiteral("                                    <span class=\"input-group-text\" dir=\"ltr\" data-bind=\"text: MainViewModel.e().ClientCurrencyIsBiggerThanLira ? \'TRY\'  :  MainViewModel.e().ClientCurrencyCode\"></span>\r\n");
#nullable restore
#line (75, 35) - (77, 36) 5 "null, _ViewImports.cshtml"
}

#line default
#line hidden
#nullable disable
            // Knockout foreach repeats the block below once for each entry in
            // priceDetails().FlightGroups. Inside it, bare names such as AdultPersonFare resolve
            // against the current group, and $index() is its zero-based position. The heading's
            // binding is a JavaScript expression built from literal fragments and encoded resource
            // strings.
            WriteLiteral("                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n           \r\n                <div class=\"row\" data-bind=\"foreach: priceDetails().FlightGroups\">\r\n                    <div class=\"col-lg-6\">\r\n                        <h6 class=\"mt-4\" data-bind=\"text: ((MainViewModel.e().TripTypeId == 2) ? \'");
#nullable restore
#line (85, 138) - (85, 185) 5 "null, _ViewImports.cshtml"
// When TripTypeId is 2, every group gets the RoundTrip heading and the outbound/inbound choice is
// skipped.
Write(Application.Resources.Panel.SharedResources.RoundTrip);

#line default
#line hidden
#nullable disable
            // Otherwise the first group (index 0) is labelled outbound.
            WriteLiteral("\' : ($index() == 0 ? \'");
#nullable restore
#line (85, 219) - (85, 270) 5 "null, _ViewImports.cshtml"
// Localized text for the first group's heading.
Write(Application.Resources.Panel.SharedResources.OutboundFlight);

#line default
#line hidden
#nullable disable
            // Every later group (index 1, 2, …) gets the inbound text.
            WriteLiteral("\' : \'");
#nullable restore
#line (85, 275) - (85, 325) 5 "null, _ViewImports.cshtml"
// Localized text for non-first groups.
Write(Application.Resources.Panel.SharedResources.InboundFlight);

#line default
#line hidden
#nullable disable
            // Appends " (…)" to whichever heading was chosen. A one-way second group would read,
            // for example, InboundFlight followed by the per-passenger note in parentheses.
            WriteLiteral("\')) + \' (");
#nullable restore
#line (85, 340) - (85, 403) 5 "null, _ViewImports.cshtml"
// Per-passenger note. It says that the fares in this group's table are per passenger, not totals.
Write(Application.Resources.Panel.SharedResources.AllAmountsArePerPassenger);

#line default
#line hidden
#nullable disable
            // Table header. The first column holds passenger-type names, then count, base fare,
            // tax and ticket fare. The fixed 1000px width can overflow the half-width column it
            // sits in.
            WriteLiteral(")\'\"></h6>\r\n                        <hr />\r\n                        <div class=\"container\">\r\n                            <div class=\"row\">\r\n                                <table class=\"table table-striped\" style=\"margin-left:auto;margin-right:auto;width:1000px;\">\r\n                                    <thead>\r\n                                        <tr>\r\n                                            <th scope=\"col\">#</th>\r\n                                            <th scope=\"col\">");
#nullable restore
#line (93, 61) - (93, 114) 5 "null, _ViewImports.cshtml"
// Header for the read-only passenger-count column.
Write(Application.Resources.Panel.SharedResources.PassengerCount);

#line default
#line hidden
#nullable disable
            // Fare headers are bound as text so the provider currency code can be appended in the
            // browser.
            WriteLiteral("</th>\r\n                                            <th scope=\"col\" data-bind=\"text: \'");
#nullable restore
#line (94, 68) - (94, 111) 5 "null, _ViewImports.cshtml"
// Base-fare header text. It renders as, for example, "BaseFare (USD)".
Write(Application.Resources.Panel.SharedResources.BaseFare);

#line default
#line hidden
#nullable disable
            // Appends the provider code to the base-fare header, then starts the tax header.
            WriteLiteral("\' + \' (\' + MainViewModel.e().ProviderCurrencyCode + \')\'\"></th>\r\n                                            <th scope=\"col\" data-bind=\"text: \'");
#nullable restore
#line (95, 68) - (95, 104) 5 "null, _ViewImports.cshtml"
// Tax header text, also followed by the provider code.
Write(Application.Resources.Panel.SharedResources.Tax);

#line default
#line hidden
#nullable disable
            // Appends the provider code to the tax header, then starts the ticket-fare header.
            WriteLiteral("\' + \' (\' + MainViewModel.e().ProviderCurrencyCode + \')\'\"></th>\r\n                                            <th scope=\"col\" data-bind=\"text: \'");
#nullable restore
#line (96, 68) - (96, 115) 5 "null, _ViewImports.cshtml"
// Ticket-fare header text. These three columns are all in the provider currency, unlike the total
// amount, which is in the client currency.
Write(Application.Resources.Panel.SharedResources.TicketFare);

#line default
#line hidden
#nullable disable
            // Closes the header and opens the adult row. This row has no ko if guard, so it
            // renders for every group whatever the adult count.
            WriteLiteral("\' + \' (\' + MainViewModel.e().ProviderCurrencyCode + \')\'\"></th>\r\n                                        </tr>\r\n                                    </thead>\r\n                                    <tbody>\r\n                                        <tr>\r\n                                            <th scope=\"row\"> ");
#nullable restore
#line (101, 60) - (101, 106) 5 "null, _ViewImports.cshtml"
// Row header text for adults.
Write(Application.Resources.Panel.SharedResources.Adult);

#line default
#line hidden
#nullable disable
            // The count is shown disabled. The three fare inputs two-way bind to AdultPersonFare
            // and carry required plus data-val, so validation that reads those attributes treats
            // them as mandatory.
            WriteLiteral(@"</th>
                                            <td>
                                                <input dir=""ltr"" type=""number"" disabled class=""form-control"" data-bind=""value: AdultPersonFare.PassengerCount"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: AdultPersonFare.BaseFare"" required=""required"" data-val=""true"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: AdultPersonFare.Tax"" required=""required"" data-val=""true"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: AdultPersonFare.TicketFare"" require");
            // Continues the previous literal, which breaks inside the word "required". The two
            // parts join in the output, so both halves must be edited together. The child row then
            // renders only when MainViewModel.e().ChildCount is not 0.
            WriteLiteral(@"d=""required"" data-val=""true"" />
                                            </td>
                                        </tr>

                                        <!-- ko if: MainViewModel.e().ChildCount != 0 -->
                                        <tr>
                                            <th scope=""row""> ");
#nullable restore
#line (118, 60) - (118, 105) 5 "null, _ViewImports.cshtml"
// Row header text for children.
Write(Application.Resources.Panel.SharedResources.Child);

#line default
#line hidden
#nullable disable
            // Same layout as the adult row, bound to ChildPersonFare. Because the row is removed
            // when the count is 0, its required inputs are not present then.
            WriteLiteral(@"</th>
                                            <td>
                                                <input dir=""ltr"" type=""number"" disabled class=""form-control"" data-bind=""value: ChildPersonFare.PassengerCount"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: ChildPersonFare.BaseFare"" required=""required"" data-val=""true"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: ChildPersonFare.Tax"" required=""required"" data-val=""true"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: ChildPersonFare.TicketFare"" require");
            // Closes the child row. The infant row is guarded the same way by InfantCount != 0.
            WriteLiteral(@"d=""required"" data-val=""true"" />
                                            </td>
                                        </tr>
                                        <!-- /ko -->
                                        <!-- ko if: MainViewModel.e().InfantCount != 0 -->
                                        <tr>
                                            <th scope=""row""> ");
#nullable restore
#line (136, 60) - (136, 106) 5 "null, _ViewImports.cshtml"
// Row header text for infants.
Write(Application.Resources.Panel.SharedResources.Infant);

#line default
#line hidden
#nullable disable
            // Infant inputs bind to InfantPersonFare. The count cell here alone has the width-150
            // class.
            WriteLiteral(@"</th>
                                            <td class=""width-150"">
                                                <input dir=""ltr"" type=""number"" disabled class=""form-control"" data-bind=""value: InfantPersonFare.PassengerCount"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: InfantPersonFare.BaseFare"" required=""required"" data-val=""true"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: InfantPersonFare.Tax"" required=""required"" data-val=""true"" />
                                            </td>
                                            <td>
                                                <input dir=""ltr"" class=""form-control currency"" data-bind=""value: InfantPersonFa");
            // Ends the fare table and the foreach template, then starts the total-amount section.
            // That section sits outside the loop, so there is one total for the whole request.
            WriteLiteral(@"re.TicketFare"" required=""required"" data-val=""true"" />
                                            </td>
                                        </tr>
                                        <!-- /ko -->
                                    </tbody>
                                </table>
                            </div>
                        </div>

                    </div>
                </div>
            </div>


            <div class=""border rounded p-3 mt-5"">
                <div class=""row"">
                    <div class=""col-lg-12"">
                        <h6 class=""mt-4"">");
#nullable restore
#line (165, 42) - (165, 93) 5 "null, _ViewImports.cshtml"
// Section heading. The same TotalAmount resource is reused as the field label below.
Write(Application.Resources.Panel.SharedResources.TotalAmount);

#line default
#line hidden
#nullable disable
            // Starts the total-amount field column.
            WriteLiteral("</h6>\r\n                        <hr />\r\n                        <div class=\"row\">\r\n                            <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                                <div class=\"form-group\">\r\n                                    <label class=\"margin-left-right-2\">");
#nullable restore
#line (169, 75) - (169, 131) 5 "null, _ViewImports.cshtml"
// Field label. A separate bound label follows it with the client currency in parentheses.
Write(Application.Resources.Panel.SharedResources.TotalAmount);

#line default
#line hidden
#nullable disable
            // The total is in the client currency and is a required input bound to
            // priceDetails().TotalAmount. The Calculate button is type="button", so clicking it
            // never submits the form. Its id is the hook for behaviour attached from script.
            WriteLiteral("</label><label data-bind=\"text: \'(\' + MainViewModel.e().ClientCurrencyCode + \')\'\"></label>\r\n                                    <input dir=\"ltr\" class=\"form-control currency\" data-bind=\"value: priceDetails().TotalAmount\" required=\"required\" data-val=\"true\">\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n\r\n            <div class=\"row mt-3\">\r\n                <div>\r\n                    <button id=\"calculatePriceDetailBtn\" type=\"button\" class=\"btn btn-primary\">");
#nullable restore
#line (180, 103) - (180, 149) 5 "null, _ViewImports.cshtml"
// Button text for the calculate action.
Write(Application.Resources.Panel.SharedResources.Calculate);

#line default
#line hidden
#nullable disable
            // The summary block, including the only submit button, exists in the DOM only while
            // priceDetails().IsShowSummary is exactly true. Until then the form has no submit
            // control.
            WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n            <!-- ko if: priceDetails().IsShowSummary == true -->\r\n            <div id=\"priceDetailSummarySection\" class=\"border rounded p-3 mt-5\">\r\n                <h6 class=\"mt-4\">");
#nullable restore
#line (184, 35) - (184, 81) 5 "null, _ViewImports.cshtml"
// Summary heading text.
Write(Application.Resources.Panel.SharedResources.Summary);

#line default
#line hidden
#nullable disable
            // Every summary input is disabled, so it displays values and is not edited by the
            // user.
            WriteLiteral("</h6>\r\n                <hr />\r\n                <div class=\"row\">\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label>");
#nullable restore
#line (188, 36) - (188, 89) 5 "null, _ViewImports.cshtml"
// Label for the summed passenger count.
Write(Application.Resources.Panel.SharedResources.PassengerCount);

#line default
#line hidden
#nullable disable
            // Shows Summary.PassengerCount, then starts the total base fare field.
            WriteLiteral(@"</label>
                            <input dir=""ltr"" disabled class=""form-control"" data-bind=""value: priceDetails().Summary.PassengerCount"">
                        </div>
                    </div>
                    <div class=""col-lg-2 col-md-12 mt-3"">
                        <div class=""form-group"">
                            <label class=""margin-left-right-2"">");
#nullable restore
#line (193, 67) - (193, 127) 5 "null, _ViewImports.cshtml"
// Label for the total base fare, shown in the provider currency.
Write(Application.Resources.Panel.SharedResources.TotalBaseFare);

#line default
#line hidden
#nullable disable
            // Provider code suffix and Summary.TotalBaseFare, then the total tax field.
            WriteLiteral("</label><label data-bind=\"text: \'(\' + MainViewModel.e().ProviderCurrencyCode + \')\'\"></label>\r\n                            <input dir=\"ltr\" disabled class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.TotalBaseFare\">\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label class=\"margin-left-right-2\">");
#nullable restore
#line (198, 67) - (198, 120) 5 "null, _ViewImports.cshtml"
// Label for the total tax, in the provider currency.
Write(Application.Resources.Panel.SharedResources.TotalTax);

#line default
#line hidden
#nullable disable
            // Provider code suffix and Summary.TotalTax, then the total ticket fare field.
            WriteLiteral("</label><label data-bind=\"text: \'(\' + MainViewModel.e().ProviderCurrencyCode + \')\'\"></label>\r\n                            <input dir=\"ltr\" disabled class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.TotalTax\">\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label class=\"margin-left-right-2\">");
#nullable restore
#line (203, 67) - (203, 128) 5 "null, _ViewImports.cshtml"
// Label for the total ticket fare, in the provider currency.
Write(Application.Resources.Panel.SharedResources.TotalTicketFare);

#line default
#line hidden
#nullable disable
            // Provider code suffix and Summary.TotalTicketFare. The next two fields state their
            // currency as TRY in fixed text, not through a binding.
            WriteLiteral("</label><label data-bind=\"text: \'(\' + MainViewModel.e().ProviderCurrencyCode + \')\'\"></label>\r\n                            <input dir=\"ltr\" disabled class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.TotalTicketFare\">\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label>");
#nullable restore
#line (208, 36) - (208, 90) 5 "null, _ViewImports.cshtml"
// The concatenation happens on the server before encoding, so the label always ends in " (TRY)"
// whatever the provider or client currency.
Write(Application.Resources.Panel.SharedResources.TotalTicketFare + " (TRY)");

#line default
#line hidden
#nullable disable
            // Binds Summary.TRY_TotalTicketFare, the ticket-fare total labelled in TRY.
            WriteLiteral("</label>\r\n                            <input dir=\"ltr\" disabled class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.TRY_TotalTicketFare\">\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label>");
#nullable restore
#line (213, 36) - (213, 93) 5 "null, _ViewImports.cshtml"
// Fare-rules total, also labelled with a fixed " (TRY)".
Write(Application.Resources.Panel.SharedResources.TotalFareRulesAmount + " (TRY)");

#line default
#line hidden
#nullable disable
            // Binds Summary.TotalFareRulesAmount, then starts the client-currency fields.
            WriteLiteral("</label>\r\n                            <input dir=\"ltr\" disabled class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.TotalFareRulesAmount\">\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label class=\"margin-left-right-2\">");
#nullable restore
#line (218, 67) - (218, 127) 5 "null, _ViewImports.cshtml"
// This label sits above Summary.TotalPrice, not a property named after the label. Keep the pair
// together when renaming either one.
Write(Application.Resources.Panel.SharedResources.TotalUnadjustedAmount);

#line default
#line hidden
#nullable disable
            // Client code suffix and Summary.TotalPrice, then the adjustment field.
            WriteLiteral("</label><label data-bind=\"text: \'(\' + MainViewModel.e().ClientCurrencyCode + \')\'\"></label>\r\n                            <input dir=\"ltr\" disabled class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.TotalPrice\">\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label class=\"margin-left-right-2\">");
#nullable restore
#line (223, 67) - (223, 123) 5 "null, _ViewImports.cshtml"
// Label for the adjustment amount. The resource name's spelling matches the bound
// Summary.AdjustementAmount property.
Write(Application.Resources.Panel.SharedResources.AdjustementAmount);

#line default
#line hidden
#nullable disable
            // Client code suffix and Summary.AdjustementAmount, then the final total field.
            WriteLiteral("</label><label data-bind=\"text: \'(\' + MainViewModel.e().ClientCurrencyCode + \')\'\"></label>\r\n                            <input dir=\"ltr\" disabled class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.AdjustementAmount\">\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"col-lg-2 col-md-12 mt-3\">\r\n                        <div class=\"form-group\">\r\n                            <label class=\"margin-left-right-2\">");
#nullable restore
#line (227, 67) - (227, 118) 5 "null, _ViewImports.cshtml"
// Label for the summary's total amount, in the client currency.
Write(Application.Resources.Panel.SharedResources.TotalAmount);

#line default
#line hidden
#nullable disable
            // Read-only copy of the total from Summary.TotalAmount, separate from the editable
            // priceDetails().TotalAmount above. The submit button that follows posts the form.
            WriteLiteral("</label><label data-bind=\"text: \'(\' + MainViewModel.e().ClientCurrencyCode + \')\'\"></label>\r\n                            <input disabled dir=\"ltr\" class=\"form-control currency\" data-bind=\"value: priceDetails().Summary.TotalAmount\">\r\n                        </div>\r\n                    </div>\r\n\r\n                </div>\r\n                <div class=\"row\">\r\n                    <div>\r\n                        <button type=\"submit\" class=\"btn btn-primary\">");
#nullable restore
#line (234, 73) - (234, 115) 5 "null, _ViewImports.cshtml"
// Submit button text.
Write(Application.Resources.Panel.SharedResources.Submit);

#line default
#line hidden
#nullable disable
            // Closes the summary and its ko if comment, then the modal-body div. The closing brace
            // after this literal ends the using block, which writes the form's closing tag.
            WriteLiteral("</button>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <!-- /ko -->\r\n        </div>\r\n\r\n\r\n\r\n\r\n\r\n    ");
#nullable restore
#line (248, 5) - (248, 6) 5 "null, _ViewImports.cshtml"
}

#line default
#line hidden
#nullable disable
            // Closes the tab-pane wrapper opened at the start, after the form has been closed.
            WriteLiteral("\r\n</div>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject has the framework set these properties when the page is activated, before
        /// ExecuteAsync runs. This one supplies the direction checked at each rate span.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Application.Contracts.Application.Identities.Panel.ICurrentUserContext _currentUserContext { get; private set; }
        /// <summary>
        /// Injected for model expressions. No expression in this view reads it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper. The form's action comes from BeginForm, not from this helper.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected view-component helper. No component is invoked in this view.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper. No JSON is serialized into this view.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// HTML helper that provides BeginForm. It is typed on dynamic because the page declares no
        /// model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
