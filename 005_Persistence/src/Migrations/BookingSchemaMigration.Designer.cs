using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    public partial class BookingSchemaMigration : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The product version and the 128-character identifier limit are recorded so that the
            // next model diff compares against the same provider settings. Generated index and
            // constraint names longer than 128 characters would be shortened.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes SQL Server IDENTITY the default for generated int keys. Entities that call
            // UseIdentityColumn below get an IDENTITY column. Lookup tables whose Id has no
            // ValueGeneratedOnAdd do not, so their ids must be supplied on insert.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // An extra-services row for one flight proposal. Unique indexes on both ClientCreditId
            // and RequestFlightProposalId make it one-to-one with a client credit entry and with a
            // proposal.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientCreditId")
                        .HasColumnType("int");

                    // decimal(38, 20) keeps 20 fractional digits, so a rate such as 0.00002345 or
                    // 42150.75 is stored without rounding. The matching C# decimal holds about 28
                    // significant digits, so the column can hold values that cannot be read back
                    // into the property.
                    b.Property<decimal>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<string>("Comment")
                        .IsRequired()
                        .HasColumnType("nvarchar(2000)");

                    // ModDateTime is nullable here, but ModUserId below is required. A row can
                    // therefore carry a modifying user before it has any modification time.
                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // The CLR type is int?, but IsRequired makes the column NOT NULL. Saving this
                    // entity with a null ModUserId fails at the database.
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

                    // Unique: a client credit entry can back at most one extra-services row.
                    // Inserting a second row for the same credit fails with a duplicate-key error.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // Unique: a proposal has at most one extra-services row. This matches the
                    // WithOne mapping further down.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.ToTable("RequestExtraServices");
                });

            // Fare-rule amounts applied to a whole proposal, one row per age type and rule type.
            // No unique index covers (RequestFlightProposalId, AgeTypeId, FlightFareRuleTypeId),
            // so the same combination may be stored more than once.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AgeTypeId")
                        .HasColumnType("int");

                    // Both amounts are nullable. A row can exist for a rule whose amount has not
                    // been set; a null amount is not the same as 0.
                    b.Property<decimal?>("FareRuleAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("FareRuleAmountRef")
                        .HasColumnType("decimal(18, 2)");

                    // Here the reference-currency rate is nullable. In
                    // RequestFlightProposalGroupFareRules the same column is non-nullable, so the
                    // same value copied between the two tables must not be null on the group side.
                    b.Property<decimal?>("FareRuleRefCurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // Optional currency. When null, FareRuleAmountRef has no recorded currency.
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

                    b.ToTable("RequestFlightProposalFareRules");
                });

            // Baggage allowances for one flight segment (group detail). The rows are plain
            // children with no uniqueness constraint, so several rows per segment and passenger
            // type are allowed.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // varchar columns in this table store non-Unicode text under the column
                    // collation's code page. Characters outside that code page do not survive a
                    // round trip.
                    b.Property<string>("BaggageID")
                        .HasColumnType("varchar(100)");

                    // Piece count and weight are stored as required text of at most 10 characters,
                    // not as numbers. Any arithmetic needs parsing first, and a value such as "20"
                    // has to fit within the 10 characters.
                    b.Property<string>("BaggagePiece")
                        .IsRequired()
                        .HasColumnType("varchar(10)");

                    b.Property<string>("BaggageType")
                        .HasColumnType("varchar(10)");

                    b.Property<string>("BaggageWeight")
                        .IsRequired()
                        .HasColumnType("varchar(10)");

                    // The unit is kept separately from BaggageWeight, so the same text "20" can
                    // mean different amounts depending on this column.
                    b.Property<string>("BaggageWeightMeasureUnit")
                        .HasColumnType("varchar(50)");

                    // Nullable bit: null, false and true are three distinct states.
                    b.Property<bool?>("IsCalculated")
                        .HasColumnType("bit");

                    b.Property<string>("PassengerType")
                        .HasColumnType("varchar(10)");

                    b.Property<int>("RequestFlightProposalGroupDetailId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("RequestFlightProposalGroupDetailId");

                    b.ToTable("RequestFlightProposalGroupDetailBaggages");
                });

            // One flight segment inside a proposal group, holding airport, airline and time data
            // as free text. It has no foreign keys to the Airports or Airlines tables, so codes
            // here are not checked against them.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Aircraft")
                        .HasColumnType("nvarchar(50)");

                    // datetime has a range starting in 1753 and about 3.33 ms precision.
                    // DateTime.MinValue cannot be stored, and milliseconds are rounded to .000,
                    // .003 or .007.
                    b.Property<DateTime?>("ArrivalDateTime")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("DepartureDateTime")
                        .HasColumnType("datetime");

                    b.Property<string>("DestinationAirportName")
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("DestinationCity")
                        .HasColumnType("nvarchar(50)");

                    // nvarchar(5) for airport and airline codes. A longer code is rejected by SQL
                    // Server with a truncation error rather than being cut.
                    b.Property<string>("DestinationCode")
                        .HasColumnType("nvarchar(5)");

                    // Duration is free text up to 10 characters, not a TimeSpan. Sorting or
                    // summing it needs parsing.
                    b.Property<string>("Duration")
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("FlightClass")
                        .HasColumnType("nvarchar(10)");

                    // FlightID can be long (up to 1000 characters), so it is not indexed. SQL
                    // Server index keys are limited to 1700 bytes for nonclustered indexes, and
                    // nvarchar(1000) can reach 2000 bytes.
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

                    b.ToTable("RequestFlightProposalGroupDetails");
                });

            // Fare-rule amounts at group level, with the same shape as the proposal-level table.
            // The reference rate here is NOT NULL, so every row must carry a rate.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AgeTypeId")
                        .HasColumnType("int");

                    b.Property<decimal?>("FareRuleAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("FareRuleAmountRef")
                        .HasColumnType("decimal(18, 2)");

                    // Non-nullable decimal: when no rate applies, 0 is stored rather than null. A
                    // row with FareRuleRefCurrencyId null can still hold a rate.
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

                    b.ToTable("RequestFlightProposalGroupFareRules");
                });

            // One priced route within a proposal. Prices are per age type (adult, child, infant)
            // with Fare, Tax, Price and Ref variants, and all are nullable, so a missing age type
            // is null rather than 0.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // decimal(18, 2) keeps two fractional digits and up to 16 integer digits. A
                    // value such as 123.456 is stored with two decimals only.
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

                    // Proposal references are varchar here but nvarchar(max) on
                    // RequestFlightProposals. Copying a value that contains non-code-page
                    // characters from the proposal to the group loses those characters. Copying
                    // one longer than 1000 or 5000 characters fails.
                    b.Property<string>("FlightProposalReference")
                        .HasColumnType("varchar(1000)");

                    b.Property<string>("FlightProposalReferenceEx")
                        .HasColumnType("varchar(5000)");

                    // GroupKey is not indexed or unique, so lookups by it scan the proposal's
                    // groups.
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

                    // NumberOfStops is required while TimeOfStops is nullable. A group with stops
                    // can still have an unknown stop time.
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

                    // RouteNo is a plain int with no uniqueness per proposal.
                    // RequestPassengerCoupons matches it by value through
                    // RequestFlightProposalGroupRouteNo, not through a foreign key.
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

                    b.ToTable("RequestFlightProposalGroups");
                });

            // Before and after values of a price change, stored as pairs (X and X_New) for each
            // amount. The unique index on RequestFlightProposalId allows only one such row per
            // proposal, so a later change must update that row rather than add another.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // SumOfMarkup1 and TotalCommissionRef are int while SumOfMarkup2 is
                    // decimal(18, 2). A markup of 12.5 fits the second column but cannot be
                    // represented in the int property.
                    b.Property<int?>("SumOfMarkup1")
                        .HasColumnType("int");

                    b.Property<int?>("SumOfMarkup1_New")
                        .HasColumnType("int");

                    b.Property<decimal?>("SumOfMarkup2")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("SumOfMarkup2_New")
                        .HasColumnType("decimal(18, 2)");

                    // int column: commission values here carry no fractional part.
                    b.Property<int?>("TotalCommissionRef")
                        .HasColumnType("int");

                    b.Property<int?>("TotalCommissionRef_New")
                        .HasColumnType("int");

                    b.Property<decimal?>("TotalPrice")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("TotalPrice_New")
                        .HasColumnType("decimal(18, 2)");

                    b.HasKey("Id");

                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposalPriceChanges");
                });

            // The priced proposal attached to a request. RequestId is unique, so a request has at
            // most one proposal. The proposal parents groups, fare rules, one price-change row,
            // one extra-services row and one refund.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // AdjustmentAmount, ExtraServicesAmount, FinalAmount, RefundableAmount and the
                    // Total columns are non-nullable. A new row stores 0 for any that are not set,
                    // and 0 cannot be told apart from "not computed".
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

                    // Client and provider currency and rate are optional here. They are required
                    // on RequestExtraServices and RequestRefunds, so creating those children needs
                    // values even when the proposal has none.
                    b.Property<decimal?>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int?>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ExtraServicesAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("FinalAmount")
                        .HasColumnType("decimal(18, 2)");

                    // nvarchar(max) is not indexable as a key column. Searching by proposal
                    // reference cannot use an index on this table.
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

                    // Nullable bit: null means charter status is unknown, distinct from false.
                    b.Property<bool?>("IsCharter")
                        .HasColumnType("bit");

                    b.Property<string>("MarketingAirline")
                        .HasColumnType("nvarchar(20)");

                    // ProviderId is required and restricted. A provider cannot be deleted while
                    // any proposal references it.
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

                    // Unique: one proposal per request. A second insert for the same RequestId
                    // fails.
                    b.HasIndex("RequestId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposals");
                });

            // Per-passenger coupon rows, one per route. RequestFlightProposalGroupRouteNo links to
            // a group only by RouteNo value. Nothing in the schema enforces that a group with that
            // number exists.
            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("PNR")
                        .HasColumnType("varchar(30)");

                    // Status is optional. A coupon can be created before any status is set.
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

                    b.ToTable("RequestPassengerCoupons");
                });

            // Passengers of a request. PNR and TicketNo live on both the passenger and its
            // coupons, and the schema does not keep them in step.
            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // AgeType is free text here, while fare-rule tables use the AgeTypes lookup by
                    // id. The two are not linked.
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

                    // Three-character varchar columns for place of birth and issue. Values longer
                    // than 3 characters are rejected.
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

                    b.ToTable("RequestPassengers");
                });

            // A refund for one proposal. Unique indexes make it one-to-one with the proposal and
            // with a client credit entry, so a proposal can be refunded through this table only
            // once.
            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Required despite int?. A refund cannot be saved without a modifying user.
                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    // PenaltyAmount is non-nullable, so a refund with no penalty stores 0.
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

                    b.ToTable("RequestRefunds");
                });

            // The booking request header. It owns passengers, at most one proposal, optional temp
            // drafts, and at most one client credit entry through the filtered unique index below.
            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Passenger counts are required ints with no check constraint. Negative values
                    // and counts that differ from the number of RequestPassengers rows are not
                    // rejected by the schema.
                    b.Property<int>("AdultCount")
                        .HasColumnType("int");

                    b.Property<string>("AlternativeIssueReference")
                        .HasColumnType("varchar(30)");

                    b.Property<int>("ChildCount")
                        .HasColumnType("int");

                    // Optional link to a client credit entry. It is unique only among non-null
                    // values.
                    b.Property<int?>("ClientCreditId")
                        .HasColumnType("int");

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(2000)");

                    // EMail, MobNo and TelNo are NOT NULL. An empty string passes the constraint,
                    // but null does not.
                    b.Property<string>("EMail")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    // MAX is case-insensitive in SQL Server, so nvarchar(MAX) here is the same
                    // type as nvarchar(max) elsewhere.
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

                    // Nullable bit: financial clearing has three states, with null for "not yet
                    // decided".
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

                    // ReqRouteCount is stored separately from the number of proposal groups and is
                    // not checked against it.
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

                    // The filter lets any number of requests have a null ClientCreditId, while a
                    // non-null credit id can appear on only one request. For example, two requests
                    // with null save fine, but two with credit 17 fail. The same credit may still
                    // also be referenced by one extra-services row and one refund, because those
                    // are separate unique indexes.
                    b.HasIndex("ClientCreditId")
                        .IsUnique()
                        .HasFilter("[ClientCreditId] IS NOT NULL");

                    b.HasIndex("ClientId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("RegUserId");

                    b.HasIndex("RequestCreationMethodTypeId");

                    b.HasIndex("RequestStatusTypeId");

                    b.HasIndex("RequestTypeId");

                    // ReservationID is indexed for lookup but not unique. Two requests may share
                    // one reservation id.
                    b.HasIndex("ReservationID");

                    b.HasIndex("TripTypeId");

                    b.ToTable("Requests");
                });

            // Draft or working copy of a request, with each section held as JSON plus an IsChanged
            // flag. RequestId is optional, so a draft can exist before any request.
            modelBuilder.Entity("Domain.Models.Bookings.TempRequestsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Each _IsChanged flag pairs with its _JSON column. The flag is non-nullable
                    // and the JSON is nullable, so a section can be marked changed with no JSON
                    // stored.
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

                    // This table uses datetime2 while the rest of the schema uses datetime. Dates
                    // before 1753, such as DateTime.MinValue, fit here but fail when copied into a
                    // datetime column elsewhere.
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

                    b.ToTable("TempRequests");
                });

            // Ledger of client credit changes. A row can be referenced at most once by each of
            // Requests, RequestExtraServices and RequestRefunds.
            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Amount is signed decimal(18, 2). The schema has no check constraint, so both
                    // credits and debits can be stored here.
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

                    // The client ledger rate is decimal(38, 20). The provider ledger rate in
                    // ProviderCredits is int, so a fractional rate cannot be carried from one to
                    // the other.
                    b.Property<decimal>("ExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // Non-nullable flag: every credit row is explicitly either system-added or
                    // not.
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

                    b.ToTable("ClientCredits");
                });

            // Join between clients and providers with per-pair flags. The composite unique index
            // allows one row per pair.
            modelBuilder.Entity("Domain.Models.Clients.ClientProvidersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAllowedToReserve")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // Required despite int?. Creating a client-provider link needs a modifying
                    // user.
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

                    // Unique (ClientId, ProviderId): adding the same provider to a client twice
                    // fails. The index also serves lookups by ClientId, which is why ClientId has
                    // no separate index.
                    b.HasIndex("ClientId", "ProviderId")
                        .IsUnique();

                    b.ToTable("ClientProviders");
                });

            modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("APIPasswordHash")
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("APIUsername")
                        .HasColumnType("varchar(50)");

                    b.Property<string>("Comment")
                        .HasColumnType("nvarchar(1000)");

                    // CreditAmount is a stored balance, separate from the ClientCredits ledger.
                    // Nothing in the schema keeps the two in step.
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

                    // Timeout is a float (double). It is stored approximately, so a value like 0.1
                    // does not round-trip exactly.
                    b.Property<double>("Timeout")
                        .HasColumnType("float");

                    b.Property<bool>("UseAlternativePNR")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("ModUserId");

                    b.ToTable("Clients");
                });

            modelBuilder.Entity("Domain.Models.Clients.ProviderCreditsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<decimal>("Amount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<DateTime>("ChangeDateTime")
                        .HasColumnType("datetime");

                    b.Property<string>("Comment")
                        .HasColumnType("nvarchar(1000)");

                    // int rate: a provider credit rate has no fractional part. Values from the
                    // decimal(38, 20) rate columns must be whole numbers to fit.
                    b.Property<int>("ExchangeRate")
                        .HasColumnType("int");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // Required despite int?. Saving a provider credit needs a modifying user.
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

                    b.ToTable("ProviderCredits");
                });

            // Supplier account with connection settings. Name is unique, so two providers cannot
            // share a name, and a case-only difference counts as the same name under a
            // case-insensitive collation.
            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // APIKey, Password, URL and Username are plain text columns.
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

                    // IsMultiCurrency and CurrencyId are independent columns. A multi-currency
                    // provider still needs one CurrencyId.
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

                    // Nullable bits: Option1 and Option2 each have three states, and null is not
                    // false.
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

                    // Unique provider name, enforced by the database. A duplicate insert fails
                    // with a key violation.
                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ProviderTypeId");

                    b.ToTable("Providers");
                });

            // Lookup table with Id supplied explicitly (no identity). Inserts must set Id, and
            // code may depend on specific id values.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // char(3) is fixed width. A two-letter value is stored padded with a trailing
                    // space, which matters when comparing in .NET.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("char(3)");

                    b.Property<string>("Title_EN")
                        .IsRequired()
                        .HasColumnType("varchar(30)");

                    // Required English and Persian titles, with the Persian one in nvarchar to
                    // hold Unicode. The English title is varchar.
                    b.Property<string>("Title_FA")
                        .IsRequired()
                        .HasColumnType("nvarchar(30)");

                    b.HasKey("Id");

                    b.ToTable("AgeTypes");
                });

            // Explicit-id lookup. ClientCredits reference it optionally.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.ClientCreditTypesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(30)");

                    b.HasKey("Id");

                    b.ToTable("ClientCreditTypes");
                });

            // Explicit-id lookups for fare-rule calculation method and type. FlightFareRules
            // references both as required, so a listed id cannot be deleted while any rule uses
            // it.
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

                    b.ToTable("FlightFareRuleCalculationMethodTypes");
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

                    b.ToTable("FlightFareRuleCalculationTypes");
                });

            // Explicit-id lookup for fare-rule kinds, used both by rule definitions and by the
            // copied proposal and group fare-rule rows.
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

                    b.ToTable("FlightFareRuleTypes");
                });

            // Explicit-id lookup shared by search rules and search output rules.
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

                    b.ToTable("FlightRuleInclusionTypes");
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

                    b.ToTable("FlightTypes");
                });

            // Languages use explicit ids. Every user references one as a required language.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // char(2): one-letter codes are padded with a space.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("char(2)");

                    b.Property<string>("Name_EN")
                        .IsRequired()
                        .HasColumnType("varchar(30)");

                    b.Property<string>("Name_FA")
                        .IsRequired()
                        .HasColumnType("nvarchar(30)");

                    b.HasKey("Id");

                    b.ToTable("Languages");
                });

            // Provider types use explicit ids. Providers reference them as required.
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

                    b.ToTable("ProviderTypes");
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

                    b.ToTable("RequestCouponStatusTypes");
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

                    b.ToTable("RequestCreationMethodTypes");
                });

            // Unlike the other lookups, Title_EN here is nvarchar rather than varchar.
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

                    b.ToTable("RequestPassengerDocumentTypes");
                });

            // Request statuses are shared by Requests and RequestRefunds. Deletion is restricted
            // from both.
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

                    b.ToTable("RequestStatusTypes");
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

                    b.ToTable("RequestTypes");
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

                    b.ToTable("TripTypes");
                });

            // User groups use explicit ids. Every user references one as required.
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

                    b.ToTable("UserGroups");
                });

            // Individual chat messages. Deleting a chat cascades to its messages.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientUserChatId")
                        .HasColumnType("int");

                    // IsFileMessage and FileMessagePath are independent. A file message may have
                    // no path and a text message may have one, as far as the schema is concerned.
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

                    // Indexed by registration time for time-ordered paging of messages.
                    b.HasIndex("RegDateTime");

                    b.ToTable("ClientUserChatDetails");
                });

            // Chat header per client user, carrying denormalised last-message text and time plus
            // two unanswered flags.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Flag names are used as they stand; they appear in the composite indexes
                    // below.
                    b.Property<bool>("AdminHasUnanwerdChat")
                        .HasColumnType("bit");

                    b.Property<bool>("ClientUserHasUnanwerdChat")
                        .HasColumnType("bit");

                    b.Property<int>("ClientUserId")
                        .HasColumnType("int");

                    b.Property<DateTime>("LastChatRegDateTime")
                        .HasColumnType("datetime");

                    // LastMessageText is NOT NULL. A new chat needs at least an empty string.
                    b.Property<string>("LastMessageText")
                        .IsRequired()
                        .HasColumnType("nvarchar(4000)");

                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.HasKey("Id");

                    b.HasIndex("ClientUserId");

                    b.HasIndex("LastChatRegDateTime");

                    // The composite (flag, LastChatRegDateTime) indexes serve "unanswered chats,
                    // newest first" queries for each side. Changing the flag or time column names
                    // requires updating these indexes.
                    b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                    b.HasIndex("ClientUserHasUnanwerdChat", "LastChatRegDateTime");

                    b.ToTable("ClientUserChats");
                });

            // Per-user denials of client permissions. A row removes one permission from one user.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Unique (ClientUserId, ClientUserPermissionId): a permission is denied to a
                    // user at most once. A second insert fails rather than adding a duplicate.
                    b.HasIndex("ClientUserId", "ClientUserPermissionId")
                        .IsUnique();

                    b.ToTable("ClientUserDisallowPermissions");
                });

            // Explicit-id permission list. Deleting a permission cascades to its denial rows.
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

                    b.ToTable("ClientUserPermissions");
                });

            // Delivery rows for a notification, one per receiver. SeenDateTime stays null until
            // the notification is seen.
            modelBuilder.Entity("Domain.Models.Identities.NotificationUsersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Unique (ReceiverUserId, NotificationId): a notification is delivered to a
                    // user at most once.
                    b.HasIndex("ReceiverUserId", "NotificationId")
                        .IsUnique();

                    b.ToTable("NotificationUsers");
                });

            // Notification body. Deleting it cascades to all its delivery rows.
            modelBuilder.Entity("Domain.Models.Identities.NotificationsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("Notifications");
                });

            // Per-user denials of system permissions, with the same shape and uniqueness as the
            // client-side table.
            modelBuilder.Entity("Domain.Models.Identities.SystemUserDisallowPermissionsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Unique pair: a permission is denied to a system user at most once.
                    b.HasIndex("SystemUserId", "SystemUserPermissionId")
                        .IsUnique();

                    b.ToTable("SystemUserDisallowPermissions");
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

                    b.ToTable("SystemUserPermissions");
                });

            // Users for both back-office and client sides. ClientId is optional, so a user without
            // a client is not tied to any client account.
            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Address")
                        .HasColumnType("nvarchar(500)");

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

                    // Required despite int?, and it references Users itself. Inserting the first
                    // user needs a ModUserId that resolves to an existing row.
                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)");

                    // Required hash of up to 500 characters. An empty string satisfies NOT NULL.
                    b.Property<string>("PasswordHash")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)");

                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.Property<string>("TelNo")
                        .HasColumnType("varchar(15)");

                    // Required time-zone identifier stored as text. Nothing in the schema checks
                    // it against any time-zone list.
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

                    b.HasIndex("ClientId");

                    b.HasIndex("LanguageId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("UserGroupId");

                    // Unique username. Under a case-insensitive collation, "Admin" and "admin"
                    // collide.
                    b.HasIndex("Username")
                        .IsUnique();

                    b.ToTable("Users");
                });

            // Airline reference data. Code, IATA and ICAO are indexed but not unique, so
            // duplicates are allowed.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Callsign")
                        .HasColumnType("varchar(50)");

                    // Code, IATA and ICAO are all optional. An airline may have none of them.
                    b.Property<string>("Code")
                        .HasColumnType("varchar(3)");

                    // CountryId is optional and CountryName is free text. The two are not kept in
                    // step.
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

                    b.ToTable("Airlines");
                });

            // Airports are required to belong to a city. The unique code means one row per
            // three-character code.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Unique: two airports cannot share a code.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.ToTable("Airports");
                });

            // Cities are required to belong to a country. The code is unique across all countries.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("Cities");
                });

            // Both the two- and three-letter country codes are required and each is unique.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CountriesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("Countries");
                });

            // Currencies use explicit ids (no identity). Many tables reference them with Restrict,
            // so a currency in use cannot be deleted.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    // The current rate is stored in the 38,20 format. Changes are recorded
                    // separately in CurrencyChangeHistories with old and new values.
                    b.Property<decimal>("ExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // Required bit; the name is used as it stands.
                    b.Property<bool>("IsBiggerThanLira")
                        .HasColumnType("bit");

                    // Both are required despite nullable CLR types. A currency cannot be saved
                    // without a modification time and user, even on first insert.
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

                    b.ToTable("Currencies");
                });

            // History of rate changes for one currency, deleted together with the currency by
            // cascade.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("CurrencyChangeHistories");
                });

            // History of client and provider rate changes for one exchange-rate rule, deleted with
            // the rule by cascade.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleChangeHistoriesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("CurrencyExchangeRateRuleChangeHistories");
                });

            // Clients a rule applies to. The unique (rule, client) pair prevents listing a client
            // twice for one rule.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleClientsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<int>("CurrencyExchangeRateRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ClientId");

                    b.HasIndex("CurrencyExchangeRateRuleId", "ClientId")
                        .IsUnique();

                    b.ToTable("CurrencyExchangeRateRuleClients");
                });

            // Providers a rule applies to, unique per (rule, provider).
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleProvidersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("CurrencyExchangeRateRuleId")
                        .HasColumnType("int");

                    b.Property<int>("ProviderId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ProviderId");

                    b.HasIndex("CurrencyExchangeRateRuleId", "ProviderId")
                        .IsUnique();

                    b.ToTable("CurrencyExchangeRateRuleProviders");
                });

            // Exchange-rate rule with separate client and provider rates. The IsApply flags are
            // independent of whether any client or provider link rows exist.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Both currencies are optional. A rule can carry a rate with no currency
                    // attached.
                    b.Property<int?>("ClientCurrencyId")
                        .HasColumnType("int");

                    // Rates are non-nullable, so a rule with no client or provider side stores 0.
                    b.Property<decimal>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsApplyClients")
                        .HasColumnType("bit");

                    b.Property<bool>("IsApplyProviders")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // Required despite int?.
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

                    b.ToTable("CurrencyExchangeRateRules");
                });

            // Link from fare rule to airline. There is no unique (rule, airline) index, so the
            // same pair may be stored twice and matched twice.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleAirlinesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AirlineId")
                        .HasColumnType("int");

                    b.Property<int>("FlightFareRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("AirlineId");

                    b.HasIndex("FlightFareRuleId");

                    b.ToTable("FlightFareRuleAirlines");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleClientsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<int>("FlightFareRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ClientId");

                    b.HasIndex("FlightFareRuleId");

                    b.ToTable("FlightFareRuleClients");
                });

            // Origin and destination rows for a fare rule. Each side can be given at airport, city
            // or country level, all optional. Inx orders rows within the rule and is not unique.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int?>("DestinationAirportId")
                        .HasColumnType("int");

                    b.Property<int?>("DestinationCityId")
                        .HasColumnType("int");

                    b.Property<int?>("DestinationCountryId")
                        .HasColumnType("int");

                    b.Property<int>("FlightFareRuleId")
                        .HasColumnType("int");

                    // Inx is a plain int with no uniqueness. Two rows of the same rule may share
                    // an index value.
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

                    b.ToTable("FlightFareRuleOriginDestinations");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleProvidersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("FlightFareRuleId")
                        .HasColumnType("int");

                    b.Property<int>("ProviderId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("FlightFareRuleId");

                    b.HasIndex("ProviderId");

                    b.ToTable("FlightFareRuleProviders");
                });

            // Fare rule definition with per-age values in one currency, optional flight and
            // request date windows, and an order given by Inx.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Per-age values are required decimal(18, 2). They are stored in the rule's
                    // CurrencyId currency, so whether a value means an amount or something else
                    // depends on the calculation type.
                    b.Property<decimal>("AdultValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("ChildValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<int>("CurrencyId")
                        .HasColumnType("int");

                    // Both ends of each date window are optional. A null end leaves that side
                    // open. The schema does not check that From is before To.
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

                    // Inx is required and not unique. Rules sharing a value have no order defined
                    // by the schema.
                    b.Property<int>("Inx")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // Required despite int?.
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

                    b.ToTable("FlightFareRules");
                });

            // Airline links for search output rules, with no uniqueness on the pair.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleAirlinesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AirlineId")
                        .HasColumnType("int");

                    b.Property<int>("FlightSearchOutputRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("AirlineId");

                    b.HasIndex("FlightSearchOutputRuleId");

                    b.ToTable("FlightSearchOutputRuleAirlines");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleClientsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<int>("FlightSearchOutputRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ClientId");

                    b.HasIndex("FlightSearchOutputRuleId");

                    b.ToTable("FlightSearchOutputRuleClients");
                });

            // Origin and destination rows for search output rules, with the same shape as the
            // fare-rule version.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleOriginDestinationsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("FlightSearchOutputRuleOriginDestinations");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleProvidersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("FlightSearchOutputRuleId")
                        .HasColumnType("int");

                    b.Property<int>("ProviderId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("FlightSearchOutputRuleId");

                    b.HasIndex("ProviderId");

                    b.ToTable("FlightSearchOutputRuleProviders");
                });

            // Search output rule. FlightTypeId and FlightRuleInclusionTypeId are required lookups.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("FlightRuleInclusionTypeId")
                        .HasColumnType("int");

                    b.Property<int>("FlightTypeId")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // Required bit: the reverse route is either included or not, with no null
                    // state.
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

                    b.ToTable("FlightSearchOutputRules");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleClientsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<int>("FlightSearchRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ClientId");

                    b.HasIndex("FlightSearchRuleId");

                    b.ToTable("FlightSearchRuleClients");
                });

            // Search rule origin and destination rows. This version has only city and country
            // levels, no airports, plus a required PriorityLevel.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Required priority per row, with no range constraint and no uniqueness.
                    b.Property<int>("PriorityLevel")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("DestinationCityId");

                    b.HasIndex("DestinationCountryId");

                    b.HasIndex("FlightSearchRuleId");

                    b.HasIndex("OriginCityId");

                    b.HasIndex("OriginCountryId");

                    b.ToTable("FlightSearchRuleOriginDestinations");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleProvidersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("FlightSearchRuleId")
                        .HasColumnType("int");

                    b.Property<int>("ProviderId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("FlightSearchRuleId");

                    b.HasIndex("ProviderId");

                    b.ToTable("FlightSearchRuleProviders");
                });

            // Search rule header. Its client and provider links are restricted, while its origin
            // and destination rows cascade.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("FlightSearchRules");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    // Restrict: a client credit entry cannot be deleted while this extra-services
                    // row refers to it.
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

                    // No inverse collection on Users (WithMany()). This pattern repeats for every
                    // ModUser, RegUser and similar user link in this schema.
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

                    // Cascade: deleting a proposal deletes its extra-services row. The proposal's
                    // fare rules, groups and price-change row are Restrict, so the proposal delete
                    // fails while any of those exist.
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

                    // Optional with Restrict. When FareRuleRefCurrencyId is null, no currency row
                    // is involved.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FareRuleRefCurrencyId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FlightFareRuleTypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict: a proposal's fare-rule rows must be removed before the proposal
                    // itself.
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
                    // Restrict: baggage rows must be deleted before their segment, segments before
                    // their group, and groups before their proposal. Deletion has to proceed
                    // bottom-up.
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
                    // One-to-one with Restrict. The price-change row must be removed before its
                    // proposal can be deleted.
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

                    // One-to-one with the request, with Restrict. A request with a proposal cannot
                    // be deleted until the proposal is removed.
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

                    // Cascade: deleting a proposal removes its refund. The refund's ClientCredit
                    // link is Restrict, so the credit entry remains after the cascade.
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
                    // Optional one-to-one. Together with the filtered unique index, a credit entry
                    // links to at most one request, and many requests can have none.
                    b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                        .WithOne("Request")
                        .HasForeignKey("Domain.Models.Bookings.RequestsModel", "ClientCreditId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Restrict: a client with requests cannot be deleted.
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
                    // ClientCurrency and ProviderCurrency have no inverse collection on
                    // CurrenciesModel.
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

                    // No OnDelete is given for this optional link, so EF applies ClientSetNull.
                    // The database FK takes no action, and EF nulls ModUserId only on tracked
                    // drafts when the user is deleted through the context.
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

                    // Cascade: deleting a request deletes its drafts. Passengers and the proposal
                    // are Restrict, so a request with those still cannot be deleted.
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
                    // Optional credit type. A credit entry can exist without one.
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
                    // Cascade: deleting a chat removes all its messages.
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

                    // Cascade: deleting a permission definition removes every denial of it. The
                    // user side is Restrict, so a user with denials cannot be deleted first.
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
                    // Cascade: deleting a notification removes its delivery rows. The receiver and
                    // sender links are Restrict.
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
                    // Optional client link with Restrict. A client that still has users cannot be
                    // deleted.
                    b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                        .WithMany("Users")
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                        .WithMany("Users")
                        .HasForeignKey("LanguageId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Self-reference on Users, required and restricted. A user that is any other
                    // user's ModUser cannot be deleted.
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
                    // Cascade to the history rows only. The currency itself is still blocked from
                    // deletion by every Restrict reference elsewhere.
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
                    // Cascade: deleting an exchange-rate rule removes its history, client links
                    // and provider links.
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

                    // Cascade from fare rule to its airline, client, origin-destination and
                    // provider links. Deleting a rule cleans up all four.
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

                    // Airline and origin-destination links cascade from a search output rule. Its
                    // client and provider links below are Restrict, so those must be removed
                    // before the rule.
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

                    // Restrict, unlike the other child links of this rule. Delete the rule's
                    // client rows explicitly first.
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
                    // Restrict: provider links of a search output rule must be deleted before the
                    // rule.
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

                    // Restrict: client links of a search rule must be removed first. Origin and
                    // destination rows cascade.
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
                    // Restrict: provider links of a search rule must be removed before the rule.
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

            // These blocks only declare the inverse navigations already configured from the
            // dependent side. They add no columns or constraints.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
                {
                    b.Navigation("RequestFlightProposalGroupDetailBaggages");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
                {
                    b.Navigation("RequestFlightProposalGroupDetails");

                    b.Navigation("RequestFlightProposalGroupFareRules");
                });

            // A proposal exposes two single-reference children (extra service and refund) and one
            // price-change row, each one-to-one through the unique indexes above.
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

            // A credit entry can be reached from a request, an extra service and a refund. Each
            // link is separately unique, so one entry may serve all three at once.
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

            // Currencies are referenced from many tables, all with Restrict except the change
            // history. A currency in any of these collections cannot be deleted.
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
