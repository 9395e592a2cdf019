using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    public partial class AddLanguageCultureColumn : Migration
    {
        /// <summary>
        /// Describes the whole model as it stands after this migration runs. EF Core compares the
        /// next model change against this snapshot, so editing it by hand changes what the next
        /// generated migration will contain.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The 128-character identifier limit matches SQL Server's limit for names. EF Core
            // shortens generated index and key names that would be longer.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Identity columns start at 1 and step by 1 for every key below that uses
            // UseIdentityColumn. Key types without it take explicitly supplied ids.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            // Holds at most one extra-services row per flight proposal and at most one per client
            // credit, because both foreign keys have unique indexes below.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientCreditId")
                    .HasColumnType("int");

                // Rates use decimal(38, 20), so 20 of the 38 digits are after the point. A rate of
                // 0.00002345 keeps every digit, and whole-number parts are limited to 18 digits.
                b.Property<decimal>("Client_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Client_CurrencyId")
                    .HasColumnType("int");

                b.Property<string>("Comment")
                    .IsRequired()
                    .HasColumnType("nvarchar(2000)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The CLR type is int? but IsRequired makes the column NOT NULL. A null in memory
                // fails on save, not at compile time.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<decimal>("Provider_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Provider_CurrencyId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("RequestFlightProposalId")
                    .HasColumnType("int");

                b.HasKey("Id");

                // This unique index makes the ClientCredit relationship one-to-one. A second
                // extra-service pointing at the same credit is rejected by the database.
                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                // The unique index limits each flight proposal to a single extra-services row.
                // This matches the WithOne mapping further down.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                // A null schema places the table in the connection's default schema.
                b.ToTable("RequestExtraServices", (string)null);
            });

            // Per-proposal fare rule lines, one per age type and rule type as the application
            // writes them. No unique index enforces that combination.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("AgeTypeId")
                    .HasColumnType("int");

                // decimal(18, 2) stores two fraction digits, so SQL Server rounds a value such as
                // 12.345 to 12.35 on write.
                b.Property<decimal?>("FareRuleAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("FareRuleAmountRef")
                    .HasColumnType("decimal(18, 2)");

                // Nullable here, while the matching column on group fare rules is NOT NULL. Code
                // shared between the two tables has to handle both.
                b.Property<decimal?>("FareRuleRefCurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // The optional currency foreign key, mapped without IsRequired below, so a fare
                // rule can exist with no reference currency.
                b.Property<int?>("FareRuleRefCurrencyId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleTypeId")
                    .HasColumnType("int");

                b.Property<int>("RequestFlightProposalId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("AgeTypeId");

                b.HasIndex("FareRuleRefCurrencyId");

                b.HasIndex("FlightFareRuleTypeId");

                b.HasIndex("RequestFlightProposalId");

                b.ToTable("RequestFlightProposalFareRules", (string)null);
            });

            // Baggage rows belong to one flight segment detail. Deleting the detail is blocked
            // while baggage rows exist, because the delete behaviour is Restrict.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                // Mixed varchar and nvarchar columns in this table. The varchar ones hold
                // non-Unicode text only, so non-Latin characters are not preserved there.
                b.Property<string>("BaggageID")
                    .HasColumnType("varchar(100)");

                // Piece and weight are stored as text up to 10 characters, not as numbers. Sorting
                // or summing them needs a conversion.
                b.Property<string>("BaggagePiece")
                    .IsRequired()
                    .HasColumnType("varchar(10)");

                b.Property<string>("BaggageType")
                    .HasColumnType("varchar(10)");

                b.Property<string>("BaggageWeight")
                    .IsRequired()
                    .HasColumnType("varchar(10)");

                b.Property<string>("BaggageWeightMeasureUnit")
                    .HasColumnType("varchar(50)");

                b.Property<bool?>("IsCalculated")
                    .HasColumnType("bit");

                b.Property<string>("PassengerType")
                    .HasColumnType("varchar(10)");

                b.Property<int>("RequestFlightProposalGroupDetailId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("RequestFlightProposalGroupDetailId");

                b.ToTable("RequestFlightProposalGroupDetailBaggages", (string)null);
            });

            // One row per flight segment inside a proposal group.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("Aircraft")
                    .HasColumnType("nvarchar(50)");

                b.Property<DateTime?>("ArrivalDateTime")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("DepartureDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("DestinationAirportName")
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("DestinationCity")
                    .HasColumnType("nvarchar(50)");

                // Airport and airline codes are nvarchar(5) here, while Airports.Code is char(3).
                // A value copied between them is padded or can exceed the shorter type.
                b.Property<string>("DestinationCode")
                    .HasColumnType("nvarchar(5)");

                b.Property<string>("Duration")
                    .HasColumnType("nvarchar(10)");

                b.Property<string>("FlightClass")
                    .HasColumnType("nvarchar(10)");

                // FlightID can reach 1000 characters and has no index, so lookups by it scan the
                // table.
                b.Property<string>("FlightID")
                    .HasColumnType("nvarchar(1000)");

                b.Property<string>("FlightNumber")
                    .HasColumnType("nvarchar(20)");

                b.Property<string>("MarketingAirline")
                    .HasColumnType("nvarchar(5)");

                b.Property<string>("OperatingAirline")
                    .HasColumnType("nvarchar(5)");

                b.Property<string>("OriginAirportName")
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("OriginCity")
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("OriginCode")
                    .HasColumnType("nvarchar(5)");

                b.Property<int>("RequestFlightProposalGroupId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("RequestFlightProposalGroupId");

                b.ToTable("RequestFlightProposalGroupDetails", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("AgeTypeId")
                    .HasColumnType("int");

                b.Property<decimal?>("FareRuleAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("FareRuleAmountRef")
                    .HasColumnType("decimal(18, 2)");

                // Non-nullable here, while FareRuleRefCurrencyId is optional. A row without a
                // reference currency still needs a rate value, for example zero.
                b.Property<decimal>("FareRuleRefCurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int?>("FareRuleRefCurrencyId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleTypeId")
                    .HasColumnType("int");

                b.Property<int>("RequestFlightProposalGroupId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("AgeTypeId");

                b.HasIndex("FareRuleRefCurrencyId");

                b.HasIndex("FlightFareRuleTypeId");

                b.HasIndex("RequestFlightProposalGroupId");

                b.ToTable("RequestFlightProposalGroupFareRules", (string)null);
            });

            // One group per route of a proposal. RouteNo orders the groups and is what
            // RequestPassengerCoupons.RequestFlightProposalGroupRouteNo refers to by value; no
            // foreign key links them.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<decimal?>("AdultFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultTaxRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<string>("AirlineCode")
                    .HasColumnType("nvarchar(20)");

                b.Property<string>("AirlineName")
                    .HasColumnType("nvarchar(50)");

                b.Property<DateTime?>("ArrivalDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("CabinClass")
                    .HasColumnType("nvarchar(10)");

                b.Property<string>("CabinClassName")
                    .HasColumnType("nvarchar(50)");

                b.Property<decimal?>("ChildFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildTaxRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<DateTime?>("DepartureDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("DestinationAirportName")
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("DestinationCity")
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("DestinationCode")
                    .HasColumnType("nvarchar(5)");

                b.Property<string>("Duration")
                    .HasColumnType("nvarchar(10)");

                // varchar(1000) and varchar(5000) here, but nvarchar(max) on
                // RequestFlightProposals. Copying a long reference down into a group can be
                // truncated or rejected.
                b.Property<string>("FlightProposalReference")
                    .HasColumnType("varchar(1000)");

                b.Property<string>("FlightProposalReferenceEx")
                    .HasColumnType("varchar(5000)");

                // GroupKey is not indexed or unique, so the database does not stop duplicate keys
                // within a proposal.
                b.Property<string>("GroupKey")
                    .HasColumnType("nvarchar(500)");

                b.Property<decimal?>("InfantFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantTaxRef")
                    .HasColumnType("decimal(18, 2)");

                // Required count of stops, while TimeOfStops may be null.
                b.Property<int>("NumberOfStops")
                    .HasColumnType("int");

                b.Property<string>("OriginAirportName")
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("OriginCity")
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("OriginCode")
                    .HasColumnType("nvarchar(5)");

                b.Property<int>("RequestFlightProposalId")
                    .HasColumnType("int");

                b.Property<int>("RouteNo")
                    .HasColumnType("int");

                b.Property<int?>("TimeOfStops")
                    .HasColumnType("int");

                b.Property<decimal?>("TotalFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("TotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("TotalPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("TotalTaxRef")
                    .HasColumnType("decimal(18, 2)");

                b.HasKey("Id");

                b.HasIndex("RequestFlightProposalId");

                b.ToTable("RequestFlightProposalGroups", (string)null);
            });

            // Holds old and new price pairs for a proposal. Each field X has an X_New partner, so
            // a price change is read as X to X_New.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<decimal?>("AdultFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultFareRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultPriceRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultTotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultTotalPrice_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildFareRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildPriceRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildTotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildTotalPrice_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantFareRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPriceRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantTotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantTotalPrice_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("NetTotalFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("NetTotalFareRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("NetTotalPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("NetTotalPriceRef_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("RequestFlightProposalId")
                    .HasColumnType("int");

                // The markup 1 and commission pairs are int columns, so they carry whole numbers
                // only. Markup 2 is decimal(18, 2).
                b.Property<int?>("SumOfMarkup1")
                    .HasColumnType("int");

                b.Property<int?>("SumOfMarkup1_New")
                    .HasColumnType("int");

                b.Property<decimal?>("SumOfMarkup2")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("SumOfMarkup2_New")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int?>("TotalCommissionRef")
                    .HasColumnType("int");

                b.Property<int?>("TotalCommissionRef_New")
                    .HasColumnType("int");

                b.Property<decimal?>("TotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("TotalPrice_New")
                    .HasColumnType("decimal(18, 2)");

                b.HasKey("Id");

                // The unique index allows only one price-change row per proposal. Recording a
                // second change means updating that row, not inserting another.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                b.ToTable("RequestFlightProposalPriceChanges", (string)null);
            });

            // The priced proposal that belongs to a request. The unique RequestId index makes it
            // one-to-one with Requests.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                // Adjustment, extra services, final, refundable and the totals are NOT NULL
                // decimals, so inserts must supply zero when there is no amount.
                b.Property<decimal>("AdjustmentAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("AdultTaxRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("ChildTaxRef")
                    .HasColumnType("decimal(18, 2)");

                // Client and provider currency and rate are nullable here, while extra services
                // and refunds require them. Code that copies a proposal's currency into those rows
                // must handle null.
                b.Property<decimal?>("Client_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int?>("Client_CurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ExtraServicesAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("FinalAmount")
                    .HasColumnType("decimal(18, 2)");

                // nvarchar(max) columns cannot be index keys in SQL Server.
                b.Property<string>("FlightProposalReference")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("FlightProposalReferenceEx")
                    .HasColumnType("nvarchar(max)");

                b.Property<decimal?>("InfantFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantTaxRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<bool?>("IsCharter")
                    .HasColumnType("bit");

                b.Property<string>("MarketingAirline")
                    .HasColumnType("nvarchar(20)");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.Property<decimal?>("Provider_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int?>("Provider_CurrencyId")
                    .HasColumnType("int");

                b.Property<string>("RefundMethod")
                    .HasColumnType("nvarchar(50)");

                b.Property<decimal>("RefundableAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("RequestId")
                    .HasColumnType("int");

                b.Property<string>("Route")
                    .HasColumnType("nvarchar(200)");

                // A column named System. Raw SQL has to quote it as [System] wherever the bare
                // word would clash with T-SQL keywords.
                b.Property<string>("System")
                    .HasColumnType("nvarchar(20)");

                b.Property<decimal>("TotalAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("TotalFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("TotalFareRulesAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("TotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("TotalPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("TotalTaxRef")
                    .HasColumnType("decimal(18, 2)");

                b.HasKey("Id");

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ProviderId");

                b.HasIndex("Provider_CurrencyId");

                // Unique index that enforces one proposal per request.
                b.HasIndex("RequestId")
                    .IsUnique();

                b.ToTable("RequestFlightProposals", (string)null);
            });

            // One coupon per passenger and route. The route is stored as the group's RouteNo
            // value, not as a foreign key, so a renumbered route leaves coupons pointing at the
            // old number.
            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("PNR")
                    .HasColumnType("varchar(30)");

                b.Property<int?>("RequestCouponStatusTypeId")
                    .HasColumnType("int");

                b.Property<int>("RequestFlightProposalGroupRouteNo")
                    .HasColumnType("int");

                b.Property<int>("RequestPassengerId")
                    .HasColumnType("int");

                b.Property<string>("TicketNo")
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("RequestCouponStatusTypeId");

                b.HasIndex("RequestPassengerId");

                b.ToTable("RequestPassengerCoupons", (string)null);
            });

            // Passenger rows of a request. Names are stored only in the English-suffixed columns.
            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("AgeType")
                    .HasColumnType("varchar(10)");

                b.Property<string>("AlternativePNR")
                    .HasColumnType("varchar(30)");

                b.Property<DateTime?>("DateOfBirth")
                    .HasColumnType("datetime");

                b.Property<string>("DocumentNumber")
                    .HasColumnType("varchar(25)");

                b.Property<string>("FirstName_EN")
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("Gender")
                    .HasColumnType("varchar(10)");

                b.Property<string>("LastName_EN")
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("PNR")
                    .HasColumnType("varchar(30)");

                b.Property<DateTime?>("PassportExpiryDate")
                    .HasColumnType("datetime");

                // Place codes are varchar(3), so only three-character codes fit.
                b.Property<string>("PlaceOfBirth")
                    .HasColumnType("varchar(3)");

                b.Property<string>("PlaceOfIssue")
                    .HasColumnType("varchar(3)");

                b.Property<int>("RequestId")
                    .HasColumnType("int");

                b.Property<int?>("RequestPassengerDocumentTypeId")
                    .HasColumnType("int");

                b.Property<string>("TicketNo")
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("RequestId");

                b.HasIndex("RequestPassengerDocumentTypeId");

                b.ToTable("RequestPassengers", (string)null);
            });

            // One refund per proposal and one per client credit, both enforced by unique indexes.
            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientCreditId")
                    .HasColumnType("int");

                b.Property<decimal>("Client_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Client_CurrencyId")
                    .HasColumnType("int");

                b.Property<string>("Comment")
                    .IsRequired()
                    .HasColumnType("nvarchar(2000)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                // Penalty is NOT NULL, so a refund without a penalty stores 0.
                b.Property<decimal>("PenaltyAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("Provider_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Provider_CurrencyId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("RequestFlightProposalId")
                    .HasColumnType("int");

                b.Property<int>("RequestStatusTypeId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                b.HasIndex("RequestStatusTypeId");

                b.ToTable("RequestRefunds", (string)null);
            });

            // The booking request header. Status, type, trip type and creation method are required
            // foreign keys into the lookup tables.
            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("AdultCount")
                    .HasColumnType("int");

                b.Property<string>("AlternativeIssueReference")
                    .HasColumnType("varchar(30)");

                b.Property<int>("ChildCount")
                    .HasColumnType("int");

                b.Property<int?>("ClientCreditId")
                    .HasColumnType("int");

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<string>("Description")
                    .HasColumnType("nvarchar(2000)");

                b.Property<string>("EMail")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                // Written as nvarchar(MAX), and SQL Server treats it the same as lowercase max.
                b.Property<string>("EndUserMessage")
                    .HasColumnType("nvarchar(MAX)");

                b.Property<string>("EndUserMessageCode")
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("ErrorCode")
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("ErrorMessage")
                    .HasColumnType("nvarchar(MAX)");

                b.Property<string>("FinancialDescription")
                    .HasColumnType("nvarchar(2000)");

                b.Property<int>("InfantCount")
                    .HasColumnType("int");

                b.Property<bool?>("IsFinancialCleared")
                    .HasColumnType("bit");

                b.Property<string>("IssueReference")
                    .HasColumnType("varchar(30)");

                b.Property<string>("MobNo")
                    .IsRequired()
                    .HasColumnType("varchar(20)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<string>("Reference")
                    .HasColumnType("varchar(30)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("RegUserId")
                    .HasColumnType("int");

                b.Property<int>("ReqRouteCount")
                    .HasColumnType("int");

                b.Property<int>("RequestCreationMethodTypeId")
                    .HasColumnType("int");

                b.Property<DateTime?>("RequestDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("RequestStatusTypeId")
                    .HasColumnType("int");

                b.Property<int>("RequestTypeId")
                    .HasColumnType("int");

                b.Property<string>("ReservationID")
                    .HasColumnType("varchar(100)");

                b.Property<string>("ReservationIDEx")
                    .HasColumnType("varchar(500)");

                b.Property<string>("ReservationNo")
                    .HasColumnType("varchar(20)");

                b.Property<string>("TelNo")
                    .IsRequired()
                    .HasColumnType("varchar(20)");

                b.Property<DateTime?>("TimeLimit")
                    .HasColumnType("datetime");

                b.Property<int>("TripTypeId")
                    .HasColumnType("int");

                b.HasKey("Id");

                // Filtered to non-null values, so any number of requests may lack a credit while
                // each credit still links to at most one request. Without the filter, SQL Server's
                // unique index would allow only one NULL.
                b.HasIndex("ClientCreditId")
                    .IsUnique()
                    .HasFilter("[ClientCreditId] IS NOT NULL");

                b.HasIndex("ClientId");

                b.HasIndex("ModUserId");

                b.HasIndex("RegUserId");

                b.HasIndex("RequestCreationMethodTypeId");

                b.HasIndex("RequestStatusTypeId");

                b.HasIndex("RequestTypeId");

                // Non-unique on purpose or not, the same ReservationID may appear on several
                // requests.
                b.HasIndex("ReservationID");

                b.HasIndex("TripTypeId");

                b.ToTable("Requests", (string)null);
            });

            // Working copy of a request while it is being edited. Each section is kept as JSON
            // with its own changed flag.
            modelBuilder.Entity("Domain.Models.Bookings.TempRequestsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("AdultCount")
                    .HasColumnType("int");

                b.Property<int>("ChildCount")
                    .HasColumnType("int");

                b.Property<int>("ClientCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal?>("ClientExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                // Each _IsChanged flag pairs with the _JSON column after it. The flag is NOT NULL,
                // so new rows must set false explicitly or rely on the CLR default.
                b.Property<bool>("GeneralInformation_IsChanged")
                    .HasColumnType("bit");

                b.Property<string>("GeneralInformation_JSON")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("InboundStopCount")
                    .HasColumnType("int");

                b.Property<int>("InfantCount")
                    .HasColumnType("int");

                b.Property<bool>("ItineraryInfo_IsChanged")
                    .HasColumnType("bit");

                b.Property<string>("ItineraryInfo_JSON")
                    .HasColumnType("nvarchar(max)");

                // This table uses datetime2 while the rest of the schema uses datetime. Values
                // moved from here into a datetime column lose precision beyond about 3.33 ms and
                // fail before 1753.
                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime2");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<int>("OutboundStopCount")
                    .HasColumnType("int");

                b.Property<bool>("PassengerInfo_IsChanged")
                    .HasColumnType("bit");

                b.Property<string>("PassengerInfo_JSON")
                    .HasColumnType("nvarchar(max)");

                b.Property<bool>("PriceDetails_IsChanged")
                    .HasColumnType("bit");

                b.Property<string>("PriceDetails_JSON")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("ProviderCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal?>("ProviderExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime2");

                // Optional until the temp request is turned into a request. The Cascade rule below
                // deletes temp rows with their request.
                b.Property<int?>("RequestId")
                    .HasColumnType("int");

                b.Property<int>("TripTypeId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ClientCurrencyId");

                b.HasIndex("ClientId");

                b.HasIndex("ModUserId");

                b.HasIndex("ProviderCurrencyId");

                b.HasIndex("ProviderId");

                b.HasIndex("RequestId");

                b.HasIndex("TripTypeId");

                b.ToTable("TempRequests", (string)null);
            });

            // A ledger of client credit movements. Requests, extra services and refunds each point
            // at one movement.
            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<decimal>("Amount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<DateTime>("ChangeDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ClientCreditTypeId")
                    .HasColumnType("int");

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                // The exchange rate in force at the time of the movement, stored with 20 decimal
                // places.
                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<bool>("IsAddedBySystem")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ClientCreditTypeId");

                b.HasIndex("ClientId");

                b.HasIndex("ModUserId");

                b.ToTable("ClientCredits", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientProvidersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<bool>("IsAllowedToReserve")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ModUserId");

                b.HasIndex("ProviderId");

                // The unique index allows each client–provider pair only once. Because ClientId
                // leads, lookups by client use this index, and a separate ProviderId index serves
                // lookups by provider.
                b.HasIndex("ClientId", "ProviderId")
                    .IsUnique();

                b.ToTable("ClientProviders", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                // Only a hash column exists for the API password.
                b.Property<string>("APIPasswordHash")
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("APIUsername")
                    .HasColumnType("varchar(50)");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                b.Property<decimal>("CreditAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("CreditLimit")
                    .HasColumnType("decimal(18, 2)");

                b.Property<DateTime?>("CreditLimitExpirationDate")
                    .HasColumnType("datetime");

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                // float maps to double. Timeout values therefore carry binary floating-point
                // rounding, for example 0.1 is not exact.
                b.Property<double>("Timeout")
                    .HasColumnType("float");

                b.Property<bool>("UseAlternativePNR")
                    .HasColumnType("bit");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                b.ToTable("Clients", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Clients.ProviderCreditsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<decimal>("Amount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<DateTime>("ChangeDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                // An int column, unlike the decimal(38, 20) rates elsewhere.
                b.Property<int>("ExchangeRate")
                    .HasColumnType("int");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ModUserId");

                b.HasIndex("ProviderId");

                b.ToTable("ProviderCredits", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("APIKey")
                    .HasColumnType("nvarchar(2000)");

                b.Property<string>("AgencyCode")
                    .HasColumnType("varchar(50)");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                b.Property<decimal>("CreditAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<bool>("IsAllowedToReserve")
                    .HasColumnType("bit");

                b.Property<bool>("IsMultiCurrency")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.Property<bool?>("Option1")
                    .HasColumnType("bit");

                b.Property<bool?>("Option2")
                    .HasColumnType("bit");

                b.Property<string>("Password")
                    .HasColumnType("nvarchar(100)");

                b.Property<int>("ProviderTypeId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("URL")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Username")
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                // Provider names must be unique across all providers.
                b.HasIndex("Name")
                    .IsUnique();

                b.HasIndex("ProviderTypeId");

                b.ToTable("Providers", (string)null);
            });

            // Lookup tables under ConstDefinitions have no identity. Ids are assigned by whoever
            // inserts the rows, so the same id means the same thing in every database.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                // char(3) pads shorter values with spaces. Comparisons in SQL Server ignore
                // trailing spaces, but values read back into C# may carry them.
                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("char(3)");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("AgeTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.CalendarTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.ToTable("CalendarTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.ClientCreditTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.HasKey("Id");

                b.ToTable("ClientCreditTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleCalculationMethodTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(20)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.ToTable("FlightFareRuleCalculationMethodTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleCalculationTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(20)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(20)");

                b.HasKey("Id");

                b.ToTable("FlightFareRuleCalculationTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(20)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.ToTable("FlightFareRuleTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("FlightRuleInclusionTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("FlightTypes", (string)null);
            });

            // Users reference this table through LanguageId with Restrict, so a language cannot be
            // deleted while any user uses it.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                // Fixed two-character language code.
                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("char(2)");

                // Added by this migration as nullable, so existing language rows get NULL and code
                // reading Culture must handle that until it is filled in.
                b.Property<string>("Culture")
                    .HasColumnType("nvarchar(200)");

                b.Property<string>("Name_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Name_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("Languages", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.ProviderTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<string>("Name_EN")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.Property<string>("Name_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.Property<string>("URL")
                    .HasColumnType("varchar(200)");

                b.HasKey("Id");

                b.ToTable("ProviderTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("RequestCouponStatusTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestCreationMethodTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Name_EN")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.Property<string>("Name_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.ToTable("RequestCreationMethodTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("RequestPassengerDocumentTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestStatusTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("RequestStatusTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("RequestTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.TripTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("TripTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.UserGroupsModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<string>("Name_EN")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.Property<string>("Name_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.ToTable("UserGroups", (string)null);
            });

            // Messages of a chat. Deleting a chat cascades to its messages.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientUserChatId")
                    .HasColumnType("int");

                b.Property<string>("FileMessagePath")
                    .HasColumnType("nvarchar(300)");

                b.Property<bool>("IsFileMessage")
                    .HasColumnType("bit");

                b.Property<int>("MessageOwnerUserId")
                    .HasColumnType("int");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("Text")
                    .HasColumnType("nvarchar(4000)");

                b.HasKey("Id");

                b.HasIndex("ClientUserChatId");

                b.HasIndex("MessageOwnerUserId");

                b.HasIndex("ModUserId");

                // Index on RegDateTime for time-ordered message lists.
                b.HasIndex("RegDateTime");

                b.ToTable("ClientUserChatDetails", (string)null);
            });

            // One chat thread per client user. ClientUserId is indexed but not unique, so several
            // threads per user are possible.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<bool>("AdminHasUnanwerdChat")
                    .HasColumnType("bit");

                b.Property<bool>("ClientUserHasUnanwerdChat")
                    .HasColumnType("bit");

                b.Property<int>("ClientUserId")
                    .HasColumnType("int");

                b.Property<DateTime>("LastChatRegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("LastMessageText")
                    .IsRequired()
                    .HasColumnType("nvarchar(4000)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ClientUserId");

                b.HasIndex("LastChatRegDateTime");

                // Composite indexes put the flag first, which suits queries that filter on the
                // flag and sort by last chat time. A query that sorts only by time uses the
                // single-column index above.
                b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                b.HasIndex("ClientUserHasUnanwerdChat", "LastChatRegDateTime");

                b.ToTable("ClientUserChats", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientUserId")
                    .HasColumnType("int");

                b.Property<int>("ClientUserPermissionId")
                    .HasColumnType("int");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ClientUserPermissionId");

                b.HasIndex("ModUserId");

                // The unique pair stops the same permission being disallowed twice for one user.
                // The permission id alone has its own index for the cascade path.
                b.HasIndex("ClientUserId", "ClientUserPermissionId")
                    .IsUnique();

                b.ToTable("ClientUserDisallowPermissions", (string)null);
            });

            // Permission definitions have no identity. Ids are fixed values shared with code that
            // checks them.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserPermissionsModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("SystemTitle")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("TitleEN")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                b.Property<string>("TitleFA")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)");

                b.HasKey("Id");

                b.ToTable("ClientUserPermissions", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationUsersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("NotificationId")
                    .HasColumnType("int");

                b.Property<DateTime>("ReceivedDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("ReceiverUserId")
                    .HasColumnType("int");

                b.Property<DateTime?>("SeenDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("SenderUserId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("NotificationId");

                b.HasIndex("SenderUserId");

                // A notification reaches each receiver once. ReceiverUserId leads the index, so
                // receiver-only lookups use it.
                b.HasIndex("ReceiverUserId", "NotificationId")
                    .IsUnique();

                b.ToTable("NotificationUsers", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("RegUserId")
                    .HasColumnType("int");

                b.Property<string>("Text")
                    .IsRequired()
                    .HasColumnType("nvarchar(4000)");

                b.Property<string>("Title")
                    .IsRequired()
                    .HasColumnType("nvarchar(1000)");

                b.HasKey("Id");

                b.HasIndex("RegUserId");

                b.ToTable("Notifications", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserDisallowPermissionsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("SystemUserId")
                    .HasColumnType("int");

                b.Property<int>("SystemUserPermissionId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ModUserId");

                b.HasIndex("SystemUserPermissionId");

                b.HasIndex("SystemUserId", "SystemUserPermissionId")
                    .IsUnique();

                b.ToTable("SystemUserDisallowPermissions", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserPermissionsModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("SystemTitle")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("TitleEN")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                b.Property<string>("TitleFA")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)");

                b.HasKey("Id");

                b.ToTable("SystemUserPermissions", (string)null);
            });

            // Users reference themselves through ModUserId, which is NOT NULL. The first user row
            // must point at its own id or at an id inserted in the same batch.
            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("Address")
                    .HasColumnType("nvarchar(500)");

                b.Property<int>("CalendarTypeId")
                    .HasColumnType("int");

                b.Property<int?>("ClientId")
                    .HasColumnType("int");

                b.Property<string>("EMail")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<int>("LanguageId")
                    .HasColumnType("int");

                b.Property<DateTime?>("LastLoginDateTime")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("LastPasswordChangeDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("MobNo")
                    .HasColumnType("varchar(15)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("PasswordHash")
                    .IsRequired()
                    .HasColumnType("nvarchar(500)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("TelNo")
                    .HasColumnType("varchar(15)");

                b.Property<string>("TimeZone")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.Property<int>("UserGroupId")
                    .HasColumnType("int");

                b.Property<string>("Username")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.Property<string>("Website")
                    .HasColumnType("varchar(100)");

                b.HasKey("Id");

                b.HasIndex("CalendarTypeId");

                b.HasIndex("ClientId");

                b.HasIndex("LanguageId");

                b.HasIndex("ModUserId");

                b.HasIndex("UserGroupId");

                // Usernames must be unique.
                b.HasIndex("Username")
                    .IsUnique();

                b.ToTable("Users", (string)null);
            });

            // Airline codes are indexed but not unique, so two airlines may share an IATA, ICAO or
            // Code value.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("Callsign")
                    .HasColumnType("varchar(50)");

                b.Property<string>("Code")
                    .HasColumnType("varchar(3)");

                b.Property<int?>("CountryId")
                    .HasColumnType("int");

                b.Property<string>("CountryName")
                    .HasColumnType("varchar(50)");

                b.Property<string>("IATA")
                    .HasColumnType("varchar(2)");

                b.Property<string>("ICAO")
                    .HasColumnType("varchar(3)");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<string>("LogoFilePath")
                    .HasColumnType("nvarchar(300)");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                b.HasKey("Id");

                b.HasIndex("Code");

                b.HasIndex("CountryId");

                b.HasIndex("IATA");

                b.HasIndex("ICAO");

                b.ToTable("Airlines", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("CityId")
                    .HasColumnType("int");

                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("char(3)");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("CityId");

                // Airport, city and country codes are each unique within their table.
                b.HasIndex("Code")
                    .IsUnique();

                b.ToTable("Airports", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("char(3)");

                b.Property<int>("CountryId")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("Code")
                    .IsUnique();

                b.HasIndex("CountryId");

                b.ToTable("Cities", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CountriesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("char(2)");

                b.Property<string>("Code3")
                    .IsRequired()
                    .HasColumnType("char(3)");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("Code")
                    .IsUnique();

                b.HasIndex("Code3")
                    .IsUnique();

                b.ToTable("Countries", (string)null);
            });

            // No identity on currencies. Ids are fixed, like the lookup tables, and are referenced
            // from many booking tables with Restrict.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("nvarchar(3)");

                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // Required flag; the name is used as it stands.
                b.Property<bool>("IsBiggerThanLira")
                    .HasColumnType("bit");

                // Nullable in C# but NOT NULL in the database, so every currency row needs a
                // modification time, including a new one.
                b.Property<DateTime?>("ModDateTime")
                    .IsRequired()
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("Symbol")
                    .IsRequired()
                    .HasColumnType("nvarchar(5)");

                b.HasKey("Id");

                b.HasIndex("ModUserId");

                b.ToTable("Currencies", (string)null);
            });

            // Keeps each change of a currency rate as an old and new pair. The rows are deleted
            // with their currency by Cascade.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                b.Property<DateTime>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("ModUserId")
                    .HasColumnType("int");

                b.Property<decimal>("NewExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<decimal>("OldExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                b.ToTable("CurrencyChangeHistories", (string)null);
            });

            // Keeps old and new pairs for both the client and the provider rate of a rule.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleChangeHistoriesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("CurrencyExchangeRateRuleId")
                    .HasColumnType("int");

                b.Property<DateTime>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("ModUserId")
                    .HasColumnType("int");

                b.Property<decimal>("NewClientExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<decimal>("NewProviderExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<decimal>("OldClientExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<decimal>("OldProviderExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.HasKey("Id");

                b.HasIndex("CurrencyExchangeRateRuleId");

                b.HasIndex("ModUserId");

                b.ToTable("CurrencyExchangeRateRuleChangeHistories", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleClientsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<int>("CurrencyExchangeRateRuleId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ClientId");

                // Unique pair of rule and client. Because the rule id leads, lookups by rule use
                // this index and ClientId has its own index.
                b.HasIndex("CurrencyExchangeRateRuleId", "ClientId")
                    .IsUnique();

                b.ToTable("CurrencyExchangeRateRuleClients", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleProvidersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("CurrencyExchangeRateRuleId")
                    .HasColumnType("int");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ProviderId");

                // Same pattern as the client link: one row per rule and provider.
                b.HasIndex("CurrencyExchangeRateRuleId", "ProviderId")
                    .IsUnique();

                b.ToTable("CurrencyExchangeRateRuleProviders", (string)null);
            });

            // Client and provider currencies are optional, while both rates are required. A rule
            // without a currency still stores rate values.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int?>("ClientCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ClientExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                // The IsApplyClients and IsApplyProviders flags select which link tables apply.
                // Nothing in the schema ties a flag to the presence of link rows.
                b.Property<bool>("IsApplyClients")
                    .HasColumnType("bit");

                b.Property<bool>("IsApplyProviders")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<int?>("ProviderCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ProviderExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("Title")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.HasIndex("ClientCurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("ProviderCurrencyId");

                b.ToTable("CurrencyExchangeRateRules", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleAirlinesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("AirlineId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("AirlineId");

                // No unique index on rule and airline, so the same airline can be linked to one
                // fare rule twice.
                b.HasIndex("FlightFareRuleId");

                b.ToTable("FlightFareRuleAirlines", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleClientsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ClientId");

                b.HasIndex("FlightFareRuleId");

                b.ToTable("FlightFareRuleClients", (string)null);
            });

            // Each row can name an airport, a city or a country on either side, all optional. Inx
            // orders the rows inside a rule. No constraint forces at least one side to be set.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int?>("DestinationAirportId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCityId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCountryId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleId")
                    .HasColumnType("int");

                b.Property<int>("Inx")
                    .HasColumnType("int");

                b.Property<int?>("OriginAirportId")
                    .HasColumnType("int");

                b.Property<int?>("OriginCityId")
                    .HasColumnType("int");

                b.Property<int?>("OriginCountryId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("DestinationAirportId");

                b.HasIndex("DestinationCityId");

                b.HasIndex("DestinationCountryId");

                b.HasIndex("FlightFareRuleId");

                b.HasIndex("OriginAirportId");

                b.HasIndex("OriginCityId");

                b.HasIndex("OriginCountryId");

                b.ToTable("FlightFareRuleOriginDestinations", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleProvidersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("FlightFareRuleId")
                    .HasColumnType("int");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("FlightFareRuleId");

                b.HasIndex("ProviderId");

                b.ToTable("FlightFareRuleProviders", (string)null);
            });

            // Per-age values with one currency. The calculation type and method pick how
            // AdultValue, ChildValue and InfantValue are applied.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<decimal>("AdultValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("ChildValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                // The flight and request date ranges are optional on both ends. A null bound
                // leaves that side open.
                b.Property<DateTime?>("FlightDateFrom")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("FlightDateTo")
                    .HasColumnType("datetime");

                b.Property<int>("FlightFareRuleCalculationMethodTypeId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleCalculationTypeId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleTypeId")
                    .HasColumnType("int");

                b.Property<decimal>("InfantValue")
                    .HasColumnType("decimal(18, 2)");

                // Inx orders rules. It is not unique, so ties are possible.
                b.Property<int>("Inx")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("RequestDateFrom")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("RequestDateTo")
                    .HasColumnType("datetime");

                b.Property<string>("Title")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("FlightFareRuleCalculationMethodTypeId");

                b.HasIndex("FlightFareRuleCalculationTypeId");

                b.HasIndex("FlightFareRuleTypeId");

                b.HasIndex("ModUserId");

                b.ToTable("FlightFareRules", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleAirlinesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("AirlineId")
                    .HasColumnType("int");

                b.Property<int>("FlightSearchOutputRuleId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("AirlineId");

                b.HasIndex("FlightSearchOutputRuleId");

                b.ToTable("FlightSearchOutputRuleAirlines", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleClientsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<int>("FlightSearchOutputRuleId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ClientId");

                b.HasIndex("FlightSearchOutputRuleId");

                b.ToTable("FlightSearchOutputRuleClients", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleOriginDestinationsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int?>("DestinationAirportId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCityId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCountryId")
                    .HasColumnType("int");

                b.Property<int>("FlightSearchOutputRuleId")
                    .HasColumnType("int");

                b.Property<int>("Inx")
                    .HasColumnType("int");

                b.Property<int?>("OriginAirportId")
                    .HasColumnType("int");

                b.Property<int?>("OriginCityId")
                    .HasColumnType("int");

                b.Property<int?>("OriginCountryId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("DestinationAirportId");

                b.HasIndex("DestinationCityId");

                b.HasIndex("DestinationCountryId");

                b.HasIndex("FlightSearchOutputRuleId");

                b.HasIndex("OriginAirportId");

                b.HasIndex("OriginCityId");

                b.HasIndex("OriginCountryId");

                b.ToTable("FlightSearchOutputRuleOriginDestinations", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleProvidersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("FlightSearchOutputRuleId")
                    .HasColumnType("int");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("FlightSearchOutputRuleId");

                b.HasIndex("ProviderId");

                b.ToTable("FlightSearchOutputRuleProviders", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("FlightRuleInclusionTypeId")
                    .HasColumnType("int");

                b.Property<int>("FlightTypeId")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<bool>("IsReverseRouteIncluded")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("Title")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.HasIndex("FlightRuleInclusionTypeId");

                b.HasIndex("FlightTypeId");

                b.HasIndex("ModUserId");

                b.ToTable("FlightSearchOutputRules", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleClientsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<int>("FlightSearchRuleId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("ClientId");

                b.HasIndex("FlightSearchRuleId");

                b.ToTable("FlightSearchRuleClients", (string)null);
            });

            // Search rules match on city or country only. Unlike the fare and output rules, there
            // is no airport column. PriorityLevel orders matches.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int?>("DestinationCityId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCountryId")
                    .HasColumnType("int");

                b.Property<int>("FlightSearchRuleId")
                    .HasColumnType("int");

                b.Property<int>("Inx")
                    .HasColumnType("int");

                b.Property<int?>("OriginCityId")
                    .HasColumnType("int");

                b.Property<int?>("OriginCountryId")
                    .HasColumnType("int");

                b.Property<int>("PriorityLevel")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("DestinationCityId");

                b.HasIndex("DestinationCountryId");

                b.HasIndex("FlightSearchRuleId");

                b.HasIndex("OriginCityId");

                b.HasIndex("OriginCountryId");

                b.ToTable("FlightSearchRuleOriginDestinations", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleProvidersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("FlightSearchRuleId")
                    .HasColumnType("int");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("FlightSearchRuleId");

                b.HasIndex("ProviderId");

                b.ToTable("FlightSearchRuleProviders", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                b.Property<int>("FlightRuleInclusionTypeId")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("Title")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.HasIndex("FlightRuleInclusionTypeId");

                b.HasIndex("ModUserId");

                b.ToTable("FlightSearchRules", (string)null);
            });

            // Relationship section. The entity blocks above define the columns, and these define
            // foreign keys and delete behaviour.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                // A one-to-one link to the client credit. Restrict means the credit cannot be
                // deleted while this row exists.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("RequestExtraService")
                    .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("Client_RequestExtraServices")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                    .WithMany("Provider_RequestExtraServices")
                    .HasForeignKey("Provider_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Cascade means deleting a proposal deletes its extra-services row with it.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestExtraService")
                    .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("ClientCredit");

                b.Navigation("Client_Currency");

                b.Navigation("ModUser");

                b.Navigation("Provider_Currency");

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.AgeTypesModel", "AgeType")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("AgeTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // There is no IsRequired, so the foreign key is optional and matches the nullable
                // FareRuleRefCurrencyId.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FareRuleRefCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Restrict means a proposal with fare rule rows cannot be deleted until they are
                // removed, even though extra services and refunds cascade.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("AgeType");

                b.Navigation("FareRuleRefCurrency");

                b.Navigation("FlightFareRuleType");

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                // Restrict throughout the detail chain means deletes must go bottom-up: baggages,
                // then details, then groups, then the proposal.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", "RequestFlightProposalGroupDetail")
                    .WithMany("RequestFlightProposalGroupDetailBaggages")
                    .HasForeignKey("RequestFlightProposalGroupDetailId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestFlightProposalGroupDetail");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupsModel", "RequestFlightProposalGroup")
                    .WithMany("RequestFlightProposalGroupDetails")
                    .HasForeignKey("RequestFlightProposalGroupId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestFlightProposalGroup");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.AgeTypesModel", "AgeType")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("AgeTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("FareRuleRefCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupsModel", "RequestFlightProposalGroup")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("RequestFlightProposalGroupId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("AgeType");

                b.Navigation("FareRuleRefCurrency");

                b.Navigation("FlightFareRuleType");

                b.Navigation("RequestFlightProposalGroup");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithMany("RequestFlightProposalGroups")
                    .HasForeignKey("RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                // One-to-one. The unique index on RequestFlightProposalId backs it.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestFlightProposalPriceChanges")
                    .HasForeignKey("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("RequestFlightProposals_Client")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("RequestFlightProposals")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                    .WithMany("RequestFlightProposals_Provider")
                    .HasForeignKey("Provider_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                // One-to-one with the request, with Restrict. Deleting a request requires removing
                // its proposal first.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                    .WithOne("RequestFlightProposal")
                    .HasForeignKey("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Client_Currency");

                b.Navigation("Provider");

                b.Navigation("Provider_Currency");

                b.Navigation("Request");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", "RequestCouponStatusType")
                    .WithMany("RequestPassengerCoupons")
                    .HasForeignKey("RequestCouponStatusTypeId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Bookings.RequestPassengersModel", "RequestPassenger")
                    .WithMany("RequestPassengerCoupons")
                    .HasForeignKey("RequestPassengerId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestCouponStatusType");

                b.Navigation("RequestPassenger");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
            {
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                    .WithMany("RequestPassengers")
                    .HasForeignKey("RequestId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", "RequestPassengerDocumentType")
                    .WithMany("RequestPassengers")
                    .HasForeignKey("RequestPassengerDocumentTypeId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("Request");

                b.Navigation("RequestPassengerDocumentType");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("RequestRefund")
                    .HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("Client_RequestRefunds")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                    .WithMany("Provider_RequestRefunds")
                    .HasForeignKey("Provider_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Cascade means a refund is deleted with its proposal.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestRefund")
                    .HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.RequestStatusTypesModel", "RequestStatusType")
                    .WithMany("RequestRefunds")
                    .HasForeignKey("RequestStatusTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("ClientCredit");

                b.Navigation("Client_Currency");

                b.Navigation("ModUser");

                b.Navigation("Provider_Currency");

                b.Navigation("RequestFlightProposal");

                b.Navigation("RequestStatusType");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
            {
                // The optional one-to-one credit link, backed by the filtered unique index on
                // Requests.ClientCreditId.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("Request")
                    .HasForeignKey("Domain.Models.Bookings.RequestsModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("Requests")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Identities.UsersModel", "RegUser")
                    .WithMany()
                    .HasForeignKey("RegUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.ConstDefinitions.RequestCreationMethodTypesModel", "RequestCreationMethodType")
                    .WithMany("Requests")
                    .HasForeignKey("RequestCreationMethodTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.RequestStatusTypesModel", "RequestStatusType")
                    .WithMany("Requests")
                    .HasForeignKey("RequestStatusTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.RequestTypesModel", "RequestType")
                    .WithMany("Requests")
                    .HasForeignKey("RequestTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.TripTypesModel", "TripType")
                    .WithMany("Requests")
                    .HasForeignKey("TripTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("ClientCredit");

                b.Navigation("ModUser");

                b.Navigation("RegUser");

                b.Navigation("RequestCreationMethodType");

                b.Navigation("RequestStatusType");

                b.Navigation("RequestType");

                b.Navigation("TripType");
            });

            modelBuilder.Entity("Domain.Models.Bookings.TempRequestsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency")
                    .WithMany()
                    .HasForeignKey("ClientCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("TempRequests")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // No OnDelete is set here, so EF Core's default for an optional relationship
                // applies. This is the only ModUser link in the model without an explicit
                // Restrict.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId");

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency")
                    .WithMany()
                    .HasForeignKey("ProviderCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("TempRequests")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Cascade on an optional key means deleting a request deletes its temp requests
                // instead of clearing RequestId.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                    .WithMany("TempRequests")
                    .HasForeignKey("RequestId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("Domain.Models.ConstDefinitions.TripTypesModel", "TripType")
                    .WithMany("TempRequests")
                    .HasForeignKey("TripTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("ClientCurrency");

                b.Navigation("ModUser");

                b.Navigation("Provider");

                b.Navigation("ProviderCurrency");

                b.Navigation("Request");

                b.Navigation("TripType");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.ClientCreditTypesModel", "ClientCreditType")
                    .WithMany("ClientCredits")
                    .HasForeignKey("ClientCreditTypeId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("ClientCredits")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("Client");

                b.Navigation("ClientCreditType");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientProvidersModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("ClientProviders")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("ClientProviders")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("ModUser");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("Clients")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Currency");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Clients.ProviderCreditsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("ProviderCredits")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("ModUser");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("Providers")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.ProviderTypesModel", "ProviderType")
                    .WithMany("Providers")
                    .HasForeignKey("ProviderTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Currency");

                b.Navigation("ModUser");

                b.Navigation("ProviderType");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
            {
                // Cascade means deleting a chat deletes its messages.
                b.HasOne("Domain.Models.Identities.ClientUserChatsModel", "ClientUserChat")
                    .WithMany("ClientUserChatDetails")
                    .HasForeignKey("ClientUserChatId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "MessageOwnerUser")
                    .WithMany()
                    .HasForeignKey("MessageOwnerUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("ClientUserChat");

                b.Navigation("MessageOwnerUser");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                    .WithMany()
                    .HasForeignKey("ClientUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("ClientUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                    .WithMany()
                    .HasForeignKey("ClientUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Cascade means deleting a permission definition removes every disallow row that
                // uses it.
                b.HasOne("Domain.Models.Identities.ClientUserPermissionsModel", "ClientUserPermission")
                    .WithMany("ClientUserDisallowPermissions")
                    .HasForeignKey("ClientUserPermissionId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("ClientUser");

                b.Navigation("ClientUserPermission");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationUsersModel", b =>
            {
                // Cascade means deleting a notification removes its per-user delivery rows.
                b.HasOne("Domain.Models.Identities.NotificationsModel", "Notification")
                    .WithMany("NotificationUsers")
                    .HasForeignKey("NotificationId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ReceiverUser")
                    .WithMany()
                    .HasForeignKey("ReceiverUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "SenderUser")
                    .WithMany()
                    .HasForeignKey("SenderUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Notification");

                b.Navigation("ReceiverUser");

                b.Navigation("SenderUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "RegUser")
                    .WithMany()
                    .HasForeignKey("RegUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RegUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserDisallowPermissionsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Identities.UsersModel", "SystemUser")
                    .WithMany()
                    .HasForeignKey("SystemUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.SystemUserPermissionsModel", "SystemUserPermission")
                    .WithMany("SystemUserDisallowPermissions")
                    .HasForeignKey("SystemUserPermissionId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("ModUser");

                b.Navigation("SystemUser");

                b.Navigation("SystemUserPermission");
            });

            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.CalendarTypesModel", "CalendarType")
                    .WithMany("Users")
                    .HasForeignKey("CalendarTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("Users")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict);

                // Restrict blocks deleting a language while users still reference it.
                b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                    .WithMany("Users")
                    .HasForeignKey("LanguageId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // A required self-reference with Restrict. A user that modified others cannot be
                // deleted while those rows point at it.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.UserGroupsModel", "UserGroup")
                    .WithMany("Users")
                    .HasForeignKey("UserGroupId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("CalendarType");

                b.Navigation("Client");

                b.Navigation("Language");

                b.Navigation("ModUser");

                b.Navigation("UserGroup");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country")
                    .WithMany("Airlines")
                    .HasForeignKey("CountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "City")
                    .WithMany("Airports")
                    .HasForeignKey("CityId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("City");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country")
                    .WithMany("Cities")
                    .HasForeignKey("CountryId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
            {
                // Cascade means history rows go with the currency. The many Restrict links from
                // booking tables usually block that delete first.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("CurrencyChangeHistories")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Currency");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleChangeHistoriesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule")
                    .WithMany("CurrencyExchangeRateRuleChangeHistories")
                    .HasForeignKey("CurrencyExchangeRateRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("CurrencyExchangeRateRule");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("CurrencyExchangeRateRuleClients")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule")
                    .WithMany("CurrencyExchangeRateRuleClients")
                    .HasForeignKey("CurrencyExchangeRateRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("CurrencyExchangeRateRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleProvidersModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule")
                    .WithMany("CurrencyExchangeRateRuleProviders")
                    .HasForeignKey("CurrencyExchangeRateRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("CurrencyExchangeRateRuleProviders")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("CurrencyExchangeRateRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency")
                    .WithMany()
                    .HasForeignKey("ClientCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency")
                    .WithMany()
                    .HasForeignKey("ProviderCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("ClientCurrency");

                b.Navigation("ModUser");

                b.Navigation("ProviderCurrency");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleAirlinesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirlinesModel", "Airline")
                    .WithMany("FlightFareRuleAirlines")
                    .HasForeignKey("AirlineId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule")
                    .WithMany("FlightFareRuleAirlines")
                    .HasForeignKey("FlightFareRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Airline");

                b.Navigation("FlightFareRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany()
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule")
                    .WithMany("FlightFareRuleClients")
                    .HasForeignKey("FlightFareRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("FlightFareRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "DestinationAirport")
                    .WithMany("ToFlightFareRuleOriginDestinations")
                    .HasForeignKey("DestinationAirportId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                    .WithMany("ToFlightFareRuleOriginDestinations")
                    .HasForeignKey("DestinationCityId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                    .WithMany("ToFlightFareRuleOriginDestinations")
                    .HasForeignKey("DestinationCountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule")
                    .WithMany("FlightFareRuleOriginDestinations")
                    .HasForeignKey("FlightFareRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "OriginAirport")
                    .WithMany("FromFlightFareRuleOriginDestinations")
                    .HasForeignKey("OriginAirportId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity")
                    .WithMany("FromFlightFareRuleOriginDestinations")
                    .HasForeignKey("OriginCityId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry")
                    .WithMany("FromFlightFareRuleOriginDestinations")
                    .HasForeignKey("OriginCountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("DestinationAirport");

                b.Navigation("DestinationCity");

                b.Navigation("DestinationCountry");

                b.Navigation("FlightFareRule");

                b.Navigation("OriginAirport");

                b.Navigation("OriginCity");

                b.Navigation("OriginCountry");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleProvidersModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule")
                    .WithMany("FlightFareRuleProviders")
                    .HasForeignKey("FlightFareRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("FlightFareRuleProviders")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("FlightFareRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleCalculationMethodTypesModel", "FlightFareRuleCalculationMethodType")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("FlightFareRuleCalculationMethodTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleCalculationTypesModel", "FlightFareRuleCalculationType")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("FlightFareRuleCalculationTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Currency");

                b.Navigation("FlightFareRuleCalculationMethodType");

                b.Navigation("FlightFareRuleCalculationType");

                b.Navigation("FlightFareRuleType");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleAirlinesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirlinesModel", "Airline")
                    .WithMany("FlightSearchOutputRuleAirlines")
                    .HasForeignKey("AirlineId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleAirlines")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Airline");

                b.Navigation("FlightSearchOutputRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany()
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Restrict here, while the airline and origin-destination links of the same rule
                // cascade. Client and provider links must be removed before the rule is deleted.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleClients")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("FlightSearchOutputRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleOriginDestinationsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "DestinationAirport")
                    .WithMany("ToFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("DestinationAirportId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                    .WithMany("ToFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("DestinationCityId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                    .WithMany("ToFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("DestinationCountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "OriginAirport")
                    .WithMany("FromFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("OriginAirportId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity")
                    .WithMany("FromFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("OriginCityId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry")
                    .WithMany("FromFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("OriginCountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("DestinationAirport");

                b.Navigation("DestinationCity");

                b.Navigation("DestinationCountry");

                b.Navigation("FlightSearchOutputRule");

                b.Navigation("OriginAirport");

                b.Navigation("OriginCity");

                b.Navigation("OriginCountry");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleProvidersModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleProviders")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany()
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("FlightSearchOutputRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", "FlightRuleInclusionType")
                    .WithMany("FlightSearchOutputRules")
                    .HasForeignKey("FlightRuleInclusionTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightTypesModel", "FlightType")
                    .WithMany("FlightSearchOutputRules")
                    .HasForeignKey("FlightTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("FlightRuleInclusionType");

                b.Navigation("FlightType");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany()
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Same mixed behaviour on search rules: clients and providers Restrict,
                // origin-destinations Cascade.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule")
                    .WithMany("FlightSearchRuleClients")
                    .HasForeignKey("FlightSearchRuleId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("FlightSearchRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                    .WithMany("ToFlightSearchRuleOriginDestinations")
                    .HasForeignKey("DestinationCityId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                    .WithMany("ToFlightSearchRuleOriginDestinations")
                    .HasForeignKey("DestinationCountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule")
                    .WithMany("FlightSearchRuleOriginDestinations")
                    .HasForeignKey("FlightSearchRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity")
                    .WithMany("FromFlightSearchRuleOriginDestinations")
                    .HasForeignKey("OriginCityId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry")
                    .WithMany("FromFlightSearchRuleOriginDestinations")
                    .HasForeignKey("OriginCountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("DestinationCity");

                b.Navigation("DestinationCountry");

                b.Navigation("FlightSearchRule");

                b.Navigation("OriginCity");

                b.Navigation("OriginCountry");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleProvidersModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule")
                    .WithMany("FlightSearchRuleProviders")
                    .HasForeignKey("FlightSearchRuleId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany()
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("FlightSearchRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", "FlightRuleInclusionType")
                    .WithMany("FlightSearchRules")
                    .HasForeignKey("FlightRuleInclusionTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("FlightRuleInclusionType");

                b.Navigation("ModUser");
            });

            // Inverse navigations: the collection or reference side of relationships defined
            // above. They declare no columns.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                b.Navigation("RequestFlightProposalGroupDetailBaggages");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                b.Navigation("RequestFlightProposalGroupDetails");

                b.Navigation("RequestFlightProposalGroupFareRules");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                b.Navigation("RequestExtraService");

                b.Navigation("RequestFlightProposalFareRules");

                b.Navigation("RequestFlightProposalGroups");

                b.Navigation("RequestFlightProposalPriceChanges");

                b.Navigation("RequestRefund");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
            {
                b.Navigation("RequestPassengerCoupons");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
            {
                b.Navigation("RequestFlightProposal");

                b.Navigation("RequestPassengers");

                b.Navigation("TempRequests");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
            {
                b.Navigation("Request");

                b.Navigation("RequestExtraService");

                b.Navigation("RequestRefund");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
            {
                b.Navigation("ClientCredits");

                b.Navigation("ClientProviders");

                b.Navigation("CurrencyExchangeRateRuleClients");

                b.Navigation("Requests");

                b.Navigation("TempRequests");

                b.Navigation("Users");
            });

            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
            {
                b.Navigation("ClientProviders");

                b.Navigation("CurrencyExchangeRateRuleProviders");

                b.Navigation("FlightFareRuleProviders");

                b.Navigation("ProviderCredits");

                b.Navigation("RequestFlightProposals");

                b.Navigation("TempRequests");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
            {
                b.Navigation("RequestFlightProposalFareRules");

                b.Navigation("RequestFlightProposalGroupFareRules");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.CalendarTypesModel", b =>
            {
                b.Navigation("Users");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.ClientCreditTypesModel", b =>
            {
                b.Navigation("ClientCredits");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleCalculationMethodTypesModel", b =>
            {
                b.Navigation("FlightFareRules");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleCalculationTypesModel", b =>
            {
                b.Navigation("FlightFareRules");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", b =>
            {
                b.Navigation("FlightFareRules");

                b.Navigation("RequestFlightProposalFareRules");

                b.Navigation("RequestFlightProposalGroupFareRules");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", b =>
            {
                b.Navigation("FlightSearchOutputRules");

                b.Navigation("FlightSearchRules");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightTypesModel", b =>
            {
                b.Navigation("FlightSearchOutputRules");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
            {
                b.Navigation("Users");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.ProviderTypesModel", b =>
            {
                b.Navigation("Providers");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", b =>
            {
                b.Navigation("RequestPassengerCoupons");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestCreationMethodTypesModel", b =>
            {
                b.Navigation("Requests");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", b =>
            {
                b.Navigation("RequestPassengers");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestStatusTypesModel", b =>
            {
                b.Navigation("RequestRefunds");

                b.Navigation("Requests");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestTypesModel", b =>
            {
                b.Navigation("Requests");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.TripTypesModel", b =>
            {
                b.Navigation("Requests");

                b.Navigation("TempRequests");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.UserGroupsModel", b =>
            {
                b.Navigation("Users");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                b.Navigation("ClientUserChatDetails");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserPermissionsModel", b =>
            {
                b.Navigation("ClientUserDisallowPermissions");
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationsModel", b =>
            {
                b.Navigation("NotificationUsers");
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserPermissionsModel", b =>
            {
                b.Navigation("SystemUserDisallowPermissions");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
            {
                b.Navigation("FlightFareRuleAirlines");

                b.Navigation("FlightSearchOutputRuleAirlines");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                b.Navigation("FromFlightFareRuleOriginDestinations");

                b.Navigation("FromFlightSearchOutputRuleOriginDestinations");

                b.Navigation("ToFlightFareRuleOriginDestinations");

                b.Navigation("ToFlightSearchOutputRuleOriginDestinations");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
            {
                b.Navigation("Airports");

                b.Navigation("FromFlightFareRuleOriginDestinations");

                b.Navigation("FromFlightSearchOutputRuleOriginDestinations");

                b.Navigation("FromFlightSearchRuleOriginDestinations");

                b.Navigation("ToFlightFareRuleOriginDestinations");

                b.Navigation("ToFlightSearchOutputRuleOriginDestinations");

                b.Navigation("ToFlightSearchRuleOriginDestinations");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CountriesModel", b =>
            {
                b.Navigation("Airlines");

                b.Navigation("Cities");

                b.Navigation("FromFlightFareRuleOriginDestinations");

                b.Navigation("FromFlightSearchOutputRuleOriginDestinations");

                b.Navigation("FromFlightSearchRuleOriginDestinations");

                b.Navigation("ToFlightFareRuleOriginDestinations");

                b.Navigation("ToFlightSearchOutputRuleOriginDestinations");

                b.Navigation("ToFlightSearchRuleOriginDestinations");
            });

            // Currencies sit on the principal side of many Restrict links, so deleting one fails
            // while any booking, client, provider or rule row uses it.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                b.Navigation("Client_RequestExtraServices");

                b.Navigation("Client_RequestRefunds");

                b.Navigation("Clients");

                b.Navigation("CurrencyChangeHistories");

                b.Navigation("FlightFareRules");

                b.Navigation("Provider_RequestExtraServices");

                b.Navigation("Provider_RequestRefunds");

                b.Navigation("Providers");

                b.Navigation("RequestFlightProposalFareRules");

                b.Navigation("RequestFlightProposalGroupFareRules");

                b.Navigation("RequestFlightProposals_Client");

                b.Navigation("RequestFlightProposals_Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                b.Navigation("CurrencyExchangeRateRuleChangeHistories");

                b.Navigation("CurrencyExchangeRateRuleClients");

                b.Navigation("CurrencyExchangeRateRuleProviders");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                b.Navigation("FlightFareRuleAirlines");

                b.Navigation("FlightFareRuleClients");

                b.Navigation("FlightFareRuleOriginDestinations");

                b.Navigation("FlightFareRuleProviders");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
            {
                b.Navigation("FlightSearchOutputRuleAirlines");

                b.Navigation("FlightSearchOutputRuleClients");

                b.Navigation("FlightSearchOutputRuleOriginDestinations");

                b.Navigation("FlightSearchOutputRuleProviders");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
            {
                b.Navigation("FlightSearchRuleClients");

                b.Navigation("FlightSearchRuleOriginDestinations");

                b.Navigation("FlightSearchRuleProviders");
            });
#pragma warning restore 612, 618
        }
    }
}
