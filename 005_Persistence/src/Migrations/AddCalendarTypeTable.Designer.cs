using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace Persistence.Migrations
{
    public partial class AddCalendarTypeTable : Migration
    {
        /// <summary>
        /// Describes the full model as it stands after this migration. EF Core compares the next
        /// migration against this snapshot, so any hand edit here changes what later migrations
        /// will create or drop.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // SQL Server caps identifiers at 128 characters. EF Core shortens longer generated key
            // and index names to fit, so a long table or column name can yield a truncated
            // constraint name.
            modelBuilder.HasAnnotation("ProductVersion", "8.0.3").HasAnnotation("Relational:MaxIdentifierLength", 128);
            // Key columns marked as identity get SQL Server IDENTITY(1,1) by default: the first
            // row gets 1 and each insert adds 1. Gaps after failed inserts or rollbacks are
            // normal.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);
            // One extra-services charge per flight proposal, priced in both client and provider
            // currencies. It is tied one-to-one to a client credit row.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientCreditId"), "int");
                // Exchange rates use decimal(38, 20): 18 digits before the point and 20 after. For
                // example, 0.00004217 is stored exactly, but an integer part above
                // 999999999999999999 overflows.
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("Client_CurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Client_CurrencyId"), "int");
                // Comment is NOT NULL, so an empty string is accepted but null fails at the
                // database.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Comment").IsRequired(true), "nvarchar(2000)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                // The CLR type is nullable but IsRequired makes the column NOT NULL. Saving with
                // ModUserId null fails at the database, not in the type system.
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("Provider_CurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Provider_CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalId"), "int");
                b.HasKey("Id");
                // The unique index enforces the one-to-one link to a client credit. A second
                // extra-services row reusing the same credit is rejected.
                b.HasIndex("ClientCreditId").IsUnique();
                b.HasIndex("Client_CurrencyId");
                b.HasIndex("ModUserId");
                b.HasIndex("Provider_CurrencyId");
                // At most one extra-services row per flight proposal. The unique index backs the
                // WithOne mapping declared below.
                b.HasIndex("RequestFlightProposalId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestExtraServices");
            });

            // Fare rules applied at proposal level, one row per rule type and age type. Amounts
            // are nullable, so a rule can exist without a computed amount.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("AgeTypeId"), "int");
                // Amounts use decimal(18, 2). SQL Server rounds extra fraction digits on write, so
                // 12.345 is stored as 12.35.
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("FareRuleAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("FareRuleAmountRef"), "decimal(18, 2)");
                // Nullable here, while the same column on group-level fare rules is NOT NULL. Code
                // that copies between the two must supply a rate when the target is the group
                // table.
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("FareRuleRefCurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("FareRuleRefCurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalId"), "int");
                b.HasKey("Id");
                b.HasIndex("AgeTypeId");
                b.HasIndex("FareRuleRefCurrencyId");
                b.HasIndex("FlightFareRuleTypeId");
                b.HasIndex("RequestFlightProposalId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestFlightProposalFareRules");
            });

            // Baggage allowance per segment detail. Piece and weight are required text, not
            // numbers, so values like "2" or "23" are kept as written and not validated as
            // quantities.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                // varchar columns are non-Unicode. Characters outside the database code page are
                // not preserved here, unlike the nvarchar columns.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("BaggageID"), "varchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("BaggagePiece").IsRequired(true), "varchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("BaggageType"), "varchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("BaggageWeight").IsRequired(true), "varchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("BaggageWeightMeasureUnit"), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool?>(b.Property<bool?>("IsCalculated"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PassengerType"), "varchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalGroupDetailId"), "int");
                b.HasKey("Id");
                b.HasIndex("RequestFlightProposalGroupDetailId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestFlightProposalGroupDetailBaggages");
            });

            // One flight segment within a proposal group. Dates are nullable, so a segment can be
            // stored before its times are known.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Aircraft"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ArrivalDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("DepartureDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DestinationAirportName"), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DestinationCity"), "nvarchar(50)");
                // Airport and airline codes are limited to 5 characters; longer codes are rejected
                // on save.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DestinationCode"), "nvarchar(5)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Duration"), "nvarchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FlightClass"), "nvarchar(10)");
                // FlightID allows 1000 characters, far more than the other segment fields, so long
                // provider identifiers fit here.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FlightID"), "nvarchar(1000)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FlightNumber"), "nvarchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("MarketingAirline"), "nvarchar(5)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("OperatingAirline"), "nvarchar(5)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("OriginAirportName"), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("OriginCity"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("OriginCode"), "nvarchar(5)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalGroupId"), "int");
                b.HasKey("Id");
                b.HasIndex("RequestFlightProposalGroupId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestFlightProposalGroupDetails");
            });

            // Same shape as proposal-level fare rules, but attached to a group.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupFareRulesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("AgeTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("FareRuleAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("FareRuleAmountRef"), "decimal(18, 2)");
                // This rate is NOT NULL, unlike the nullable rate on proposal-level fare rules. An
                // insert must provide a value, even when no reference currency is set.
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("FareRuleRefCurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("FareRuleRefCurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalGroupId"), "int");
                b.HasKey("Id");
                b.HasIndex("AgeTypeId");
                b.HasIndex("FareRuleRefCurrencyId");
                b.HasIndex("FlightFareRuleTypeId");
                b.HasIndex("RequestFlightProposalGroupId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestFlightProposalGroupFareRules");
            });

            // One route option within a proposal, ordered by RouteNo. Prices are split per age
            // type (adult, child, infant), each with a fare, a price and a tax figure.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultTaxRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AirlineCode"), "nvarchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AirlineName"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ArrivalDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("CabinClass"), "nvarchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("CabinClassName"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildTaxRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("DepartureDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DestinationAirportName"), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DestinationCity"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DestinationCode"), "nvarchar(5)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Duration"), "nvarchar(10)");
                // Proposal references here are varchar(1000) and varchar(5000). The proposal table
                // holds the same-named fields as nvarchar(max), so copying a long value down to a
                // group can be truncated or rejected.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FlightProposalReference"), "varchar(1000)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FlightProposalReferenceEx"), "varchar(5000)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("GroupKey"), "nvarchar(500)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantTaxRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("NumberOfStops"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("OriginAirportName"), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("OriginCity"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("OriginCode"), "nvarchar(5)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RouteNo"), "int");
                // TimeOfStops is nullable while NumberOfStops is required. A proposal with stops
                // can still lack a stop time.
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("TimeOfStops"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("TotalFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("TotalPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("TotalPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("TotalTaxRef"), "decimal(18, 2)");
                b.HasKey("Id");
                b.HasIndex("RequestFlightProposalId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestFlightProposalGroups");
            });

            // Keeps the old and new value of each price figure side by side: every X column is
            // paired with X_New. It exists only once per proposal, per the unique index below.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultFareRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultPriceRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultTotalPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultTotalPrice_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildFareRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildPriceRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildTotalPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildTotalPrice_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantFareRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantPriceRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantTotalPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantTotalPrice_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("NetTotalFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("NetTotalFareRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("NetTotalPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("NetTotalPriceRef_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalId"), "int");
                // Markup 1 and the commission are whole numbers (int), while markup 2 is
                // decimal(18, 2). Fractions written to the int columns are lost before they reach
                // the database.
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("SumOfMarkup1"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("SumOfMarkup1_New"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("SumOfMarkup2"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("SumOfMarkup2_New"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("TotalCommissionRef"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("TotalCommissionRef_New"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("TotalPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("TotalPrice_New"), "decimal(18, 2)");
                b.HasKey("Id");
                // The unique index allows only one price-change record per proposal. Recording a
                // second change means updating this row, not inserting a new one.
                b.HasIndex("RequestFlightProposalId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestFlightProposalPriceChanges");
            });

            // The flight proposal chosen for a request, one per request (see the unique RequestId
            // index). Totals are NOT NULL while the per-age-type breakdown is nullable.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("AdjustmentAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("AdultTaxRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ChildTaxRef"), "decimal(18, 2)");
                // The client and provider currency and rate are nullable here, though extra
                // services and refunds require them. Code reading a proposal must handle a missing
                // rate.
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("Client_CurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("Client_CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("ExtraServicesAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("FinalAmount"), "decimal(18, 2)");
                // nvarchar(max) has no length cap but cannot be a key column of an index.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FlightProposalReference"), "nvarchar(max)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FlightProposalReferenceEx"), "nvarchar(max)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("InfantTaxRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool?>(b.Property<bool?>("IsCharter"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("MarketingAirline"), "nvarchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("Provider_CurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("Provider_CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("RefundMethod"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("RefundableAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Route"), "nvarchar(200)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("System"), "nvarchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("TotalAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("TotalFareRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("TotalFareRulesAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("TotalPrice"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("TotalPriceRef"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("TotalTaxRef"), "decimal(18, 2)");
                b.HasKey("Id");
                b.HasIndex("Client_CurrencyId");
                b.HasIndex("ProviderId");
                b.HasIndex("Provider_CurrencyId");
                // The unique index means a request has at most one proposal. Replacing a proposal
                // requires removing or editing the existing row.
                b.HasIndex("RequestId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestFlightProposals");
            });

            // One coupon per passenger per route, where the route is matched by group RouteNo
            // value rather than by a foreign key. Nothing in the database checks that the route
            // number exists.
            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PNR"), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("RequestCouponStatusTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalGroupRouteNo"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestPassengerId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TicketNo"), "varchar(50)");
                b.HasKey("Id");
                b.HasIndex("RequestCouponStatusTypeId");
                b.HasIndex("RequestPassengerId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestPassengerCoupons");
            });

            // Passengers of a request. AgeType is free text here rather than a key to the age-type
            // lookup used by fare rules.
            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AgeType"), "varchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AlternativePNR"), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("DateOfBirth"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DocumentNumber"), "varchar(25)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FirstName_EN"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Gender"), "varchar(10)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("LastName_EN"), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PNR"), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("PassportExpiryDate"), "datetime");
                // PlaceOfBirth and PlaceOfIssue are limited to 3 characters, so only short codes
                // fit, not full names.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PlaceOfBirth"), "varchar(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PlaceOfIssue"), "varchar(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("RequestPassengerDocumentTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TicketNo"), "varchar(50)");
                b.HasKey("Id");
                b.HasIndex("RequestId");
                b.HasIndex("RequestPassengerDocumentTypeId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestPassengers");
            });

            // A refund for a flight proposal, one per proposal and one per client credit (both
            // unique below). Penalty and rates are required.
            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientCreditId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("Client_CurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Client_CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Comment").IsRequired(true), "nvarchar(2000)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("PenaltyAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("Provider_CurrencyExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Provider_CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestFlightProposalId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestStatusTypeId"), "int");
                b.HasKey("Id");
                // Each refund consumes its own client credit row. Reusing a credit fails on this
                // index.
                b.HasIndex("ClientCreditId").IsUnique();
                b.HasIndex("Client_CurrencyId");
                b.HasIndex("ModUserId");
                b.HasIndex("Provider_CurrencyId");
                b.HasIndex("RequestFlightProposalId").IsUnique();
                b.HasIndex("RequestStatusTypeId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestRefunds");
            });

            // The booking request header. Counts per age type and contact details are required;
            // provider errors and end-user messages are stored as text.
            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("AdultCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AlternativeIssueReference"), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ChildCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ClientCreditId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Description"), "nvarchar(2000)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("EMail").IsRequired(true), "varchar(100)");
                // MAX and max are the same SQL Server type; the casing difference has no effect.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("EndUserMessage"), "nvarchar(MAX)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("EndUserMessageCode"), "nvarchar(500)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ErrorCode"), "nvarchar(500)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ErrorMessage"), "nvarchar(MAX)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FinancialDescription"), "nvarchar(2000)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("InfantCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool?>(b.Property<bool?>("IsFinancialCleared"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("IssueReference"), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("MobNo").IsRequired(true), "varchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Reference"), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("RegUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ReqRouteCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestCreationMethodTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("RequestDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestStatusTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RequestTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ReservationID"), "varchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ReservationIDEx"), "varchar(500)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ReservationNo"), "varchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TelNo").IsRequired(true), "varchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("TimeLimit"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("TripTypeId"), "int");
                b.HasKey("Id");
                // The filter lets any number of requests have no client credit, while a credit
                // that is set can belong to only one request. Without the filter, SQL Server would
                // allow only one NULL in a unique index.
                RelationalIndexBuilderExtensions.HasFilter(b.HasIndex("ClientCreditId").IsUnique(), "[ClientCreditId] IS NOT NULL");
                b.HasIndex("ClientId");
                b.HasIndex("ModUserId");
                b.HasIndex("RegUserId");
                b.HasIndex("RequestCreationMethodTypeId");
                b.HasIndex("RequestStatusTypeId");
                b.HasIndex("RequestTypeId");
                // ReservationID is indexed for lookups but not unique, so two requests can carry
                // the same value.
                b.HasIndex("ReservationID");
                b.HasIndex("TripTypeId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Requests");
            });

            // A working draft of a request. Each section is held as JSON together with an
            // IsChanged flag, and the request link stays empty until the draft becomes a request.
            modelBuilder.Entity("Domain.Models.Bookings.TempRequestsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("AdultCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ChildCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientCurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ClientExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("GeneralInformation_IsChanged"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("GeneralInformation_JSON"), "nvarchar(max)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("InboundStopCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("InfantCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("ItineraryInfo_IsChanged"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ItineraryInfo_JSON"), "nvarchar(max)");
                // The draft's timestamps use datetime2, while every other table uses datetime.
                // datetime accepts only dates from 1753 on, rounded to about 3 ms, so copying a
                // datetime2 value across can fail or lose precision.
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime2");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId"), "int");
                // OutboundStopCount is required while InboundStopCount is nullable, which suits
                // one-way trips that have no inbound leg.
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("OutboundStopCount"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("PassengerInfo_IsChanged"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PassengerInfo_JSON"), "nvarchar(max)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("PriceDetails_IsChanged"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PriceDetails_JSON"), "nvarchar(max)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderCurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal?>(b.Property<decimal?>("ProviderExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime2");
                // RequestId is nullable, so drafts can exist with no request yet. Many drafts may
                // point at the same request, since the index is not unique.
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("RequestId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("TripTypeId"), "int");
                b.HasKey("Id");
                b.HasIndex("ClientCurrencyId");
                b.HasIndex("ClientId");
                b.HasIndex("ModUserId");
                b.HasIndex("ProviderCurrencyId");
                b.HasIndex("ProviderId");
                b.HasIndex("RequestId");
                b.HasIndex("TripTypeId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "TempRequests");
            });

            // Movements on a client's credit, one row per change, with the amount and the rate at
            // that time. The one-to-one links from requests, extra services and refunds point
            // here.
            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("Amount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("ChangeDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ClientCreditTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Comment"), "nvarchar(1000)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("ExchangeRate"), "decimal(38, 20)");
                // Separates rows written by the system from rows entered by a user; both share the
                // same table.
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsAddedBySystem"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                b.HasKey("Id");
                b.HasIndex("ClientCreditTypeId");
                b.HasIndex("ClientId");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ClientCredits");
            });

            // Which providers a client may use and whether reserving through them is allowed.
            modelBuilder.Entity("Domain.Models.Clients.ClientProvidersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsAllowedToReserve"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                b.HasKey("Id");
                b.HasIndex("ModUserId");
                b.HasIndex("ProviderId");
                // At most one link per client and provider pair. The separate ProviderId index
                // serves lookups by provider, because this composite index starts with ClientId.
                b.HasIndex("ClientId", "ProviderId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ClientProviders");
            });

            // Client accounts. The required currency sets the unit for CreditAmount and
            // CreditLimit.
            modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                // Only a password hash column exists for API access. Its 500-character limit must
                // fit whatever hash format is written.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("APIPasswordHash"), "nvarchar(500)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("APIUsername"), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Comment"), "nvarchar(1000)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("CreditAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("CreditLimit"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("CreditLimitExpirationDate"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                // Timeout is stored as float (double precision), so fractional values are kept
                // approximately, not exactly.
                RelationalPropertyBuilderExtensions.HasColumnType<double>(b.Property<double>("Timeout"), "float");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("UseAlternativePNR"), "bit");
                b.HasKey("Id");
                b.HasIndex("CurrencyId");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Clients");
            });

            // Movements on a provider's credit.
            modelBuilder.Entity("Domain.Models.Clients.ProviderCreditsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("Amount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("ChangeDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Comment"), "nvarchar(1000)");
                // ExchangeRate here is int, while client credits use decimal(38, 20). A rate of
                // 0.5 would be stored as 0 or 1 once converted.
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ExchangeRate"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                b.HasKey("Id");
                b.HasIndex("ModUserId");
                b.HasIndex("ProviderId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ProviderCredits");
            });

            // External suppliers. Name is unique, and the connection settings (URL, user name,
            // password, key) are stored per provider.
            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("APIKey"), "nvarchar(2000)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AgencyCode"), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Comment"), "nvarchar(1000)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("CreditAmount"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsAllowedToReserve"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsMultiCurrency"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool?>(b.Property<bool?>("Option1"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool?>(b.Property<bool?>("Option2"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Password"), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("URL"), "nvarchar(max)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Username"), "varchar(50)");
                b.HasKey("Id");
                b.HasIndex("CurrencyId");
                b.HasIndex("ModUserId");
                // Two providers cannot share a name. Renaming one to an existing name fails on
                // save.
                b.HasIndex("Name").IsUnique();
                b.HasIndex("ProviderTypeId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Providers");
            });

            // Lookup tables from here onward have no identity on Id. Every insert must supply the
            // Id explicitly, and code may rely on those fixed values.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code").IsRequired(true), "char(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "AgeTypes");
            });

            // The CalendarTypes lookup table; users reference it optionally.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.CalendarTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                // Like the other lookups, Id must be supplied on insert because it is not
                // generated.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "CalendarTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.ClientCreditTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "varchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ClientCreditTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleCalculationMethodTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRuleCalculationMethodTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleCalculationTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(20)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRuleCalculationTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(20)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRuleTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightRuleInclusionTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code").IsRequired(true), "char(2)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Languages");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.ProviderTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Comment"), "nvarchar(1000)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_EN").IsRequired(true), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_FA").IsRequired(true), "nvarchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("URL"), "varchar(200)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ProviderTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestCouponStatusTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestCreationMethodTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_EN").IsRequired(true), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_FA").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestCreationMethodTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "nvarchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestPassengerDocumentTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestStatusTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestStatusTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.RequestTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "RequestTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.TripTypesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_EN").IsRequired(true), "varchar(30)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title_FA").IsRequired(true), "nvarchar(30)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "TripTypes");
            });

            // User groups. Every user must belong to one (UserGroupId is required).
            modelBuilder.Entity("Domain.Models.ConstDefinitions.UserGroupsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_EN").IsRequired(true), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name_FA").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "UserGroups");
            });

            // Single messages within a client chat. A message is either text or a file path, told
            // apart by IsFileMessage.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientUserChatId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("FileMessagePath"), "nvarchar(300)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsFileMessage"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("MessageOwnerUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Text"), "nvarchar(4000)");
                b.HasKey("Id");
                b.HasIndex("ClientUserChatId");
                b.HasIndex("MessageOwnerUserId");
                b.HasIndex("ModUserId");
                // The RegDateTime index supports reading messages in time order within large
                // chats.
                b.HasIndex("RegDateTime");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ClientUserChatDetails");
            });

            // One chat thread per client user. It keeps the last message and time, plus one
            // unanswered flag per side, so lists can be built without reading every message.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("AdminHasUnanwerdChat"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("ClientUserHasUnanwerdChat"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("LastChatRegDateTime"), "datetime");
                // LastMessageText is required, so a thread needs a message before it can be saved.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("LastMessageText").IsRequired(true), "nvarchar(4000)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                b.HasKey("Id");
                b.HasIndex("ClientUserId");
                b.HasIndex("LastChatRegDateTime");
                // Each composite index leads with an unanswered flag and then the date, matching
                // queries that filter one side's unanswered threads and order them by last
                // activity.
                b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");
                b.HasIndex("ClientUserHasUnanwerdChat", "LastChatRegDateTime");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ClientUserChats");
            });

            // Per-user exceptions that remove a single client permission.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientUserPermissionId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                b.HasKey("Id");
                b.HasIndex("ClientUserPermissionId");
                b.HasIndex("ModUserId");
                // A user can have only one exception per permission; inserting a duplicate fails.
                b.HasIndex("ClientUserId", "ClientUserPermissionId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ClientUserDisallowPermissions");
            });

            // Client permission definitions with fixed Ids (not generated). SystemTitle is the
            // required internal name.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserPermissionsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("SystemTitle").IsRequired(true), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TitleEN").IsRequired(true), "varchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TitleFA").IsRequired(true), "nvarchar(100)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "ClientUserPermissions");
            });

            // Delivery of a notification to each receiver. SeenDateTime stays null until the
            // receiver has seen it.
            modelBuilder.Entity("Domain.Models.Identities.NotificationUsersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("NotificationId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("ReceivedDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ReceiverUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("SeenDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SenderUserId"), "int");
                b.HasKey("Id");
                b.HasIndex("NotificationId");
                b.HasIndex("SenderUserId");
                // A notification reaches a given receiver only once. Sending it to the same user
                // twice fails on this index.
                b.HasIndex("ReceiverUserId", "NotificationId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "NotificationUsers");
            });

            // The notification body, written once and fanned out through NotificationUsers.
            modelBuilder.Entity("Domain.Models.Identities.NotificationsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RegUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Text").IsRequired(true), "nvarchar(4000)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title").IsRequired(true), "nvarchar(1000)");
                b.HasKey("Id");
                b.HasIndex("RegUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Notifications");
            });

            // Same pattern as the client-user exceptions, applied to system permissions.
            modelBuilder.Entity("Domain.Models.Identities.SystemUserDisallowPermissionsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SystemUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SystemUserPermissionId"), "int");
                b.HasKey("Id");
                b.HasIndex("ModUserId");
                b.HasIndex("SystemUserPermissionId");
                // One exception per system user and permission.
                b.HasIndex("SystemUserId", "SystemUserPermissionId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "SystemUserDisallowPermissions");
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserPermissionsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("SystemTitle").IsRequired(true), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TitleEN").IsRequired(true), "varchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TitleFA").IsRequired(true), "nvarchar(100)");
                b.HasKey("Id");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "SystemUserPermissions");
            });

            // All users, both staff and client users. ClientId is set only for users that belong
            // to a client.
            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Address"), "nvarchar(500)");
                // CalendarTypeId is optional. Users with no value fall back to whatever default
                // the application applies.
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("CalendarTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("EMail").IsRequired(true), "varchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("LanguageId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("LastLoginDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("LastPasswordChangeDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("MobNo"), "varchar(15)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "nvarchar(100)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PasswordHash").IsRequired(true), "nvarchar(500)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TelNo"), "varchar(15)");
                // TimeZone is required text. Its format is not checked here.
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TimeZone").IsRequired(true), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("UserGroupId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Username").IsRequired(true), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Website"), "varchar(100)");
                b.HasKey("Id");
                b.HasIndex("CalendarTypeId");
                b.HasIndex("ClientId");
                b.HasIndex("LanguageId");
                b.HasIndex("ModUserId");
                b.HasIndex("UserGroupId");
                // User names must be unique across all users, both staff and client.
                b.HasIndex("Username").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Users");
            });

            // Airlines lookup, editable at runtime. The Code, IATA and ICAO indexes are not
            // unique, so the same code can appear on more than one row.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Callsign"), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code"), "varchar(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("CountryId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("CountryName"), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("IATA"), "varchar(2)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ICAO"), "varchar(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("LogoFilePath"), "nvarchar(300)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "varchar(100)");
                b.HasKey("Id");
                b.HasIndex("Code");
                b.HasIndex("CountryId");
                b.HasIndex("IATA");
                b.HasIndex("ICAO");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Airlines");
            });

            // Airports. Each has a unique 3-character code and must belong to a city.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CityId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code").IsRequired(true), "char(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "varchar(50)");
                b.HasKey("Id");
                b.HasIndex("CityId");
                b.HasIndex("Code").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Airports");
            });

            // Cities. Each has a unique 3-character code and must belong to a country.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code").IsRequired(true), "char(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CountryId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "varchar(50)");
                b.HasKey("Id");
                b.HasIndex("Code").IsUnique();
                b.HasIndex("CountryId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Cities");
            });

            // Countries, with both the 2-character and the 3-character codes unique.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CountriesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code").IsRequired(true), "char(2)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code3").IsRequired(true), "char(3)");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "varchar(50)");
                b.HasKey("Id");
                b.HasIndex("Code").IsUnique();
                b.HasIndex("Code3").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Countries");
            });

            // Currencies have caller-supplied Ids, like the lookup tables, even though their rates
            // change at runtime.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Code").IsRequired(true), "nvarchar(3)");
                // ExchangeRate uses the same decimal(38, 20) scale as the rates copied into
                // bookings.
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("ExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsBiggerThanLira"), "bit");
                // ModDateTime is NOT NULL despite the nullable CLR type, so even a new currency
                // needs a modification time on insert.
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime").IsRequired(true), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(true), "varchar(50)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Symbol").IsRequired(true), "nvarchar(5)");
                b.HasKey("Id");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "Currencies");
            });

            // Audit trail of currency rate edits, one row per change with the old and new value.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ModUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("NewExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("OldExchangeRate"), "decimal(38, 20)");
                b.HasKey("Id");
                b.HasIndex("CurrencyId");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "CurrencyChangeHistories");
            });

            // Audit trail of exchange-rate rule edits, holding both the client and the provider
            // rate before and after.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleChangeHistoriesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CurrencyExchangeRateRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ModUserId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("NewClientExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("NewProviderExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("OldClientExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("OldProviderExchangeRate"), "decimal(38, 20)");
                b.HasKey("Id");
                b.HasIndex("CurrencyExchangeRateRuleId");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "CurrencyExchangeRateRuleChangeHistories");
            });

            // Clients a given exchange-rate rule applies to.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleClientsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CurrencyExchangeRateRuleId"), "int");
                b.HasKey("Id");
                b.HasIndex("ClientId");
                // A client can be listed once per rule. The ClientId index covers lookups by
                // client.
                b.HasIndex("CurrencyExchangeRateRuleId", "ClientId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "CurrencyExchangeRateRuleClients");
            });

            // Providers a given exchange-rate rule applies to.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleProvidersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CurrencyExchangeRateRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                b.HasKey("Id");
                b.HasIndex("ProviderId");
                // A provider can be listed once per rule.
                b.HasIndex("CurrencyExchangeRateRuleId", "ProviderId").IsUnique();
                RelationalEntityTypeBuilderExtensions.ToTable(b, "CurrencyExchangeRateRuleProviders");
            });

            // An exchange-rate rule with separate client and provider rates. The IsApply flags say
            // whether the client and provider link lists are used.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ClientCurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("ClientExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsApplyClients"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsApplyProviders"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ProviderCurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("ProviderExchangeRate"), "decimal(38, 20)");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                b.HasIndex("ClientCurrencyId");
                b.HasIndex("ModUserId");
                b.HasIndex("ProviderCurrencyId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "CurrencyExchangeRateRules");
            });

            // Airlines a fare rule is limited to. Pairs are not unique, so the same airline can be
            // linked to a rule twice.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleAirlinesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("AirlineId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleId"), "int");
                b.HasKey("Id");
                b.HasIndex("AirlineId");
                b.HasIndex("FlightFareRuleId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRuleAirlines");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleClientsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleId"), "int");
                b.HasKey("Id");
                b.HasIndex("ClientId");
                b.HasIndex("FlightFareRuleId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRuleClients");
            });

            // One origin/destination entry of a fare rule. Every part is optional, so an entry may
            // name only a country, a city or an airport on each side. Inx orders entries within a
            // rule.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationAirportId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationCityId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationCountryId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Inx"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginAirportId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginCityId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginCountryId"), "int");
                b.HasKey("Id");
                b.HasIndex("DestinationAirportId");
                b.HasIndex("DestinationCityId");
                b.HasIndex("DestinationCountryId");
                b.HasIndex("FlightFareRuleId");
                b.HasIndex("OriginAirportId");
                b.HasIndex("OriginCityId");
                b.HasIndex("OriginCountryId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRuleOriginDestinations");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleProvidersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                b.HasKey("Id");
                b.HasIndex("FlightFareRuleId");
                b.HasIndex("ProviderId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRuleProviders");
            });

            // A fare rule. It sets one value per age type, valid within optional flight-date and
            // request-date windows; a null bound leaves that side open.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("AdultValue"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("ChildValue"), "decimal(18, 2)");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CurrencyId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("FlightDateFrom"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("FlightDateTo"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleCalculationMethodTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleCalculationTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightFareRuleTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<decimal>(b.Property<decimal>("InfantValue"), "decimal(18, 2)");
                // Inx is a required ordering number for rules. Nothing here makes it unique.
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Inx"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("RequestDateFrom"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("RequestDateTo"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                b.HasIndex("CurrencyId");
                b.HasIndex("FlightFareRuleCalculationMethodTypeId");
                b.HasIndex("FlightFareRuleCalculationTypeId");
                b.HasIndex("FlightFareRuleTypeId");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightFareRules");
            });

            // Airlines a search-output rule is limited to.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleAirlinesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("AirlineId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightSearchOutputRuleId"), "int");
                b.HasKey("Id");
                b.HasIndex("AirlineId");
                b.HasIndex("FlightSearchOutputRuleId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchOutputRuleAirlines");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleClientsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightSearchOutputRuleId"), "int");
                b.HasKey("Id");
                b.HasIndex("ClientId");
                b.HasIndex("FlightSearchOutputRuleId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchOutputRuleClients");
            });

            // Like the fare-rule entries, with Inx for ordering and every origin/destination part
            // optional.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleOriginDestinationsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationAirportId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationCityId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationCountryId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightSearchOutputRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Inx"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginAirportId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginCityId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginCountryId"), "int");
                b.HasKey("Id");
                b.HasIndex("DestinationAirportId");
                b.HasIndex("DestinationCityId");
                b.HasIndex("DestinationCountryId");
                b.HasIndex("FlightSearchOutputRuleId");
                b.HasIndex("OriginAirportId");
                b.HasIndex("OriginCityId");
                b.HasIndex("OriginCountryId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchOutputRuleOriginDestinations");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleProvidersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightSearchOutputRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                b.HasKey("Id");
                b.HasIndex("FlightSearchOutputRuleId");
                b.HasIndex("ProviderId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchOutputRuleProviders");
            });

            // A search-output rule. IsReverseRouteIncluded lets one rule cover the return
            // direction as well.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightRuleInclusionTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsReverseRouteIncluded"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                b.HasIndex("FlightRuleInclusionTypeId");
                b.HasIndex("FlightTypeId");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchOutputRules");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleClientsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ClientId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightSearchRuleId"), "int");
                b.HasKey("Id");
                b.HasIndex("ClientId");
                b.HasIndex("FlightSearchRuleId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchRuleClients");
            });

            // Search-rule routes only go down to city and country (no airport columns).
            // PriorityLevel is required.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationCityId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("DestinationCountryId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightSearchRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Inx"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginCityId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("OriginCountryId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("PriorityLevel"), "int");
                b.HasKey("Id");
                b.HasIndex("DestinationCityId");
                b.HasIndex("DestinationCountryId");
                b.HasIndex("FlightSearchRuleId");
                b.HasIndex("OriginCityId");
                b.HasIndex("OriginCountryId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchRuleOriginDestinations");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleProvidersModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightSearchRuleId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ProviderId"), "int");
                b.HasKey("Id");
                b.HasIndex("FlightSearchRuleId");
                b.HasIndex("ProviderId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchRuleProviders");
            });

            // A search rule, linked to clients, providers and routes through the tables above.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
            {
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("Id").ValueGeneratedOnAdd(), "int");
                SqlServerPropertyBuilderExtensions.UseIdentityColumn<int>(b.Property<int>("Id"), 1L, 1);
                RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("FlightRuleInclusionTypeId"), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime?>(b.Property<DateTime?>("ModDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ModUserId").IsRequired(true), "int");
                RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(b.Property<DateTime>("RegDateTime"), "datetime");
                RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Title").IsRequired(true), "nvarchar(50)");
                b.HasKey("Id");
                b.HasIndex("FlightRuleInclusionTypeId");
                b.HasIndex("ModUserId");
                RelationalEntityTypeBuilderExtensions.ToTable(b, "FlightSearchRules");
            });

            // Relationships come after all entity definitions, so every referenced type already
            // exists in the model when it is linked.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                // The credit-to-extra-service link is one-to-one, and the credit cannot be deleted
                // while this row points at it.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit").WithOne("RequestExtraService").HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "ClientCreditId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency").WithMany("Client_RequestExtraServices").HasForeignKey("Client_CurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // WithMany() with no collection name means users carry no inverse navigation back
                // to these rows.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency").WithMany("Provider_RequestExtraServices").HasForeignKey("Provider_CurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Deleting a flight proposal also deletes its extra-services row. This and the
                // refund are the only proposal children removed this way.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal").WithOne("RequestExtraService").HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "RequestFlightProposalId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.Navigation("ClientCredit");
                b.Navigation("Client_Currency");
                b.Navigation("ModUser");
                b.Navigation("Provider_Currency");
                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.AgeTypesModel", "AgeType").WithMany("RequestFlightProposalFareRules").HasForeignKey("AgeTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency").WithMany("RequestFlightProposalFareRules").HasForeignKey("FareRuleRefCurrencyId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType").WithMany("RequestFlightProposalFareRules").HasForeignKey("FlightFareRuleTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Restrict: a proposal cannot be deleted while fare rules still reference it.
                // These rows must be removed first, or the proposal delete fails even though extra
                // services and refunds would cascade.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal").WithMany("RequestFlightProposalFareRules").HasForeignKey("RequestFlightProposalId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("AgeType");
                b.Navigation("FareRuleRefCurrency");
                b.Navigation("FlightFareRuleType");
                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                // Baggage rows block deletion of their segment. Delete the baggage first, then the
                // segment, then the group.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", "RequestFlightProposalGroupDetail").WithMany("RequestFlightProposalGroupDetailBaggages").HasForeignKey("RequestFlightProposalGroupDetailId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("RequestFlightProposalGroupDetail");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                // Segments block deletion of their group.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupsModel", "RequestFlightProposalGroup").WithMany("RequestFlightProposalGroupDetails").HasForeignKey("RequestFlightProposalGroupId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("RequestFlightProposalGroup");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.AgeTypesModel", "AgeType").WithMany("RequestFlightProposalGroupFareRules").HasForeignKey("AgeTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency").WithMany("RequestFlightProposalGroupFareRules").HasForeignKey("FareRuleRefCurrencyId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType").WithMany("RequestFlightProposalGroupFareRules").HasForeignKey("FlightFareRuleTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupsModel", "RequestFlightProposalGroup").WithMany("RequestFlightProposalGroupFareRules").HasForeignKey("RequestFlightProposalGroupId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("AgeType");
                b.Navigation("FareRuleRefCurrency");
                b.Navigation("FlightFareRuleType");
                b.Navigation("RequestFlightProposalGroup");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                // Groups block deletion of their proposal. Removing a proposal means clearing
                // groups, fare rules and price changes first.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal").WithMany("RequestFlightProposalGroups").HasForeignKey("RequestFlightProposalId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                // One-to-one with the proposal, and deleting the proposal is blocked while the row
                // exists.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal").WithOne("RequestFlightProposalPriceChanges").HasForeignKey("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", "RequestFlightProposalId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency").WithMany("RequestFlightProposals_Client").HasForeignKey("Client_CurrencyId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany("RequestFlightProposals").HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency").WithMany("RequestFlightProposals_Provider").HasForeignKey("Provider_CurrencyId").OnDelete(DeleteBehavior.Restrict);
                // A request cannot be deleted while its proposal exists. The proposal is not
                // removed with the request.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request").WithOne("RequestFlightProposal").HasForeignKey("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Client_Currency");
                b.Navigation("Provider");
                b.Navigation("Provider_Currency");
                b.Navigation("Request");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", "RequestCouponStatusType").WithMany("RequestPassengerCoupons").HasForeignKey("RequestCouponStatusTypeId").OnDelete(DeleteBehavior.Restrict);
                // Coupons block deletion of their passenger.
                b.HasOne("Domain.Models.Bookings.RequestPassengersModel", "RequestPassenger").WithMany("RequestPassengerCoupons").HasForeignKey("RequestPassengerId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("RequestCouponStatusType");
                b.Navigation("RequestPassenger");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
            {
                // Passengers block deletion of their request.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request").WithMany("RequestPassengers").HasForeignKey("RequestId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", "RequestPassengerDocumentType").WithMany("RequestPassengers").HasForeignKey("RequestPassengerDocumentTypeId").OnDelete(DeleteBehavior.Restrict);
                b.Navigation("Request");
                b.Navigation("RequestPassengerDocumentType");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
            {
                // A refund holds its client credit one-to-one; the credit cannot be deleted while
                // the refund exists.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit").WithOne("RequestRefund").HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "ClientCreditId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency").WithMany("Client_RequestRefunds").HasForeignKey("Client_CurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency").WithMany("Provider_RequestRefunds").HasForeignKey("Provider_CurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Deleting a proposal also deletes its refund.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal").WithOne("RequestRefund").HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "RequestFlightProposalId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.RequestStatusTypesModel", "RequestStatusType").WithMany("RequestRefunds").HasForeignKey("RequestStatusTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("ClientCredit");
                b.Navigation("Client_Currency");
                b.Navigation("ModUser");
                b.Navigation("Provider_Currency");
                b.Navigation("RequestFlightProposal");
                b.Navigation("RequestStatusType");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
            {
                // Optional one-to-one: a request may have no credit, and the filtered unique index
                // keeps a set credit exclusive to one request.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit").WithOne("Request").HasForeignKey("Domain.Models.Bookings.RequestsModel", "ClientCreditId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany("Requests").HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // ModUser and RegUser both point at users with no inverse collection, and both are
                // optional.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.Identities.UsersModel", "RegUser").WithMany().HasForeignKey("RegUserId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.ConstDefinitions.RequestCreationMethodTypesModel", "RequestCreationMethodType").WithMany("Requests").HasForeignKey("RequestCreationMethodTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.RequestStatusTypesModel", "RequestStatusType").WithMany("Requests").HasForeignKey("RequestStatusTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.RequestTypesModel", "RequestType").WithMany("Requests").HasForeignKey("RequestTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.TripTypesModel", "TripType").WithMany("Requests").HasForeignKey("TripTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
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
                // Currency links without an inverse collection, so currencies do not list the
                // drafts that use them.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency").WithMany().HasForeignKey("ClientCurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany("TempRequests").HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // No delete behaviour is given, so EF Core's default for an optional relationship
                // applies. Tracked drafts get ModUserId set to null on the client, while the
                // database constraint itself takes no action.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId");
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency").WithMany().HasForeignKey("ProviderCurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany("TempRequests").HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Deleting a request also deletes its drafts. Drafts without a request are
                // unaffected.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request").WithMany("TempRequests").HasForeignKey("RequestId").OnDelete(DeleteBehavior.Cascade);
                b.HasOne("Domain.Models.ConstDefinitions.TripTypesModel", "TripType").WithMany("TempRequests").HasForeignKey("TripTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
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
                // The credit type is optional; a credit row may have none.
                b.HasOne("Domain.Models.ConstDefinitions.ClientCreditTypesModel", "ClientCreditType").WithMany("ClientCredits").HasForeignKey("ClientCreditTypeId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany("ClientCredits").HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict);
                b.Navigation("Client");
                b.Navigation("ClientCreditType");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientProvidersModel", b =>
            {
                // Client-provider links block deletion of either side.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany("ClientProviders").HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany("ClientProviders").HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Client");
                b.Navigation("ModUser");
                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
            {
                // A client's currency cannot be deleted while the client uses it.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency").WithMany("Clients").HasForeignKey("CurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Currency");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Clients.ProviderCreditsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Credit rows block deletion of their provider.
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany("ProviderCredits").HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("ModUser");
                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
            {
                // Providers block deletion of their currency and of their provider type.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency").WithMany("Providers").HasForeignKey("CurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.ProviderTypesModel", "ProviderType").WithMany("Providers").HasForeignKey("ProviderTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Currency");
                b.Navigation("ModUser");
                b.Navigation("ProviderType");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
            {
                // Deleting a chat thread removes all of its messages. Deleting the message author
                // is blocked instead.
                b.HasOne("Domain.Models.Identities.ClientUserChatsModel", "ClientUserChat").WithMany("ClientUserChatDetails").HasForeignKey("ClientUserChatId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "MessageOwnerUser").WithMany().HasForeignKey("MessageOwnerUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict);
                b.Navigation("ClientUserChat");
                b.Navigation("MessageOwnerUser");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                // A user with a chat thread cannot be deleted.
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser").WithMany().HasForeignKey("ClientUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("ClientUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser").WithMany().HasForeignKey("ClientUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Deleting a permission definition removes the exceptions that refer to it.
                // Deleting the user is restricted.
                b.HasOne("Domain.Models.Identities.ClientUserPermissionsModel", "ClientUserPermission").WithMany("ClientUserDisallowPermissions").HasForeignKey("ClientUserPermissionId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict);
                b.Navigation("ClientUser");
                b.Navigation("ClientUserPermission");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationUsersModel", b =>
            {
                // Deleting a notification removes its delivery rows. Sender and receiver users
                // cannot be deleted while rows refer to them.
                b.HasOne("Domain.Models.Identities.NotificationsModel", "Notification").WithMany("NotificationUsers").HasForeignKey("NotificationId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ReceiverUser").WithMany().HasForeignKey("ReceiverUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "SenderUser").WithMany().HasForeignKey("SenderUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Notification");
                b.Navigation("ReceiverUser");
                b.Navigation("SenderUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationsModel", b =>
            {
                // The author of a notification cannot be deleted while the notification exists.
                b.HasOne("Domain.Models.Identities.UsersModel", "RegUser").WithMany().HasForeignKey("RegUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("RegUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserDisallowPermissionsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.Identities.UsersModel", "SystemUser").WithMany().HasForeignKey("SystemUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Deleting a system permission removes its exceptions.
                b.HasOne("Domain.Models.Identities.SystemUserPermissionsModel", "SystemUserPermission").WithMany("SystemUserDisallowPermissions").HasForeignKey("SystemUserPermissionId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.Navigation("ModUser");
                b.Navigation("SystemUser");
                b.Navigation("SystemUserPermission");
            });

            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
            {
                // Users block deletion of the calendar type, client, language and group they
                // reference.
                b.HasOne("Domain.Models.ConstDefinitions.CalendarTypesModel", "CalendarType").WithMany("Users").HasForeignKey("CalendarTypeId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany("Users").HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language").WithMany("Users").HasForeignKey("LanguageId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Self-reference: every user must name an existing user as ModUser, the very first
                // user included.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.UserGroupsModel", "UserGroup").WithMany("Users").HasForeignKey("UserGroupId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("CalendarType");
                b.Navigation("Client");
                b.Navigation("Language");
                b.Navigation("ModUser");
                b.Navigation("UserGroup");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
            {
                // Airlines may lack a country; a country in use cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country").WithMany("Airlines").HasForeignKey("CountryId").OnDelete(DeleteBehavior.Restrict);
                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                // Airports block deletion of their city, and cities block deletion of their
                // country.
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "City").WithMany("Airports").HasForeignKey("CityId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("City");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country").WithMany("Cities").HasForeignKey("CountryId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                // Every currency requires an existing modifying user.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
            {
                // Deleting a currency also deletes its history. The delete still fails while any
                // Restrict reference to the currency remains.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency").WithMany("CurrencyChangeHistories").HasForeignKey("CurrencyId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Currency");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleChangeHistoriesModel", b =>
            {
                // Rule history, client links and provider links go with their rule. Linked clients
                // and providers themselves cannot be deleted while the links exist.
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule").WithMany("CurrencyExchangeRateRuleChangeHistories").HasForeignKey("CurrencyExchangeRateRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("CurrencyExchangeRateRule");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany("CurrencyExchangeRateRuleClients").HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule").WithMany("CurrencyExchangeRateRuleClients").HasForeignKey("CurrencyExchangeRateRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.Navigation("Client");
                b.Navigation("CurrencyExchangeRateRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleProvidersModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule").WithMany("CurrencyExchangeRateRuleProviders").HasForeignKey("CurrencyExchangeRateRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany("CurrencyExchangeRateRuleProviders").HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("CurrencyExchangeRateRule");
                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                // Both currencies are optional, and neither exposes an inverse list.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency").WithMany().HasForeignKey("ClientCurrencyId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency").WithMany().HasForeignKey("ProviderCurrencyId").OnDelete(DeleteBehavior.Restrict);
                b.Navigation("ClientCurrency");
                b.Navigation("ModUser");
                b.Navigation("ProviderCurrency");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleAirlinesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirlinesModel", "Airline").WithMany("FlightFareRuleAirlines").HasForeignKey("AirlineId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Deleting a fare rule removes all of its airline, client, route and provider
                // links.
                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule").WithMany("FlightFareRuleAirlines").HasForeignKey("FlightFareRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.Navigation("Airline");
                b.Navigation("FlightFareRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany().HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule").WithMany("FlightFareRuleClients").HasForeignKey("FlightFareRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.Navigation("Client");
                b.Navigation("FlightFareRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
            {
                // Airports, cities and countries used by a route entry cannot be deleted. The From
                // and To collections keep the two roles apart.
                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "DestinationAirport").WithMany("ToFlightFareRuleOriginDestinations").HasForeignKey("DestinationAirportId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity").WithMany("ToFlightFareRuleOriginDestinations").HasForeignKey("DestinationCityId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry").WithMany("ToFlightFareRuleOriginDestinations").HasForeignKey("DestinationCountryId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule").WithMany("FlightFareRuleOriginDestinations").HasForeignKey("FlightFareRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "OriginAirport").WithMany("FromFlightFareRuleOriginDestinations").HasForeignKey("OriginAirportId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity").WithMany("FromFlightFareRuleOriginDestinations").HasForeignKey("OriginCityId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry").WithMany("FromFlightFareRuleOriginDestinations").HasForeignKey("OriginCountryId").OnDelete(DeleteBehavior.Restrict);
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
                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule").WithMany("FlightFareRuleProviders").HasForeignKey("FlightFareRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany("FlightFareRuleProviders").HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("FlightFareRule");
                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency").WithMany("FlightFareRules").HasForeignKey("CurrencyId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleCalculationMethodTypesModel", "FlightFareRuleCalculationMethodType").WithMany("FlightFareRules").HasForeignKey("FlightFareRuleCalculationMethodTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleCalculationTypesModel", "FlightFareRuleCalculationType").WithMany("FlightFareRules").HasForeignKey("FlightFareRuleCalculationTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType").WithMany("FlightFareRules").HasForeignKey("FlightFareRuleTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Currency");
                b.Navigation("FlightFareRuleCalculationMethodType");
                b.Navigation("FlightFareRuleCalculationType");
                b.Navigation("FlightFareRuleType");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleAirlinesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirlinesModel", "Airline").WithMany("FlightSearchOutputRuleAirlines").HasForeignKey("AirlineId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule").WithMany("FlightSearchOutputRuleAirlines").HasForeignKey("FlightSearchOutputRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.Navigation("Airline");
                b.Navigation("FlightSearchOutputRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany().HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Unlike airlines and routes, client links block deletion of a search-output rule.
                // Remove them first.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule").WithMany("FlightSearchOutputRuleClients").HasForeignKey("FlightSearchOutputRuleId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Client");
                b.Navigation("FlightSearchOutputRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleOriginDestinationsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "DestinationAirport").WithMany("ToFlightSearchOutputRuleOriginDestinations").HasForeignKey("DestinationAirportId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity").WithMany("ToFlightSearchOutputRuleOriginDestinations").HasForeignKey("DestinationCityId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry").WithMany("ToFlightSearchOutputRuleOriginDestinations").HasForeignKey("DestinationCountryId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule").WithMany("FlightSearchOutputRuleOriginDestinations").HasForeignKey("FlightSearchOutputRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "OriginAirport").WithMany("FromFlightSearchOutputRuleOriginDestinations").HasForeignKey("OriginAirportId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity").WithMany("FromFlightSearchOutputRuleOriginDestinations").HasForeignKey("OriginCityId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry").WithMany("FromFlightSearchOutputRuleOriginDestinations").HasForeignKey("OriginCountryId").OnDelete(DeleteBehavior.Restrict);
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
                // Provider links also block deletion of the output rule.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule").WithMany("FlightSearchOutputRuleProviders").HasForeignKey("FlightSearchOutputRuleId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany().HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("FlightSearchOutputRule");
                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", "FlightRuleInclusionType").WithMany("FlightSearchOutputRules").HasForeignKey("FlightRuleInclusionTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.ConstDefinitions.FlightTypesModel", "FlightType").WithMany("FlightSearchOutputRules").HasForeignKey("FlightTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("FlightRuleInclusionType");
                b.Navigation("FlightType");
                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client").WithMany().HasForeignKey("ClientId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                // Client links block deletion of a search rule, while its route entries cascade.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule").WithMany("FlightSearchRuleClients").HasForeignKey("FlightSearchRuleId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("Client");
                b.Navigation("FlightSearchRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity").WithMany("ToFlightSearchRuleOriginDestinations").HasForeignKey("DestinationCityId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry").WithMany("ToFlightSearchRuleOriginDestinations").HasForeignKey("DestinationCountryId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule").WithMany("FlightSearchRuleOriginDestinations").HasForeignKey("FlightSearchRuleId").OnDelete(DeleteBehavior.Cascade).IsRequired();
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity").WithMany("FromFlightSearchRuleOriginDestinations").HasForeignKey("OriginCityId").OnDelete(DeleteBehavior.Restrict);
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry").WithMany("FromFlightSearchRuleOriginDestinations").HasForeignKey("OriginCountryId").OnDelete(DeleteBehavior.Restrict);
                b.Navigation("DestinationCity");
                b.Navigation("DestinationCountry");
                b.Navigation("FlightSearchRule");
                b.Navigation("OriginCity");
                b.Navigation("OriginCountry");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleProvidersModel", b =>
            {
                // Provider links block deletion of a search rule as well.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule").WithMany("FlightSearchRuleProviders").HasForeignKey("FlightSearchRuleId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider").WithMany().HasForeignKey("ProviderId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("FlightSearchRule");
                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", "FlightRuleInclusionType").WithMany("FlightSearchRules").HasForeignKey("FlightRuleInclusionTypeId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser").WithMany().HasForeignKey("ModUserId").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.Navigation("FlightRuleInclusionType");
                b.Navigation("ModUser");
            });

            // These blocks only name the collection side of relationships already configured
            // above. They add no columns or keys.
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
                // Both single-row (RequestExtraService, RequestRefund,
                // RequestFlightProposalPriceChanges) and collection navigations are listed here;
                // their kind comes from the WithOne and WithMany calls above.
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
                // A credit exposes three optional one-to-one back-references. Each is enforced by
                // a unique index on the dependent table.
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

            // The currency sits behind many separate client-side and provider-side relationships.
            // Each needs its own navigation name, because two links to the same type cannot share
            // one.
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
