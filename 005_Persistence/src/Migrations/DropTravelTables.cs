using Microsoft.EntityFrameworkCore.Migrations;

namespace Persistence.Migrations
{
    /// <inheritdoc />
    public partial class DropTravelTables : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key from Users to Clients goes first because Users is dropped after
            // Clients; while the key exists, dropping Clients would fail on the reference from
            // Users.
            migrationBuilder.DropForeignKey(
                name: "FK_Users_Clients_ClientId",
                table: "Users");

            // Tables are dropped children before parents, so each table goes only after every
            // table shown here that references it is gone. Moving a drop above one of its
            // dependents makes the database reject it on the foreign key.
            migrationBuilder.DropTable(
                name: "ClientProviders");

            migrationBuilder.DropTable(
                name: "ClientUserChatDetails");

            migrationBuilder.DropTable(
                name: "ClientUserDisallowPermissions");

            migrationBuilder.DropTable(
                name: "CurrencyChangeHistories");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRuleChangeHistories");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRuleClients");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRuleProviders");

            migrationBuilder.DropTable(
                name: "FlightFareRuleAirlines");

            migrationBuilder.DropTable(
                name: "FlightFareRuleClients");

            migrationBuilder.DropTable(
                name: "FlightFareRuleOriginDestinations");

            migrationBuilder.DropTable(
                name: "FlightFareRuleProviders");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleAirlines");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleClients");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleOriginDestinations");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleProviders");

            migrationBuilder.DropTable(
                name: "FlightSearchRuleClients");

            migrationBuilder.DropTable(
                name: "FlightSearchRuleOriginDestinations");

            migrationBuilder.DropTable(
                name: "FlightSearchRuleProviders");

            migrationBuilder.DropTable(
                name: "NotificationUsers");

            migrationBuilder.DropTable(
                name: "ProviderCredits");

            migrationBuilder.DropTable(
                name: "RequestExtraServices");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalFareRules");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroupDetailBaggages");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroupFareRules");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalPriceChanges");

            migrationBuilder.DropTable(
                name: "RequestPassengerCoupons");

            migrationBuilder.DropTable(
                name: "RequestRefunds");

            migrationBuilder.DropTable(
                name: "SystemUserDisallowPermissions");

            migrationBuilder.DropTable(
                name: "TempRequests");

            // From here on, the parents of the link and history tables above are dropped. These
            // drops are valid only because their dependents are already gone.
            migrationBuilder.DropTable(
                name: "ClientUserChats");

            migrationBuilder.DropTable(
                name: "ClientUserPermissions");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRules");

            migrationBuilder.DropTable(
                name: "FlightFareRules");

            // Airlines and Airports come after the fare and search rule link tables, which
            // reference them through their airline and origin/destination rows.
            migrationBuilder.DropTable(
                name: "Airlines");

            migrationBuilder.DropTable(
                name: "Airports");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRules");

            migrationBuilder.DropTable(
                name: "FlightSearchRules");

            migrationBuilder.DropTable(
                name: "Notifications");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroupDetails");

            migrationBuilder.DropTable(
                name: "AgeTypes");

            migrationBuilder.DropTable(
                name: "RequestCouponStatusTypes");

            migrationBuilder.DropTable(
                name: "RequestPassengers");

            migrationBuilder.DropTable(
                name: "SystemUserPermissions");

            migrationBuilder.DropTable(
                name: "FlightFareRuleCalculationMethodTypes");

            migrationBuilder.DropTable(
                name: "FlightFareRuleCalculationTypes");

            migrationBuilder.DropTable(
                name: "FlightFareRuleTypes");

            // Cities is dropped after Airports and before Countries, keeping the
            // child-before-parent order of the place tables.
            migrationBuilder.DropTable(
                name: "Cities");

            migrationBuilder.DropTable(
                name: "FlightTypes");

            migrationBuilder.DropTable(
                name: "FlightRuleInclusionTypes");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroups");

            migrationBuilder.DropTable(
                name: "RequestPassengerDocumentTypes");

            migrationBuilder.DropTable(
                name: "Countries");

            // RequestFlightProposals follows its groups and group details, and Requests follows
            // the proposals, passengers, refunds and extra services that hang off it.
            migrationBuilder.DropTable(
                name: "RequestFlightProposals");

            migrationBuilder.DropTable(
                name: "Providers");

            migrationBuilder.DropTable(
                name: "Requests");

            migrationBuilder.DropTable(
                name: "ProviderTypes");

            // ClientCredits is dropped before Clients, and Clients only after every client link,
            // rule, chat and permission table is gone.
            migrationBuilder.DropTable(
                name: "ClientCredits");

            migrationBuilder.DropTable(
                name: "RequestCreationMethodTypes");

            migrationBuilder.DropTable(
                name: "RequestStatusTypes");

            migrationBuilder.DropTable(
                name: "RequestTypes");

            migrationBuilder.DropTable(
                name: "TripTypes");

            // Clients must go after the Users foreign key is dropped but before Users, since the
            // rest of Users is dropped later.
            migrationBuilder.DropTable(
                name: "Clients");

            migrationBuilder.DropTable(
                name: "Currencies");

            // Users, Languages and UserGroups come last because other tables reference them, so
            // they can only be dropped once those tables are gone.
            migrationBuilder.DropTable(
                name: "Users");

            migrationBuilder.DropTable(
                name: "Languages");

            migrationBuilder.DropTable(
                name: "UserGroups");
        }
    }
}
