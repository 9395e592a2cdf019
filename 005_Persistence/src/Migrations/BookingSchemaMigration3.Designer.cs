using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    public partial class BookingSchemaMigration3 : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // SQL Server identifiers are limited to 128 characters. Generated names for keys,
            // indexes and foreign keys that would be longer are shortened to fit.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Integer keys that are marked ValueGeneratedOnAdd become SQL Server IDENTITY columns,
            // so inserts must not supply them. Entities whose Id lacks that marker, such as the
            // ConstDefinitions tables, Currencies and the permission tables, have no IDENTITY and
            // need their ids supplied explicitly.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("ClientCreditId")
                    .HasColumnType("int");

                // Exchange rates use decimal(38, 20), which keeps 20 digits after the point. A
                // rate such as 0.00001234567890123456 is stored exactly, whereas decimal(18, 2)
                // would round it to 0.00.
                b.Property<decimal>("Client_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Client_CurrencyId")
                    .HasColumnType("int");

                b.Property<string>("Comment")
                    .IsRequired()
                    .HasColumnType("nvarchar(2000)");

                // datetime rounds to increments of .000, .003 or .007 s and rejects dates before
                // 1753-01-01. Passing DateTime.MinValue fails on save.
                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The property is nullable in C#, but IsRequired makes the column NOT NULL. Saving
                // with a null ModUserId fails, even on first insert.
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

                // Unique, so each client credit belongs to at most one extra-service row.
                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                // Unique, so a proposal has at most one extra-service row.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                // Passing null as the schema puts the table in the database's default schema.
                b.ToTable("RequestExtraServices", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Age type and rule type are required per fare rule. Deleting either lookup row is
                // blocked while fare rules use it.
                b.Property<int>("AgeTypeId")
                    .HasColumnType("int");

                // Money amounts are decimal(18, 2), so values have at most 16 digits before the
                // point and are rounded to cents. For example, 12.345 is stored as 12.35.
                b.Property<decimal?>("FareRuleAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("FareRuleAmountRef")
                    .HasColumnType("decimal(18, 2)");

                // Nullable here. On the group-level fare rules the matching column is non-nullable
                // and defaults to 0 when not set.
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

                // Non-unique, so a proposal can carry many fare rules.
                b.HasIndex("RequestFlightProposalId");

                b.ToTable("RequestFlightProposalFareRules", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // varchar stores non-Unicode text, so characters outside the column's code page
                // are replaced when stored. Free text that needs any script uses nvarchar instead.
                b.Property<string>("BaggageID")
                    .HasColumnType("varchar(100)");

                b.Property<int>("BaggagePiece")
                    .HasColumnType("int");

                b.Property<string>("BaggageType")
                    .HasColumnType("varchar(10)");

                // float is approximate. A weight of 23.1 may come back as 23.099999999999998, so
                // compare values with a tolerance rather than with equality.
                b.Property<double>("BaggageWeight")
                    .HasColumnType("float");

                b.Property<string>("BaggageWeightMeasureUnit")
                    .HasColumnType("varchar(50)");

                b.Property<bool?>("IsCalculated")
                    .HasColumnType("bit");

                b.Property<string>("PassengerType")
                    .HasColumnType("varchar(10)");

                b.Property<int>("RequestFlightProposalGroupDetailId")
                    .HasColumnType("int");

                b.HasKey("Id");

                // Non-unique, so a detail row can have any number of baggage rows.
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

                // Up to 1000 Unicode characters.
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

                // Non-unique, so a group can have many details.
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

                // Non-nullable, so a group fare rule always stores a rate, and 0 when none is
                // given, even if FareRuleRefCurrencyId is null.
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

                // Non-unique, so a group can carry many fare rules.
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

                // This is 5000 characters, which is shorter than the 6000 allowed on the proposal.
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

                // NumberOfStops is required, while TimeOfStops is nullable.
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

                // RouteNo is a required int with no index or uniqueness. Two groups of one
                // proposal can share a number.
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

                // Non-unique, so a proposal can have many groups.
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

                // Stored as an int, so any fraction of this sum is dropped.
                b.Property<int?>("SumOfMarkup1")
                    .HasColumnType("int");

                b.Property<int?>("SumOfMarkup1_New")
                    .HasColumnType("int");

                b.Property<decimal?>("SumOfMarkup2")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("SumOfMarkup2_New")
                    .HasColumnType("decimal(18, 2)");

                // Stored as an int, so any fraction of the commission is dropped.
                b.Property<int?>("TotalCommissionRef")
                    .HasColumnType("int");

                b.Property<int?>("TotalCommissionRef_New")
                    .HasColumnType("int");

                b.Property<decimal?>("TotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("TotalPrice_New")
                    .HasColumnType("decimal(18, 2)");

                b.HasKey("Id");

                // Unique, so a proposal has at most one price-change row.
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

                // These amounts are non-nullable and default to 0 when not set, whereas the
                // per-age price fields above are nullable.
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

                b.Property<string>("FlightProposalReference")
                    .HasColumnType("varchar(1000)");

                // This is 6000 characters here but 5000 on groups, so a value copied down to a
                // group can be too long.
                b.Property<string>("FlightProposalReferenceEx")
                    .HasColumnType("varchar(6000)");

                b.Property<decimal?>("InfantFareRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantPriceRef")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("InfantTaxRef")
                    .HasColumnType("decimal(18, 2)");

                // Nullable, so unknown is distinct from false.
                b.Property<bool?>("IsCharter")
                    .HasColumnType("bit");

                b.Property<bool>("IsPendingIssuance")
                    .HasColumnType("bit");

                b.Property<string>("MarketingAirline")
                    .HasColumnType("varchar(20)");

                // Nullable int with no unit given in the schema.
                b.Property<int?>("PendingIssuanceMaxWait")
                    .HasColumnType("int");

                // Required, so a provider cannot be deleted while proposals refer to it.
                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.Property<decimal?>("Provider_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int?>("Provider_CurrencyId")
                    .HasColumnType("int");

                b.Property<string>("RefundMethod")
                    .HasColumnType("varchar(50)");

                b.Property<decimal>("RefundableAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("RequestId")
                    .HasColumnType("int");

                b.Property<string>("Route")
                    .HasColumnType("varchar(200)");

                b.Property<string>("System")
                    .HasColumnType("varchar(20)");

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

                // Unique, so each request has at most one flight proposal.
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

                // PNR and TicketNo are optional per coupon. The passenger row carries its own
                // copies, which are not linked to these.
                b.Property<string>("PNR")
                    .HasColumnType("varchar(30)");

                // Nullable, so a coupon can exist with no status.
                b.Property<int?>("RequestCouponStatusTypeId")
                    .HasColumnType("int");

                // This is a route number stored as a plain int, with no foreign key to a group, so
                // nothing checks it against an existing RouteNo.
                b.Property<int>("RequestFlightProposalGroupRouteNo")
                    .HasColumnType("int");

                b.Property<int>("RequestPassengerId")
                    .HasColumnType("int");

                b.Property<string>("TicketNo")
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("RequestCouponStatusTypeId");

                // Non-unique, so a passenger can have many coupons.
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

                // Optional alternative PNR. The Clients.UseAlternativePNR flag is a separate
                // column with no constraint tying the two together.
                b.Property<string>("AlternativePNR")
                    .HasColumnType("varchar(30)");

                b.Property<DateTime?>("DateOfBirth")
                    .HasColumnType("datetime");

                b.Property<string>("DocumentNumber")
                    .HasColumnType("varchar(25)");

                // English name fields use nvarchar, so characters outside the code page are kept.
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

                // Three-character varchar, so a longer value fails on save with a truncation
                // error.
                b.Property<string>("PlaceOfBirth")
                    .HasColumnType("varchar(3)");

                b.Property<string>("PlaceOfIssue")
                    .HasColumnType("varchar(3)");

                b.Property<int>("RequestId")
                    .HasColumnType("int");

                // Nullable, so a passenger can be saved without a document type.
                b.Property<int?>("RequestPassengerDocumentTypeId")
                    .HasColumnType("int");

                b.Property<string>("TicketNo")
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                // Non-unique, so a request can have many passengers.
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

                // The column is NOT NULL despite the int? type, so a refund row cannot be saved
                // until a modifying user is set.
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

                // Unique, so each client credit belongs to at most one refund.
                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                // Unique, so a proposal has at most one refund row.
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

                // Passenger counts are required ints with no check, so zero or a negative value is
                // accepted by the schema.
                b.Property<int>("AdultCount")
                    .HasColumnType("int");

                b.Property<string>("AlternativeIssueReference")
                    .HasColumnType("varchar(30)");

                b.Property<int>("ChildCount")
                    .HasColumnType("int");

                // Optional. The uniqueness is enforced by the filtered index further down.
                b.Property<int?>("ClientCreditId")
                    .HasColumnType("int");

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<string>("Description")
                    .HasColumnType("nvarchar(2000)");

                // Required and non-Unicode, with a maximum of 100 characters.
                b.Property<string>("EMail")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                // MAX allows text beyond the 4000-character nvarchar limit. It is stored off-row
                // when large.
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

                // MobNo and TelNo here are required and allow 20 characters. On Users the same
                // columns are optional and capped at 15, so a value copied from a request can be
                // too long for a user.
                b.Property<string>("MobNo")
                    .IsRequired()
                    .HasColumnType("varchar(20)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // ModUserId is optional here, unlike on many other tables, so a request can be
                // saved before anyone modifies it.
                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<string>("Reference")
                    .HasColumnType("varchar(30)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                // Optional, so requests may be created without a registering user.
                b.Property<int?>("RegUserId")
                    .HasColumnType("int");

                // Required int with no constraint.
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

                // The filter keeps this unique index from counting NULLs. Without it, SQL Server
                // allows only one row with a NULL ClientCreditId. With it, any number of requests
                // can have no credit, while each credit is still linked to at most one request.
                b.HasIndex("ClientCreditId")
                    .IsUnique()
                    .HasFilter("[ClientCreditId] IS NOT NULL");

                b.HasIndex("ClientId");

                b.HasIndex("ModUserId");

                b.HasIndex("RegUserId");

                b.HasIndex("RequestCreationMethodTypeId");

                b.HasIndex("RequestStatusTypeId");

                b.HasIndex("RequestTypeId");

                // ReservationID is indexed for lookup but is not unique. More than one request can
                // share a value.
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

                b.Property<int>("ClientCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal?>("ClientExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                // Non-null bit. A new row stores false unless it is set.
                b.Property<bool>("GeneralInformation_IsChanged")
                    .HasColumnType("bit");

                // Each section of the temporary request is held as JSON text. The matching
                // _IsChanged flag is a separate non-null bit, so both must be written together.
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

                // TempRequests uses datetime2 here while the other tables use datetime. datetime
                // rounds to about 1/300 s and starts at 1753, so the same DateTime can come back
                // slightly different from the two kinds of column.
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

                // Both currency ids are required, while their rates are nullable.
                b.Property<int>("ProviderCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal?>("ProviderExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                // This is datetime2, unlike RegDateTime on the other tables. Comparing or copying
                // values between them can differ by the datetime rounding.
                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime2");

                // Nullable, so a temporary request can exist before any real request. Once it is
                // set, deleting that request removes this row.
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

            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Two-decimal amount. Its sign and meaning are up to the code that writes the
                // credit.
                b.Property<decimal>("Amount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<DateTime>("ChangeDateTime")
                    .HasColumnType("datetime");

                // Nullable, so a credit can exist without a type.
                b.Property<int?>("ClientCreditTypeId")
                    .HasColumnType("int");

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                // The rate on a client credit keeps 20 decimal places. The provider-credit table
                // stores its rate as int.
                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // Non-null bit that marks rows created automatically rather than by a user.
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

                // Non-unique, so a client can have many credit rows.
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

                // Non-null flags that default to false on a new row.
                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<bool>("IsAllowedToReserve")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so every client-provider link
                // needs a ModUserId from the start.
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

                // A composite unique index, so a client can be linked to a given provider only
                // once. The single-column ProviderId index above covers lookups by provider alone,
                // which this index cannot serve because ClientId leads.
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

                // Stores a hash, up to 500 characters.
                b.Property<string>("APIPasswordHash")
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("APIUsername")
                    .HasColumnType("varchar(50)");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                // CreditAmount and CreditLimit are non-null. CreditLimitExpirationDate is
                // optional.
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

                // The column is NOT NULL despite the int? type, so creating a client requires a
                // ModUserId that points at an existing user.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                // float is approximate. A Timeout value read back may differ in its last digits
                // from the value written.
                b.Property<double>("Timeout")
                    .HasColumnType("float");

                b.Property<bool>("UseAlternativePNR")
                    .HasColumnType("bit");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                b.ToTable("Clients", (string)null);

                // Turning off the OUTPUT clause makes EF Core read back generated values for
                // Clients another way. SQL Server rejects a plain OUTPUT clause on a table that
                // has triggers, so this setting has to stay in line with the table as it exists in
                // the database.
                b.HasAnnotation("SqlServer:UseSqlOutputClause", false);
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

                // This column is an int, so any rate stored here loses its fraction. For example,
                // 1.75 is truncated to 1.
                b.Property<int>("ExchangeRate")
                    .HasColumnType("int");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so a ModUserId is required on
                // insert.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ModUserId");

                // Non-unique, so a provider can have many credit rows.
                b.HasIndex("ProviderId");

                b.ToTable("ProviderCredits", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Up to 2000 Unicode characters.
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

                // Non-null flag.
                b.Property<bool>("IsMultiCurrency")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so a ModUserId is required on
                // insert.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                // Nullable flags. A null value is a third state distinct from false.
                b.Property<bool?>("Option1")
                    .HasColumnType("bit");

                b.Property<bool?>("Option2")
                    .HasColumnType("bit");

                b.Property<string>("Password")
                    .HasColumnType("nvarchar(100)");

                // Required, so a provider always has a type. The type cannot be deleted while
                // providers use it.
                b.Property<int>("ProviderTypeId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                // nvarchar(max) has no length limit.
                b.Property<string>("URL")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Username")
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                // Provider names must be unique. Because the column is varchar, comparison follows
                // the database collation, so with a case-insensitive collation names that differ
                // only in case collide.
                b.HasIndex("Name")
                    .IsUnique();

                b.HasIndex("ProviderTypeId");

                b.ToTable("Providers", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
            {
                // There is no identity here, so ids are assigned explicitly. Code that matches on
                // these ids depends on them staying fixed.
                b.Property<int>("Id")
                    .HasColumnType("int");

                // char(3) is fixed length, so a two-letter value comes back padded with a trailing
                // space.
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

                // The table holds fixed lookup rows keyed by explicit ids.
                b.ToTable("AgeTypes", (string)null);
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.CalendarTypesModel", b =>
            {
                // The id is assigned explicitly, with no identity.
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
                // The id is assigned explicitly, with no identity.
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

                // char(2) is fixed length, so a one-letter value is padded with a space.
                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("char(2)");

                b.Property<string>("Culture")
                    .IsRequired()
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

                // Required. A user who owns messages cannot be deleted, because the link is
                // Restrict.
                b.Property<int>("MessageOwnerUserId")
                    .HasColumnType("int");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                // Optional text, so a file message can have none. FileMessagePath is optional as
                // well.
                b.Property<string>("Text")
                    .HasColumnType("nvarchar(4000)");

                b.HasKey("Id");

                b.HasIndex("ClientUserChatId");

                b.HasIndex("MessageOwnerUserId");

                b.HasIndex("ModUserId");

                // Indexed so a chat's messages can be listed or paged by time without a full scan.
                b.HasIndex("RegDateTime");

                b.ToTable("ClientUserChatDetails", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Non-null flag, and false on a new row unless it is set. It leads the composite
                // index below.
                b.Property<bool>("AdminHasUnanwerdChat")
                    .HasColumnType("bit");

                b.Property<bool>("ClientUserHasUnanwerdChat")
                    .HasColumnType("bit");

                b.Property<int>("ClientUserId")
                    .HasColumnType("int");

                // Non-null, and indexed alone as well as behind each unanswered flag.
                b.Property<DateTime>("LastChatRegDateTime")
                    .HasColumnType("datetime");

                // Required, so a chat row cannot be created before it has a message text.
                b.Property<string>("LastMessageText")
                    .IsRequired()
                    .HasColumnType("nvarchar(4000)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ClientUserId");

                // Indexed so chats can be ordered by their latest message time.
                b.HasIndex("LastChatRegDateTime");

                // This composite index serves lookups that filter on the admin-unanswered flag and
                // order or range over LastChatRegDateTime. The flag is the leading column, so a
                // query on the time alone uses the index declared just above instead.
                b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                // This is the same pattern as the admin index, for the client-side unanswered
                // flag.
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

                // Unique per user and permission, so the same permission cannot be disallowed
                // twice for one client user.
                b.HasIndex("ClientUserId", "ClientUserPermissionId")
                    .IsUnique();

                b.ToTable("ClientUserDisallowPermissions", (string)null);
            });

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

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("NotificationId")
                    .HasColumnType("int");

                // Non-null, so the delivery time is set on insert. SeenDateTime stays null until
                // the notification is seen.
                b.Property<DateTime>("ReceivedDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("ReceiverUserId")
                    .HasColumnType("int");

                // A null value means the receiver has not seen the notification yet.
                b.Property<DateTime?>("SeenDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("SenderUserId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("NotificationId");

                b.HasIndex("SenderUserId");

                // Unique per receiver and notification, so a notification reaches each receiver at
                // most once. Sending it again to the same user fails on insert.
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

                // Required, so the sender of a notification must exist, and deleting that user is
                // blocked.
                b.Property<int>("RegUserId")
                    .HasColumnType("int");

                // Required, up to 4000 Unicode characters, which is the nvarchar limit below MAX.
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

                // Unique per user and permission, so a system user cannot hold the same disallow
                // row twice.
                b.HasIndex("SystemUserId", "SystemUserPermissionId")
                    .IsUnique();

                b.ToTable("SystemUserDisallowPermissions", (string)null);
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserPermissionsModel", b =>
            {
                // The id is assigned explicitly. Disallow rows reference it and cascade when it is
                // deleted.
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

                // Calendar, language and group are all required, and each one blocks deletion of
                // its lookup row while users use it.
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

                // Optional, with a maximum of 15 characters, which is shorter than on Requests.
                b.Property<string>("MobNo")
                    .HasColumnType("varchar(15)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL and is a required self-reference on Users. Every user row
                // must point at a user id that already exists when it is inserted.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)");

                // Required hash field of up to 500 characters.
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

                // Usernames must be unique. Whether case matters follows the database collation.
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

                // Airline Code, IATA and ICAO are indexed for lookup but are not unique, so
                // duplicates are allowed and a lookup can return several rows.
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

                // Required, so an airport always belongs to a city. A city with airports cannot be
                // deleted, because the link is Restrict.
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

                // Airport codes are unique. The column is char(3), so a shorter code is padded
                // with spaces when stored.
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

                // Required, so a city always belongs to a country. A country with cities or
                // airlines cannot be deleted.
                b.Property<int>("CountryId")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                // City codes are unique and fixed at three characters.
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

                // Both the two-letter and three-letter country codes are unique, each on its own
                // index.
                b.HasIndex("Code")
                    .IsUnique();

                b.HasIndex("Code3")
                    .IsUnique();

                b.ToTable("Countries", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                // Currency ids are not generated, so every new currency needs an explicit Id. Many
                // tables point to it with Restrict.
                b.Property<int>("Id")
                    .HasColumnType("int");

                // nvarchar(3), unlike the char codes elsewhere, so a code keeps its exact length
                // without padding.
                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("nvarchar(3)");

                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<bool>("IsBiggerThanLira")
                    .HasColumnType("bit");

                // The column is NOT NULL despite the DateTime? type, so a currency needs a
                // ModDateTime on insert, not only on change.
                b.Property<DateTime?>("ModDateTime")
                    .IsRequired()
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so a currency needs a ModUserId on
                // insert.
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

                // The old and new rates are both stored, so each row records one change in full.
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

                // These are client and provider old and new rates at full 20-decimal precision.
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

                // Unique pair, so a client is attached to a given rate rule at most once.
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

                // Unique pair, so a provider is attached to a given rate rule at most once.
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

                // Nullable, so a rate rule can apply without naming a client currency. Both rates
                // below are still non-null.
                b.Property<int?>("ClientCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ClientExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                // These flags decide whether the rule is used for clients or providers. The link
                // tables below hold which ones.
                b.Property<bool>("IsApplyClients")
                    .HasColumnType("bit");

                b.Property<bool>("IsApplyProviders")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so a ModUserId is required on
                // insert.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<int?>("ProviderCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ProviderExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                // Required, up to 50 Unicode characters.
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
                // The rule and airline pair is not unique, so duplicate links can be saved.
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

                b.ToTable("FlightFareRuleAirlines", (string)null);
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleClientsModel", b =>
            {
                // The rule and client pair is not unique, so duplicate links can be saved.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // All origin and destination columns are nullable. Inx is the only non-null field
                // besides the rule link.
                b.Property<int?>("DestinationAirportId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCityId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCountryId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleId")
                    .HasColumnType("int");

                // Inx is a plain int with no index or uniqueness, so nothing here stops two rows
                // of the same rule from sharing a value.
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
                // There is no unique index on the rule and provider pair, so the same provider can
                // be linked to a fare rule more than once.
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

                // Values per age type are non-null decimals with two places, and default to 0 when
                // not set.
                b.Property<decimal>("AdultValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("ChildValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                // Flight and request date ranges are nullable. Either end can be left open.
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

                b.Property<int>("Inx")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so a ModUserId is required on
                // insert.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("RequestDateFrom")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("RequestDateTo")
                    .HasColumnType("datetime");

                // Required, up to 50 Unicode characters. It is not unique.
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

                // Required, and blocks deleting the inclusion type while rules use it.
                b.Property<int>("FlightRuleInclusionTypeId")
                    .HasColumnType("int");

                b.Property<int>("FlightTypeId")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                // Non-null flag stored alongside the rule's inclusion and flight type.
                b.Property<bool>("IsReverseRouteIncluded")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so a ModUserId is required on
                // insert.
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

                // PriorityLevel is a required int with no constraint. Its meaning and range are
                // set by the code that reads it.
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

                // Required, and blocks deleting the inclusion type while rules use it.
                b.Property<int>("FlightRuleInclusionTypeId")
                    .HasColumnType("int");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The column is NOT NULL despite the int? type, so a ModUserId is required on
                // insert.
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
                // Together with the unique index on ClientCreditId, this makes the link
                // one-to-one. A credit row can back at most one extra service, and inserting a
                // second one with the same credit fails on the index.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("RequestExtraService")
                    .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Required, unlike on proposals, so an extra-service row always names its client
                // currency.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("Client_RequestExtraServices")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The users table has no collection for this link. The relationship exists only
                // from this side.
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

                // This is the only cascade out of a proposal besides the refund one. Deleting a
                // RequestFlightProposal also deletes its extra-service row. Its fare rules, groups
                // and price change use Restrict, so those rows must be removed first or the delete
                // fails.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestExtraService")
                    .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // These Navigation calls register the reference properties named in HasOne above,
                // so EF can load them through these names.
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

                // The reference currency is optional here because FareRuleRefCurrencyId is
                // nullable. A fare rule with no reference currency is valid.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FareRuleRefCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Restrict, so proposal-level fare rules must be removed before the proposal.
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
                // Baggage rows must be removed before their detail row.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", "RequestFlightProposalGroupDetail")
                    .WithMany("RequestFlightProposalGroupDetailBaggages")
                    .HasForeignKey("RequestFlightProposalGroupDetailId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestFlightProposalGroupDetail");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                // Details must be removed before their group.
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
                // Restrict, so groups must be removed before the proposal. Their details and
                // baggages are also Restrict, so deletion has to run from the deepest child
                // upward.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithMany("RequestFlightProposalGroups")
                    .HasForeignKey("RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                // The unique index on RequestFlightProposalId allows only one price-change row per
                // proposal. A later change has to update that row rather than add another.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestFlightProposalPriceChanges")
                    .HasForeignKey("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                // Optional because Client_CurrencyId is nullable on proposals. The extra-service
                // and refund tables make the same link required.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("RequestFlightProposals_Client")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                // Required, so every proposal names a provider that exists.
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("RequestFlightProposals")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Optional because Provider_CurrencyId is nullable on proposals.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                    .WithMany("RequestFlightProposals_Provider")
                    .HasForeignKey("Provider_CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                // The unique index on RequestId makes this one-to-one, so each request has at most
                // one flight proposal. Adding a second proposal for a request fails.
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
                // Optional, so a coupon with a null status has no link.
                b.HasOne("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", "RequestCouponStatusType")
                    .WithMany("RequestPassengerCoupons")
                    .HasForeignKey("RequestCouponStatusTypeId")
                    .OnDelete(DeleteBehavior.Restrict);

                // Required, so coupons must be removed before their passenger.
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
                // Restrict, so passengers, and before them their coupons, must be removed before
                // the request.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                    .WithMany("RequestPassengers")
                    .HasForeignKey("RequestId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Optional, so a passenger with a null document type has no link.
                b.HasOne("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", "RequestPassengerDocumentType")
                    .WithMany("RequestPassengers")
                    .HasForeignKey("RequestPassengerDocumentTypeId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("Request");

                b.Navigation("RequestPassengerDocumentType");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
            {
                // This is one-to-one with a credit through the unique index on ClientCreditId. The
                // same credit row cannot be shared by two refunds.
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

                // Deleting a proposal also deletes its refund row. The refund's ClientCredit link
                // is Restrict, so the credit row stays behind and keeps its unique slot.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestRefund")
                    .HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // The refund's own status uses the same lookup as requests.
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
                // This link is optional and one-to-one. The filtered unique index allows many
                // requests without a credit but only one request per credit. One credit row can,
                // however, be linked from a request, an extra service and a refund at the same
                // time, because each uses its own table.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("Request")
                    .HasForeignKey("Domain.Models.Bookings.RequestsModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.Restrict);

                // Restrict, so a client with requests cannot be deleted.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("Requests")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                // Both RegUser and ModUser point to Users without a collection on the user side.
                // Each blocks deleting the user it names.
                b.HasOne("Domain.Models.Identities.UsersModel", "RegUser")
                    .WithMany()
                    .HasForeignKey("RegUserId")
                    .OnDelete(DeleteBehavior.Restrict);

                // Required, with Restrict.
                b.HasOne("Domain.Models.ConstDefinitions.RequestCreationMethodTypesModel", "RequestCreationMethodType")
                    .WithMany("Requests")
                    .HasForeignKey("RequestCreationMethodTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The status type is required on requests and refunds alike, so a status row in
                // use cannot be deleted.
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

                // The trip type is shared with temp requests, and both links block its deletion.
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
                // The currency has no collection back to temp requests, so this relationship is
                // reachable only from the temp request side.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency")
                    .WithMany()
                    .HasForeignKey("ClientCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Restrict, so a client with temp requests cannot be deleted.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("TempRequests")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // No delete behaviour is given here, so the EF Core default for an optional
                // relationship applies. EF sets ModUserId to null on tracked rows, while the
                // database itself takes no action.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId");

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency")
                    .WithMany()
                    .HasForeignKey("ProviderCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Restrict, so a provider with temp requests cannot be deleted.
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("TempRequests")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Deleting a Request deletes its TempRequests rows. The delete is still blocked
                // while the request has a proposal, passengers or a credit link, because those
                // relationships are Restrict.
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

                // Restrict, so a client with credit rows cannot be deleted.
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
                // Restrict on both sides, so neither the client nor the provider can be deleted
                // while they are linked.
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
                // Required, so a currency in use by a client cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("Clients")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Required, so deleting a user who last modified a client is blocked.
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

                // Restrict, so a provider with credit rows cannot be deleted.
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
                // Required, so a currency in use by a provider cannot be deleted.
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
                // Deleting a chat deletes all of its messages.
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
                // Required. A user with chats cannot be deleted, because chats do not cascade from
                // users.
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                    .WithMany()
                    .HasForeignKey("ClientUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("ClientUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
            {
                // Required. A user with disallow rows cannot be deleted.
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                    .WithMany()
                    .HasForeignKey("ClientUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Deleting a client permission deletes every disallow row that points to it.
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
                // Deleting a notification deletes its per-user delivery rows. The users named in
                // those rows stay, because their links are Restrict.
                b.HasOne("Domain.Models.Identities.NotificationsModel", "Notification")
                    .WithMany("NotificationUsers")
                    .HasForeignKey("NotificationId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Restrict on receiver and sender alike, so either user blocks their own deletion
                // while delivery rows exist.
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
                // Required, and blocks deleting the registering user.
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

                // Required. A system user with disallow rows cannot be deleted.
                b.HasOne("Domain.Models.Identities.UsersModel", "SystemUser")
                    .WithMany()
                    .HasForeignKey("SystemUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Deleting a system permission deletes every disallow row that points to it.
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
                // Required lookups, so each row in use blocks its own deletion.
                b.HasOne("Domain.Models.ConstDefinitions.CalendarTypesModel", "CalendarType")
                    .WithMany("Users")
                    .HasForeignKey("CalendarTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Optional, so a user row may exist with no client. Deleting a client is blocked
                // while any user points to it.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("Users")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                    .WithMany("Users")
                    .HasForeignKey("LanguageId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // A required self-reference with Restrict. A user cannot be deleted while any user
                // row names it as ModUser, and that includes its own row if it points at itself.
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
                // Optional country. An airline with a null CountryId is valid. CountryName is a
                // separate free-text column and is not kept in step with this link.
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country")
                    .WithMany("Airlines")
                    .HasForeignKey("CountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                // Required, so a city with airports cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "City")
                    .WithMany("Airports")
                    .HasForeignKey("CityId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("City");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
            {
                // Required, so a country with cities cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country")
                    .WithMany("Cities")
                    .HasForeignKey("CountryId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                // Required, so a user who modified a currency cannot be deleted.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
            {
                // Deleting a currency deletes its rate-change history. The delete is still blocked
                // while any client, provider, proposal, fare rule, refund or extra service points
                // to it, because those links are Restrict.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("CurrencyChangeHistories")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Required, so history rows keep their modifying user from being deleted.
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
                // Deleting a rate rule deletes its change history together with the client and
                // provider links below.
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule")
                    .WithMany("CurrencyExchangeRateRuleChangeHistories")
                    .HasForeignKey("CurrencyExchangeRateRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Required, so history rows keep their modifying user from being deleted.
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
                // Restrict, so a client attached to any rate rule cannot be deleted until the link
                // rows go.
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

                // Restrict, so a provider attached to any rate rule cannot be deleted until the
                // link rows go.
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
                // Optional, so a rule with a null ClientCurrencyId has no currency link.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency")
                    .WithMany()
                    .HasForeignKey("ClientCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Optional, so a rule with a null ProviderCurrencyId has no currency link.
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
                // Restrict, so an airline used by a fare rule cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.AirlinesModel", "Airline")
                    .WithMany("FlightFareRuleAirlines")
                    .HasForeignKey("AirlineId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Deleting a fare rule deletes its airline, client, provider and
                // origin-destination rows. The airlines, clients and providers themselves stay.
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
                // Clients has no collection for fare-rule links, so this is configured one-way.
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
                // Each endpoint can be given as an airport, a city or a country. All six links are
                // optional, so a row can leave any of them null.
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

                // Restrict, so a provider attached to a fare rule cannot be deleted until the link
                // rows go.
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
                // Required, so a currency in use by a fare rule cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // All three type lookups are required, and each blocks its own deletion while
                // rules use it.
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
                // Restrict, so an airline used by an output rule cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.AirlinesModel", "Airline")
                    .WithMany("FlightSearchOutputRuleAirlines")
                    .HasForeignKey("AirlineId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Deleting a search output rule deletes its airline and origin-destination rows.
                // Its client and provider links are Restrict, so those rows have to be removed
                // first.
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

                // Unlike the airline and origin-destination links, this one is Restrict. An output
                // rule with clients attached cannot be deleted until these rows are gone.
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
                // This follows the same optional airport, city or country pattern as the fare-rule
                // origin-destinations.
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
                // Restrict, so provider rows block deleting the output rule.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleProviders")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Providers has no collection for output-rule links, so this is configured
                // one-way.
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
                // Required, so inclusion and flight types in use cannot be deleted.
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

                // Restrict, so client rows block deleting the search rule even though its
                // origin-destination rows cascade.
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
                // Search rules allow only city or country endpoints, with no airport columns.
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                    .WithMany("ToFlightSearchRuleOriginDestinations")
                    .HasForeignKey("DestinationCityId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                    .WithMany("ToFlightSearchRuleOriginDestinations")
                    .HasForeignKey("DestinationCountryId")
                    .OnDelete(DeleteBehavior.Restrict);

                // Deleting a search rule deletes its origin-destination rows.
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
                // Restrict, so provider rows block deleting the search rule.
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
                // Required, so the inclusion type in use cannot be deleted.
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

            // The blocks from here on only declare the collection side of relationships already
            // configured above. Removing one drops that navigation from the model.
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
