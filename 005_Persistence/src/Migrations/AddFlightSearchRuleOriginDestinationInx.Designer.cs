using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer;
using Microsoft.EntityFrameworkCore;
using Domain;
using Domain.Models.Bookings;
using Domain.Models.ConstDefinitions;
using Domain.Models.Identities;
using Domain.Models.VairableDefinitions;
using Persistence.ApplicationDbContexts;

namespace Persistence.Migrations
{
    public partial class AddFlightSearchRuleOriginDestinationInx : Migration
    {
        /// <summary>
        /// Builds the model EF Core compares against the entity classes when the next migration is
        /// scaffolded. A change made here by hand, and not in the entity configuration, is
        /// overwritten or reported as a spurious difference on the next scaffold. Each entity is
        /// declared twice: first its columns, keys and indexes, then its relationships and
        /// navigations in a second pass lower down. The split means every table exists before any
        /// foreign key points at it.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The product version records which EF Core tooling wrote the snapshot. The maximum
            // identifier length of 128 matches SQL Server's limit on names, so generated index and
            // constraint names longer than that are shortened.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes IDENTITY the default key generation strategy for the whole model. Integer keys
            // marked ValueGeneratedOnAdd get database-assigned values unless an entity says
            // otherwise.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientCreditId")
                        .HasColumnType("int");

                    // Each booking money row records both the client-side and provider-side
                    // currency and rate as they were at the time. Later rate changes in Currencies
                    // or in the exchange-rate rules do not alter amounts already stored.
                    b.Property<decimal>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<string>("Comment")
                        .IsRequired()
                        .HasColumnType("nvarchar(2000)");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // The CLR type is int?, but IsRequired makes the column NOT NULL. Inserting a
                    // row with ModUserId left null fails at the database, even though the property
                    // compiles as nullable. The same pairing of a nullable CLR type with
                    // IsRequired recurs on many ModUserId columns below, and on ModDateTime in
                    // Currencies.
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

                    // A unique index on ClientCreditId makes this a true one-to-one: each client
                    // credit entry can be claimed by at most one extra-services row. Because the
                    // column is NOT NULL, every extra-services row must have its own credit entry.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // The unique index on RequestFlightProposalId allows at most one
                    // extra-services row per flight proposal. A second insert for the same
                    // proposal fails, so adding more services means updating the existing row.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    // Table names are plural and differ from the entity class names, which end in
                    // Model. Raw SQL must use these names.
                    b.ToTable("RequestExtraServices", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AgeTypeId")
                        .HasColumnType("int");

                    // Amounts use decimal(18, 2), so sub-cent results are rounded to two places on
                    // save. For example, 12.345 is stored as 12.35 under SQL Server rounding.
                    b.Property<decimal?>("FareRuleAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("FareRuleAmountRef")
                        .HasColumnType("decimal(18, 2)");

                    // The reference rate is nullable on proposal fare rules but required on group
                    // fare rules. Copying a null rate from here into a group fare rule row fails.
                    b.Property<decimal?>("FareRuleRefCurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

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

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // IDs, pieces and weights are kept as short strings exactly as received, not
                    // as numbers. Sums or comparisons need parsing first.
                    b.Property<string>("BaggageID")
                        .HasColumnType("varchar(100)");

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

                    // IsCalculated is tri-state: null is distinct from false.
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

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.Property<string>("DestinationCode")
                        .HasColumnType("nvarchar(5)");

                    b.Property<string>("Duration")
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("FlightClass")
                        .HasColumnType("nvarchar(10)");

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AgeTypeId")
                        .HasColumnType("int");

                    b.Property<decimal?>("FareRuleAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("FareRuleAmountRef")
                        .HasColumnType("decimal(18, 2)");

                    // Unlike the proposal-level table, this rate is non-nullable. A group fare
                    // rule row always needs a rate, even when FareRuleRefCurrencyId is null.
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

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.Property<string>("FlightProposalReference")
                        .HasColumnType("varchar(1000)");

                    // The extended reference holds up to 5000 non-Unicode characters. Longer
                    // values fail on save, while the proposal-level copies are nvarchar(max).
                    b.Property<string>("FlightProposalReferenceEx")
                        .HasColumnType("varchar(5000)");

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

                    // RouteNo has no unique index, so one proposal may have several groups with
                    // the same route number.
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

                    // Only one price-change row may exist per flight proposal. It carries each old
                    // figure alongside its _New counterpart in the same row, rather than keeping a
                    // history.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposalPriceChanges", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // The adjustment, extra-services, refundable and final amounts are required
                    // decimals, so they default to 0 rather than null when not set.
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

                    b.Property<decimal?>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int?>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ExtraServicesAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("FinalAmount")
                        .HasColumnType("decimal(18, 2)");

                    // At proposal level both references are nvarchar(max), so they have no length
                    // limit, unlike the varchar(1000) and varchar(5000) copies on groups.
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

                    // RefundMethod is free text up to 50 characters, not a lookup key.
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

                    // The unique index on RequestId makes each request own at most one flight
                    // proposal. The relationship further down is configured as one-to-one on the
                    // same column.
                    b.HasIndex("RequestId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposals", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("PNR")
                        .HasColumnType("varchar(30)");

                    // The coupon status is optional, and a status type in use cannot be deleted.
                    b.Property<int?>("RequestCouponStatusTypeId")
                        .HasColumnType("int");

                    // The coupon stores a route number rather than a foreign key to the group row,
                    // so it is matched by value to RequestFlightProposalGroupsModel.RouteNo.
                    // Nothing in the database keeps the two in step.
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

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Place of birth and place of issue hold at most three characters.
                    b.Property<string>("PlaceOfBirth")
                        .HasColumnType("varchar(3)");

                    b.Property<string>("PlaceOfIssue")
                        .HasColumnType("varchar(3)");

                    b.Property<int>("RequestId")
                        .HasColumnType("int");

                    // The document type is optional. Restrict blocks deleting a document type that
                    // passengers use.
                    b.Property<int?>("RequestPassengerDocumentTypeId")
                        .HasColumnType("int");

                    b.Property<string>("TicketNo")
                        .HasColumnType("varchar(50)");

                    b.HasKey("Id");

                    b.HasIndex("RequestId");

                    b.HasIndex("RequestPassengerDocumentTypeId");

                    b.ToTable("RequestPassengers", (string)null);
                });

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

                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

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

                    // The unique index on ClientCreditId means a refund and its client credit
                    // entry are paired one-to-one. Refunding twice needs two separate credit
                    // entries.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // At most one refund row per flight proposal. A second refund for the same
                    // proposal is rejected by the database.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.HasIndex("RequestStatusTypeId");

                    b.ToTable("RequestRefunds", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // The request's ModUserId and RegUserId are nullable with no IsRequired,
                    // unlike most ModUserId columns. A request can be created without a
                    // registering user.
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

                    // ReqRouteCount, like the passenger counts, is stored as given. The database
                    // does not check it against related rows.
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

                    // The unique index on ClientCreditId is filtered to non-null values. Without
                    // the filter, SQL Server would treat NULL as a value and allow only one
                    // request without a credit. With it, any number of requests may have no
                    // credit, but a given credit row can back at most one request.
                    b.HasIndex("ClientCreditId")
                        .IsUnique()
                        .HasFilter("[ClientCreditId] IS NOT NULL");

                    b.HasIndex("ClientId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("RegUserId");

                    b.HasIndex("RequestCreationMethodTypeId");

                    b.HasIndex("RequestStatusTypeId");

                    b.HasIndex("RequestTypeId");

                    // ReservationID is indexed but not unique, so two requests may carry the same
                    // reservation id.
                    b.HasIndex("ReservationID");

                    b.HasIndex("TripTypeId");

                    b.ToTable("Requests", (string)null);
                });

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

                    // The client and provider currency ids are required here, but the matching
                    // exchange rates are nullable. A temp request can carry its currencies before
                    // any rate is recorded.
                    b.Property<int>("ClientCurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal?>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    // Each *_IsChanged flag pairs with the *_JSON column of the same section. It
                    // records per section whether the serialized content was edited, so the four
                    // sections can be tracked independently.
                    b.Property<bool>("GeneralInformation_IsChanged")
                        .HasColumnType("bit");

                    b.Property<string>("GeneralInformation_JSON")
                        .HasColumnType("nvarchar(max)");

                    // The inbound stop count is nullable while the outbound count is required. A
                    // temp request without a return leg can leave it null.
                    b.Property<int?>("InboundStopCount")
                        .HasColumnType("int");

                    b.Property<int>("InfantCount")
                        .HasColumnType("int");

                    b.Property<bool>("ItineraryInfo_IsChanged")
                        .HasColumnType("bit");

                    b.Property<string>("ItineraryInfo_JSON")
                        .HasColumnType("nvarchar(max)");

                    // These timestamps are datetime2, while every other table in this snapshot
                    // uses datetime. datetime2 has a wider date range and finer precision, so
                    // values copied between this table and Requests can lose precision or fail
                    // below the year 1753.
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

                    // The explicit null passed to ToTable means no schema, so the table goes in
                    // the connection's default schema, usually dbo.
                    b.ToTable("TempRequests", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<decimal>("Amount")
                        .HasColumnType("decimal(18, 2)");

                    // ChangeDateTime is separate from RegDateTime, so the moment the credit took
                    // effect can differ from when the row was written.
                    b.Property<DateTime>("ChangeDateTime")
                        .HasColumnType("datetime");

                    // The credit type is optional. Existing rows may have none, and Restrict
                    // blocks deleting a type that is in use.
                    b.Property<int?>("ClientCreditTypeId")
                        .HasColumnType("int");

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<string>("Comment")
                        .HasColumnType("nvarchar(1000)");

                    b.Property<decimal>("ExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // Distinguishes entries written by the system itself from those entered by a
                    // user.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // The unique pair on client and provider allows one settings row per
                    // combination. The composite index also serves lookups by ClientId alone, so
                    // no separate ClientId index is created.
                    b.HasIndex("ClientId", "ProviderId")
                        .IsUnique();

                    b.ToTable("ClientProviders", (string)null);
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

                    // CreditAmount and CreditLimit are stored side by side, and the schema does
                    // not compare them. Any rule keeping the amount within the limit, or honouring
                    // CreditLimitExpirationDate, lives in application code.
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

                    // Timeout is a float, an 8-byte double, so fractional values are allowed. Its
                    // unit is not defined by the schema.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<decimal>("Amount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<DateTime>("ChangeDateTime")
                        .HasColumnType("datetime");

                    b.Property<string>("Comment")
                        .HasColumnType("nvarchar(1000)");

                    // The provider credit's ExchangeRate is an int column, while client credits
                    // use decimal(38, 20). Values here hold whole numbers only.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Provider names are unique. Code that looks providers up by Name can expect
                    // at most one row.
                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ProviderTypeId");

                    b.ToTable("Providers", (string)null);
                });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
                {
                    // Lookup tables under ConstDefinitions have no identity: ids are assigned
                    // explicitly, so the values stay fixed across databases and can be referenced
                    // from code.
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // Age type codes are fixed-length char(3), so shorter codes come back padded
                    // with trailing spaces.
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

            modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // Language codes are char(2) and required.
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

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // Indexed on RegDateTime so messages can be paged in time order without
                    // scanning a whole chat's history.
                    b.HasIndex("RegDateTime");

                    b.ToTable("ClientUserChatDetails", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // The spelling "Unanwerd" is the real column name. Renaming the property
                    // changes the column and the composite indexes built on it.
                    b.Property<bool>("AdminHasUnanwerdChat")
                        .HasColumnType("bit");

                    b.Property<bool>("ClientUserHasUnanwerdChat")
                        .HasColumnType("bit");

                    b.Property<int>("ClientUserId")
                        .HasColumnType("int");

                    // LastChatRegDateTime and LastMessageText duplicate the newest detail row.
                    // They must be updated together with each new message, or chat lists sorted by
                    // this column will be stale.
                    b.Property<DateTime>("LastChatRegDateTime")
                        .HasColumnType("datetime");

                    // LastMessageText is required. A chat row cannot be created before its first
                    // message text is known.
                    b.Property<string>("LastMessageText")
                        .IsRequired()
                        .HasColumnType("nvarchar(4000)");

                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.HasKey("Id");

                    b.HasIndex("ClientUserId");

                    b.HasIndex("LastChatRegDateTime");

                    // This composite index and the next one lead with the unanswered flag and then
                    // the last-chat time. A query filtering on one flag and ordering by
                    // LastChatRegDateTime can be served by a single index range scan.
                    b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                    b.HasIndex("ClientUserHasUnanwerdChat", "LastChatRegDateTime");

                    b.ToTable("ClientUserChats", (string)null);
                });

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

                    // The unique pair means a user can have a given permission disallowed at most
                    // once. Inserting the same pair again fails rather than duplicating it.
                    b.HasIndex("ClientUserId", "ClientUserPermissionId")
                        .IsUnique();

                    b.ToTable("ClientUserDisallowPermissions", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserPermissionsModel", b =>
                {
                    // Permission ids are not identity columns: the ValueGeneratedOnAdd above it is
                    // absent. Every row must be inserted with an explicit Id, typically seeded so
                    // that code can refer to fixed values.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("NotificationId")
                        .HasColumnType("int");

                    b.Property<DateTime>("ReceivedDateTime")
                        .HasColumnType("datetime");

                    b.Property<int>("ReceiverUserId")
                        .HasColumnType("int");

                    // A null SeenDateTime marks a delivery that has not been seen yet.
                    b.Property<DateTime?>("SeenDateTime")
                        .HasColumnType("datetime");

                    b.Property<int>("SenderUserId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("NotificationId");

                    b.HasIndex("SenderUserId");

                    // The unique pair on receiver and notification stops one notification from
                    // being delivered twice to the same user. SenderUserId is not part of the key.
                    b.HasIndex("ReceiverUserId", "NotificationId")
                        .IsUnique();

                    b.ToTable("NotificationUsers", (string)null);
                });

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

                    b.ToTable("Notifications", (string)null);
                });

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

                    // At most one disallow row per system user and permission pair.
                    b.HasIndex("SystemUserId", "SystemUserPermissionId")
                        .IsUnique();

                    b.ToTable("SystemUserDisallowPermissions", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserPermissionsModel", b =>
                {
                    // Same as client permissions: ids are supplied explicitly, not generated.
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

            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Address")
                        .HasColumnType("nvarchar(500)");

                    // ClientId is optional. A user with no client is not tied to any client
                    // account, and the Restrict link below blocks deleting a client that still has
                    // users.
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

                    b.HasIndex("ClientId");

                    b.HasIndex("LanguageId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("UserGroupId");

                    // Usernames are unique across all users, whether or not ClientId is set.
                    b.HasIndex("Username")
                        .IsUnique();

                    b.ToTable("Users", (string)null);
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    // The airline code columns are indexed but not unique, so lookups by Code,
                    // IATA or ICAO can return more than one airline.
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

                    // Airport codes are unique and fixed at three characters. char(3) pads shorter
                    // values with spaces, so a two-letter value reads back with a trailing blank.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.ToTable("Airports", (string)null);
                });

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

                    // City codes are unique and padded to three characters, the same as airports.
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

                    // Both country code columns are separately unique, so no two countries share
                    // either their two-letter or their three-letter code.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.HasIndex("Code3")
                        .IsUnique();

                    b.ToTable("Countries", (string)null);
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
                {
                    // Currency ids are also supplied explicitly, unlike the other tables under
                    // VairableDefinitions, which use identity keys.
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // The currency code is nvarchar(3), variable length, so unlike the char(3)
                    // codes it is not padded.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    // Rates are stored as decimal(38, 20): 18 digits before the point and 20
                    // after. That covers very large and very small ratios. For example,
                    // 0.00002380952380952381 fits at full scale, while a value of 10^18 or more
                    // overflows on save.
                    b.Property<decimal>("ExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // IsBiggerThanLira is a plain flag stored per currency. The schema does not
                    // derive or check it against ExchangeRate.
                    b.Property<bool>("IsBiggerThanLira")
                        .HasColumnType("bit");

                    // ModDateTime is declared DateTime? but marked required, so every currency row
                    // must carry a modification time from the moment it is inserted. This differs
                    // from other tables, where ModDateTime stays null until the first edit.
                    b.Property<DateTime?>("ModDateTime")
                        .IsRequired()
                        .HasColumnType("datetime");

                    // The currency's ModUserId is likewise NOT NULL. A currency row cannot be
                    // created before at least one user exists to reference.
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

                    // Every row keeps both the old and the new rate, so the history reads without
                    // joining neighbouring rows. For example, a change from 1.5 to 1.6 stores 1.5
                    // as OldExchangeRate and 1.6 as NewExchangeRate.
                    b.Property<decimal>("NewExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<decimal>("OldExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("ModUserId");

                    b.ToTable("CurrencyChangeHistories", (string)null);
                });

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

                    // Each change records the client and provider rates side by side, both before
                    // and after. A rule edit that touches only one side still writes all four
                    // values.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<int>("CurrencyExchangeRateRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ClientId");

                    // The unique pair stops one client from being attached to the same
                    // exchange-rate rule twice. The separate ClientId index serves lookups by
                    // client alone.
                    b.HasIndex("CurrencyExchangeRateRuleId", "ClientId")
                        .IsUnique();

                    b.ToTable("CurrencyExchangeRateRuleClients", (string)null);
                });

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

                    // The same one-attachment-per-rule guarantee for providers.
                    b.HasIndex("CurrencyExchangeRateRuleId", "ProviderId")
                        .IsUnique();

                    b.ToTable("CurrencyExchangeRateRuleProviders", (string)null);
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Both currency sides are optional. A rule may constrain only the client
                    // currency, only the provider currency, or neither.
                    b.Property<int?>("ClientCurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // These two flags decide whether the rule applies to clients and providers.
                    // The client and provider link tables list which ones.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AirlineId")
                        .HasColumnType("int");

                    b.Property<int>("FlightFareRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("AirlineId");

                    // The fare-rule link tables have no unique pair, so the same airline, client
                    // or provider may be attached to one rule more than once.
                    b.HasIndex("FlightFareRuleId");

                    b.ToTable("FlightFareRuleAirlines", (string)null);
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

                    b.ToTable("FlightFareRuleClients", (string)null);
                });

            // Fare-rule routes can match at airport, city or country level on each side. All six
            // location columns are nullable, so several levels or none may be filled in on one
            // row.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("FlightFareRuleId")
                        .HasColumnType("int");

                    b.Property<int>("ProviderId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("FlightFareRuleId");

                    b.HasIndex("ProviderId");

                    b.ToTable("FlightFareRuleProviders", (string)null);
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // One value is stored per age type. How each value is applied is decided by
                    // the calculation type and calculation method referenced below.
                    b.Property<decimal>("AdultValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("ChildValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<int>("CurrencyId")
                        .HasColumnType("int");

                    // The flight-date and request-date ranges are each nullable at both ends, so a
                    // rule may be open-ended on either side. Checks like From <= To are not
                    // enforced here.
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

                    // Inx on fare rules is required but not indexed or unique. Any ordering
                    // between rules must sort on it explicitly and break ties itself.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int?>("DestinationAirportId")
                        .HasColumnType("int");

                    b.Property<int?>("DestinationCityId")
                        .HasColumnType("int");

                    b.Property<int?>("DestinationCountryId")
                        .HasColumnType("int");

                    b.Property<int>("FlightSearchOutputRuleId")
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("FlightRuleInclusionTypeId")
                        .HasColumnType("int");

                    b.Property<int>("FlightTypeId")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // IsReverseRouteIncluded is stored per output rule. Search rules have no such
                    // flag.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<int>("FlightSearchRuleId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ClientId");

                    b.HasIndex("FlightSearchRuleId");

                    b.ToTable("FlightSearchRuleClients", (string)null);
                });

            // A route of a search rule can name an origin and a destination only at city or
            // country level. Unlike the fare-rule and output-rule routes, it has no airport
            // columns. Every location column is nullable, so a row with all four null is accepted
            // by the database. What such a row matches is decided by the code that evaluates the
            // rule, not here.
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

                    // Inx is a plain required int with no index and no default in the model. Code
                    // that reads routes in order must sort by it explicitly. Nothing here stops
                    // two routes of the same rule from sharing an Inx value, so ties need a
                    // secondary sort, for example by Id, to be deterministic.
                    b.Property<int>("Inx")
                        .HasColumnType("int");

                    b.Property<int?>("OriginCityId")
                        .HasColumnType("int");

                    b.Property<int?>("OriginCountryId")
                        .HasColumnType("int");

                    // PriorityLevel is also required, and the database does not constrain its
                    // range. Any comparison between rules or routes by priority is done in
                    // application code.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("FlightSearchRules", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    // The credit link is Restrict. A client credit entry cannot be deleted while
                    // an extra-services row uses it, even though deleting the proposal would
                    // remove that row.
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

                    // This is one of the few Cascade deletes on the booking side. Deleting a
                    // flight proposal removes its extra-services row, while the proposal's fare
                    // rules and groups use Restrict and must be removed first.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                        .WithOne("RequestExtraService")
                        .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "RequestFlightProposalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The Navigation calls re-declare navigations already named in HasOne and
                    // WithOne, so the snapshot records them as explicit navigations of this
                    // entity.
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

                    // The reference currency is optional. The foreign key is nullable, and
                    // Restrict keeps a referenced currency from being deleted.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FareRuleRefCurrencyId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FlightFareRuleTypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Fare rules restrict deletion of their proposal. To delete a proposal, its
                    // fare rule rows must be deleted first, then its groups together with their
                    // details, baggages and group fare rules.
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
                    // Baggage rows block deletion of their detail row, so details can only go once
                    // their baggages are gone.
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
                    // Restrict again: group rows block deletion of their proposal. The chain from
                    // proposal to groups, to details, to baggages has to be removed bottom-up.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                        .WithMany("RequestFlightProposalGroups")
                        .HasForeignKey("RequestFlightProposalId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("RequestFlightProposal");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
                {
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

                    // The request link is Restrict. A request that still has a flight proposal
                    // cannot be deleted until the proposal, and everything that restricts it, are
                    // removed first.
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

                    // Deleting a flight proposal cascades to its refund row, the same as for extra
                    // services. The refund's credit entry is not removed with it, because the link
                    // from refund to credit is Restrict on the credit side.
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
                    // This one-to-one link to a client credit is optional: there is no IsRequired
                    // and the column is nullable. The filtered unique index on Requests enforces
                    // the "at most one request per credit" side. Deleting a credit that a request
                    // still points to is refused by Restrict rather than nulling the reference.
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
                    // ClientCurrency and ProviderCurrency both point at the same Currencies table
                    // without an inverse collection. Two separate foreign keys are needed because
                    // client and provider may be priced in different currencies.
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

                    // No OnDelete is given, so EF's default for an optional relationship applies
                    // here. This is ClientSetNull: when the referenced user is deleted while
                    // tracked, EF sets ModUserId to null, instead of the Restrict used on other
                    // ModUser links.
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

                    // TempRequests cascade when their request is deleted. The foreign key is
                    // nullable, so a temp request may also exist without any request.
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
                    // Chat details cascade with their chat. Deleting a chat removes all its
                    // messages, while the users they reference are protected by Restrict.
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

                    // Deleting a permission definition cascades to every disallow row that names
                    // it. Deleting a user is restricted while such rows exist.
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
                    // Notification delivery rows are removed with their notification. The sender
                    // and receiver users themselves are protected by Restrict.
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

                    // Removing a system permission definition deletes all its disallow rows with
                    // it.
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
                    b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                        .WithMany("Users")
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                        .WithMany("Users")
                        .HasForeignKey("LanguageId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Users point at Users through ModUserId, and the column is required. The very
                    // first user row therefore has to reference itself or an already existing id.
                    // The database cannot hold a user with no modifier. Restrict means a user who
                    // last modified another user cannot be deleted while that reference stands.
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
                    // An airline's country is optional, and deleting a referenced country is
                    // restricted.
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
                    // Deleting a currency cascades to its change history. The currency itself is
                    // referenced under Restrict from clients, providers and booking rows, so in
                    // practice deletion only succeeds for an unused currency.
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
                    // History rows go with their rule on delete, like the rule's client and
                    // provider link rows.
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
                    // The client link has no inverse collection on ClientsModel, so clients cannot
                    // navigate to their fare-rule rows.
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

                    // Deleting a fare rule cascades to its routes, airlines, clients and
                    // providers. The referenced airports, cities, countries, airlines, clients and
                    // providers are protected by Restrict.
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

                    // The client and provider links of output rules use Restrict, while their
                    // airline and route links cascade. Deleting an output rule therefore requires
                    // removing its client and provider rows first.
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

                    // Search-rule client and provider links are Restrict, and routes cascade.
                    // Delete the client and provider rows before the rule itself.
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
                    // Search-rule routes reference cities and countries only. There are no airport
                    // navigations on this entity.
                    b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                        .WithMany("ToFlightSearchRuleOriginDestinations")
                        .HasForeignKey("DestinationCityId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                        .WithMany("ToFlightSearchRuleOriginDestinations")
                        .HasForeignKey("DestinationCountryId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Routes, and with them their Inx ordering, are deleted together with their
                    // search rule.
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

            // This trailing pass declares the collection navigations on the principal side. Each
            // name must match the WithMany or WithOne string given in the dependent's relationship
            // above, or the model fails to build.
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

            // Currencies are the principal of many relationships. Every collection here is held
            // back by Restrict, except CurrencyChangeHistories, which cascades.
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
