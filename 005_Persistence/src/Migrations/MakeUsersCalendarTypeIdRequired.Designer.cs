#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    public partial class MakeUsersCalendarTypeIdRequired : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // This method is the model snapshot as of this migration. EF Core compares it with the
            // current model to work out the next migration, so it must not be edited by hand.
            // Running it changes no database. Any change here has to match the entity
            // configuration, or the next generated migration will contain spurious operations.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Every int key marked ValueGeneratedOnAdd below becomes a SQL Server IDENTITY column,
            // so inserts must leave Id unset. Keys without ValueGeneratedOnAdd, such as the
            // ConstDefinitions tables, get no identity and must be given explicit Id values.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("ClientCreditId")
                    .HasColumnType("int");

                // The rate is stored per row, so the amounts keep the rate that applied when the
                // row was written, even after the Currencies rate changes.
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

                // The provider-side rate is kept separately from the client-side rate, so each
                // side's amounts can be converted with its own rate.
                b.Property<decimal>("Provider_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Provider_CurrencyId")
                    .HasColumnType("int");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("RequestFlightProposalId")
                    .HasColumnType("int");

                b.HasKey("Id");

                // A unique index on the foreign key turns the relationship into one-to-one: each
                // client credit row can back at most one extra-services record. A second insert
                // with the same ClientCreditId fails.
                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                // Unique, so a flight proposal has at most one extra-services record. This matches
                // WithOne("RequestExtraService") on the proposal side.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                b.ToTable("RequestExtraServices");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("AgeTypeId")
                    .HasColumnType("int");

                // decimal(18, 2) keeps 16 digits before the point and 2 after. SQL Server rounds
                // extra decimals, so 10.005 is stored as 10.01.
                b.Property<decimal?>("FareRuleAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("FareRuleAmountRef")
                    .HasColumnType("decimal(18, 2)");

                // Nullable here, unlike the non-nullable rate on the group fare rules, so a
                // proposal fare rule can exist without a reference currency rate.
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

                b.ToTable("RequestFlightProposalFareRules");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<string>("BaggageID")
                    .HasColumnType("varchar(100)");

                b.Property<string>("BaggagePiece")
                    .IsRequired()
                    .HasColumnType("varchar(10)");

                b.Property<string>("BaggageType")
                    .HasColumnType("varchar(10)");

                // Required, yet stored as text rather than a number. Units and formatting are kept
                // as given, for example in BaggageWeightMeasureUnit.
                b.Property<string>("BaggageWeight")
                    .IsRequired()
                    .HasColumnType("varchar(10)");

                b.Property<string>("BaggageWeightMeasureUnit")
                    .HasColumnType("varchar(50)");

                // Nullable bit, so NULL is a third state besides true and false.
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

                // nvarchar(1000) allows long identifiers. A column of this size can still be
                // indexed, but index keys over 1700 bytes are rejected at insert time.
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

                // Non-nullable decimal, so every group fare rule row stores a rate even when
                // FareRuleRefCurrencyId is NULL. The default is 0.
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

                // This is varchar(1000) here, while the same name on RequestFlightProposals is
                // nvarchar(max). Copying from the proposal into a group can truncate the value or
                // lose non-Unicode characters.
                b.Property<string>("FlightProposalReference")
                    .HasColumnType("varchar(1000)");

                // varchar(5000), so the value is limited to 5000 single-byte characters, and
                // characters outside the column's code page are not kept.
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

                // This identifies the route inside the proposal.
                // RequestPassengerCoupons.RequestFlightProposalGroupRouteNo refers to it by value
                // only, with no foreign key.
                b.Property<int>("RouteNo")
                    .HasColumnType("int");

                // Nullable, unlike NumberOfStops, so a group may have a stop count with no stop
                // time recorded.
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

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<decimal?>("AdultFareRef")
                    .HasColumnType("decimal(18, 2)");

                // Each *_New column sits beside its original value, so one row shows the price
                // before and after a change.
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

                // Stored as int, while SumOfMarkup2 is decimal(18, 2). Fractions assigned to this
                // field are lost when converted to int.
                b.Property<int?>("SumOfMarkup1")
                    .HasColumnType("int");

                b.Property<int?>("SumOfMarkup1_New")
                    .HasColumnType("int");

                b.Property<decimal?>("SumOfMarkup2")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("SumOfMarkup2_New")
                    .HasColumnType("decimal(18, 2)");

                // int, with no decimals, unlike the decimal amount columns around it.
                b.Property<int?>("TotalCommissionRef")
                    .HasColumnType("int");

                b.Property<int?>("TotalCommissionRef_New")
                    .HasColumnType("int");

                b.Property<decimal?>("TotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("TotalPrice_New")
                    .HasColumnType("decimal(18, 2)");

                b.HasKey("Id");

                // Unique on the proposal id, so there is one price-change row per proposal. Each
                // field pair holds the old value and the _New value side by side rather than as a
                // history of rows.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                b.ToTable("RequestFlightProposalPriceChanges");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                // Nullable here, although the extra-services and refund rows require a client
                // currency. A proposal can be saved before its currencies are known.
                b.Property<int?>("Client_CurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ExtraServicesAmount")
                    .HasColumnType("decimal(18, 2)");

                // Non-nullable, unlike the per-age-type prices, so every proposal must carry a
                // final amount.
                b.Property<decimal>("FinalAmount")
                    .HasColumnType("decimal(18, 2)");

                // nvarchar(max), so the value is stored out of row when large and can't be used as
                // an index key.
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

                // Non-nullable, with a default of 0. A proposal that is not refunded still stores
                // a value.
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

                // Unique, so a request has at most one flight proposal. This matches
                // WithOne("RequestFlightProposal") on RequestsModel.
                b.HasIndex("RequestId")
                    .IsUnique();

                b.ToTable("RequestFlightProposals");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<string>("PNR")
                    .HasColumnType("varchar(30)");

                b.Property<int?>("RequestCouponStatusTypeId")
                    .HasColumnType("int");

                // There is no foreign key. The value is expected to match a RouteNo of a group of
                // the same proposal, and the database does not check this.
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

                // varchar(3) limits the value to three characters.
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

                // The same one-credit-per-row rule as for extra services. Each refund owns exactly
                // one client credit row, and no other refund can share it.
                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                // Unique, so a flight proposal can be refunded at most once. A second refund row
                // for the same proposal violates the index.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                b.HasIndex("RequestStatusTypeId");

                b.ToTable("RequestRefunds");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // The passenger counts are plain ints with no check constraint, so the database
                // accepts 0 or negative numbers.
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

                // Required, so a request cannot be saved without an email. An empty string still
                // passes, because only NULL is rejected.
                b.Property<string>("EMail")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                // nvarchar(MAX) means the same as nvarchar(max). The case doesn't matter to SQL
                // Server.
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

                // The number of routes requested. Nothing in the database ties it to the number of
                // group rows.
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

                // The filter keeps NULLs out of the unique index. Any number of requests can have
                // no client credit, while a non-null ClientCreditId may still appear only once.
                // Without the filter, SQL Server would allow only one NULL row.
                b.HasIndex("ClientCreditId")
                    .IsUnique()
                    .HasFilter("[ClientCreditId] IS NOT NULL");

                b.HasIndex("ClientId");

                b.HasIndex("ModUserId");

                b.HasIndex("RegUserId");

                b.HasIndex("RequestCreationMethodTypeId");

                b.HasIndex("RequestStatusTypeId");

                b.HasIndex("RequestTypeId");

                // A non-unique index, so lookups by ReservationID are fast but duplicates are
                // allowed.
                b.HasIndex("ReservationID");

                b.HasIndex("TripTypeId");

                b.ToTable("Requests");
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

                // Each JSON section has its own IsChanged flag, so the sections can be marked as
                // changed one at a time.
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

                // datetime2 here, unlike the datetime used elsewhere. It covers years from 0001
                // with 100 ns precision, while datetime starts in 1753 with steps of about 3.33
                // ms. Copying values between the two types can round them or go out of range.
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

                // datetime2, for the same reason as ModDateTime in this table. A DateTime.MinValue
                // default fits here but would overflow a datetime column.
                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime2");

                // Nullable, so a temp request can exist before any request is created from it.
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

            modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                // Each credit movement stores the rate it was made at, with the same 18.20
                // precision as the currencies.
                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // Tells system-generated credit rows apart from manual entries.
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

                // This unique pair allows only one link per client and provider. Changing flags
                // such as IsActive means updating that row, not adding a new one.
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

                // Holds a hash, not the password. nvarchar(500) leaves room for long encoded
                // hashes.
                b.Property<string>("APIPasswordHash")
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("APIUsername")
                    .HasColumnType("varchar(50)");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                // The running credit balance lives on the client row itself. ClientCredits holds
                // the individual movements.
                b.Property<decimal>("CreditAmount")
                    .HasColumnType("decimal(18, 2)");

                // The limit has a separate expiry date. A NULL CreditLimitExpirationDate leaves
                // the limit without an end date.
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

                // float maps to double and is approximate. A value such as 0.1 is not stored
                // exactly.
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

                // This column is int, not decimal like the other exchange-rate columns, so any
                // fractional part of a rate is dropped when stored here.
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

                b.ToTable("ProviderCredits");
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

                // A per-provider flag. It sits next to CurrencyId, which still stores a single
                // default currency.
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

                // Unique, so provider names cannot repeat. The value is varchar, so only
                // non-Unicode characters survive.
                b.HasIndex("Name")
                    .IsUnique();

                b.HasIndex("ProviderTypeId");

                b.ToTable("Providers");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
            {
                // There is no identity, so age type ids are fixed values given by seed data. Fare
                // rule rows reference them directly.
                b.Property<int>("Id")
                    .HasColumnType("int");

                // char(3) is fixed length, so shorter values are padded with spaces. Comparisons
                // in SQL Server ignore trailing spaces, but values read back in .NET keep the
                // padding.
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

                b.ToTable("AgeTypes");
            });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.CalendarTypesModel", b =>
            {
                // There is no ValueGeneratedOnAdd, so calendar type ids come from the data that is
                // seeded or inserted, not from the database. User rows rely on these exact values
                // through CalendarTypeId.
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(50)");

                b.HasKey("Id");

                b.ToTable("CalendarTypes");
            });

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

            modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                // char(2) is fixed length, with the same padding behaviour as the other char
                // codes.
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

            modelBuilder.Entity("Domain.Models.ConstDefinitions.ProviderTypesModel", b =>
            {
                // There is no identity, so provider type ids are fixed values.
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

            modelBuilder.Entity("Domain.Models.ConstDefinitions.UserGroupsModel", b =>
            {
                // Group ids are explicit, not generated. Every user must reference an existing
                // group through the required UserGroupId.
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

                // Indexed so the messages of a chat can be read or paged by registration time.
                b.HasIndex("RegDateTime");

                b.ToTable("ClientUserChatDetails");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<bool>("AdminHasUnanwerdChat")
                    .HasColumnType("bit");

                b.Property<bool>("ClientUserHasUnanwerdChat")
                    .HasColumnType("bit");

                b.Property<int>("ClientUserId")
                    .HasColumnType("int");

                b.Property<DateTime>("LastChatRegDateTime")
                    .HasColumnType("datetime");

                // Required, so a chat row always carries a copy of its latest message text. It has
                // the same 4000-character limit as a detail message's Text, so a longer message
                // cannot be copied in full.
                b.Property<string>("LastMessageText")
                    .IsRequired()
                    .HasColumnType("nvarchar(4000)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ClientUserId");

                // A stand-alone index for sorting or ranging on last activity when neither flag is
                // in the filter.
                b.HasIndex("LastChatRegDateTime");

                // The flag comes first, so queries that filter on AdminHasUnanwerdChat and sort by
                // LastChatRegDateTime can seek on the flag and read the times in index order.
                b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                // The same layout as the admin flag index, for the client-user side.
                b.HasIndex("ClientUserHasUnanwerdChat", "LastChatRegDateTime");

                b.ToTable("ClientUserChats");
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

                // The unique pair means one disallow row per user and permission. Disallowing the
                // same permission twice fails instead of adding a duplicate.
                b.HasIndex("ClientUserId", "ClientUserPermissionId")
                    .IsUnique();

                b.ToTable("ClientUserDisallowPermissions");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserPermissionsModel", b =>
            {
                // There is no ValueGeneratedOnAdd, so permission ids are fixed values that the
                // data supplies. Disallow rows store these ids, so changing one orphans or
                // redirects existing rows.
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

                // NULL means the receiver has not seen the notification yet. A value records when
                // it was first shown.
                b.Property<DateTime?>("SeenDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("SenderUserId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("NotificationId");

                b.HasIndex("SenderUserId");

                // The unique pair means a user receives a given notification at most once. A
                // second insert for the same receiver and notification fails.
                b.HasIndex("ReceiverUserId", "NotificationId")
                    .IsUnique();

                b.ToTable("NotificationUsers");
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

                b.ToTable("Notifications");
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

                // The same one-row-per-user-and-permission rule as for client users.
                b.HasIndex("SystemUserId", "SystemUserPermissionId")
                    .IsUnique();

                b.ToTable("SystemUserDisallowPermissions");
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserPermissionsModel", b =>
            {
                // The same fixed, explicitly assigned ids as the client-user permissions.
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

            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<string>("Address")
                    .HasColumnType("nvarchar(500)");

                // A plain int, not int?, so the column is NOT NULL. Rows that held NULL before
                // this change need a valid CalendarTypes Id before the column can become NOT NULL.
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

                // The ModUser relationship on users is required and self-referencing, so saving a
                // user needs the id of an existing user, or of itself.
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

                // Required and stored as text. Its format is decided by the application, not the
                // database.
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

                // A non-unique index that backs the CalendarTypeId foreign key, so lookups and
                // reference checks on CalendarTypes do not scan Users.
                b.HasIndex("CalendarTypeId");

                b.HasIndex("ClientId");

                b.HasIndex("LanguageId");

                b.HasIndex("ModUserId");

                b.HasIndex("UserGroupId");

                // Unique, so two users cannot share a username. The comparison follows the column
                // collation, so case sensitivity depends on the database.
                b.HasIndex("Username")
                    .IsUnique();

                b.ToTable("Users");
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

                // Optional. CountryName is kept as text next to it, so an airline can name a
                // country without a Countries row.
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

                // Unlike airport codes, these airline indexes are not unique, so several airlines
                // may share a Code, IATA or ICAO value, and NULLs are allowed.
                b.HasIndex("Code");

                b.HasIndex("CountryId");

                b.HasIndex("IATA");

                b.HasIndex("ICAO");

                b.ToTable("Airlines");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("CityId")
                    .HasColumnType("int");

                // This airport code is char(3) and unique, so no two airports can share a code. A
                // code shorter than 3 characters is stored padded.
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

                // Unique, so a duplicate airport code is rejected on insert.
                b.HasIndex("Code")
                    .IsUnique();

                b.ToTable("Airports");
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

                // City codes are unique across all countries, not just within one country.
                b.HasIndex("Code")
                    .IsUnique();

                b.HasIndex("CountryId");

                b.ToTable("Cities");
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

                // Two-letter country codes are unique.
                b.HasIndex("Code")
                    .IsUnique();

                // Three-letter country codes are unique, independently of the two-letter ones.
                b.HasIndex("Code3")
                    .IsUnique();

                b.ToTable("Countries");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                // There is no ValueGeneratedOnAdd, so currency ids are assigned explicitly. All
                // client, provider and booking currency columns depend on these values.
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("nvarchar(3)");

                // decimal(38, 20) leaves 18 digits before the point and 20 after. For example,
                // 123456789012345678.12345678901234567890 fits, and a rate with more than 18
                // integer digits overflows.
                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // A flag stored per currency. The code shown does not use it in any calculation.
                b.Property<bool>("IsBiggerThanLira")
                    .HasColumnType("bit");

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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                // Non-nullable in the history, unlike the nullable ModDateTime on most tables.
                // Every change row records when it happened.
                b.Property<DateTime>("ModDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("ModUserId")
                    .HasColumnType("int");

                // The old and new rates are stored together, so each history row describes one
                // change on its own.
                b.Property<decimal>("NewExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<decimal>("OldExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                b.ToTable("CurrencyChangeHistories");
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

                // Client and provider rates are recorded separately, with both the old and new
                // value of each.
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

                // Each client can be attached to a given exchange-rate rule only once.
                b.HasIndex("CurrencyExchangeRateRuleId", "ClientId")
                    .IsUnique();

                b.ToTable("CurrencyExchangeRateRuleClients");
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

                // Each provider can be attached to a given exchange-rate rule only once.
                b.HasIndex("CurrencyExchangeRateRuleId", "ProviderId")
                    .IsUnique();

                b.ToTable("CurrencyExchangeRateRuleProviders");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int?>("ClientCurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ClientExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                // These flags go together with the client and provider link tables. They decide
                // whether the links are used, and links may exist while a flag is off.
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

                b.ToTable("CurrencyExchangeRateRules");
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

                // There is no unique pair on rule and airline, so the same airline can be linked
                // to a rule twice.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // The airport, city and country columns are all nullable, so each side of a pair
                // can be narrowed at any of the three levels or left open. The database does not
                // require any of them to be set.
                b.Property<int?>("DestinationAirportId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCityId")
                    .HasColumnType("int");

                b.Property<int?>("DestinationCountryId")
                    .HasColumnType("int");

                b.Property<int>("FlightFareRuleId")
                    .HasColumnType("int");

                // Inx gives the order of the origin-destination rows within one rule. The database
                // does not make it unique per rule.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // There are separate values per age type. How each one is applied depends on the
                // calculation type and method columns.
                b.Property<decimal>("AdultValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("ChildValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                // The flight-date and request-date ranges are nullable, so either end can be left
                // open. Nothing in the database checks that From is not after To.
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

                // Inx orders fare rules. It is not unique, so two rules can share a position.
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

                b.ToTable("FlightFareRules");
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

                // When set, the rule is meant to cover the route in both directions. The rows
                // store one direction only.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Search rules have no airport level, only city and country, unlike fare rules and
                // output rules.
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

                // Stored per origin-destination row. No index or constraint orders it.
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
                // NoAction means a client credit cannot be deleted while an extra-services row
                // references it. The credit has to outlive the record it pays for.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("RequestExtraService")
                    .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // There are two independent required currency relationships on the same table.
                // Both are NoAction, which also avoids two cascade paths from Currencies to one
                // table, something SQL Server rejects.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("Client_RequestExtraServices")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                    .WithMany("Provider_RequestExtraServices")
                    .HasForeignKey("Provider_CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // This is one of the few Cascade paths. Deleting a flight proposal removes its
                // extra-services record with it. The other children of a proposal are NoAction, so
                // they must be removed first or the delete fails.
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
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // An optional currency with NoAction. A NULL FareRuleRefCurrencyId means no
                // reference currency, and a used currency cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FareRuleRefCurrencyId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // NoAction on the proposal's fare rules. Unlike extra services and refunds, these
                // rows block deletion of the proposal.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("AgeType");

                b.Navigation("FareRuleRefCurrency");

                b.Navigation("FlightFareRuleType");

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                // NoAction. Baggage rows must be deleted before their group detail row.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", "RequestFlightProposalGroupDetail")
                    .WithMany("RequestFlightProposalGroupDetailBaggages")
                    .HasForeignKey("RequestFlightProposalGroupDetailId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("RequestFlightProposalGroupDetail");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                // NoAction. A group cannot be deleted while detail rows reference it.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupsModel", "RequestFlightProposalGroup")
                    .WithMany("RequestFlightProposalGroupDetails")
                    .HasForeignKey("RequestFlightProposalGroupId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("RequestFlightProposalGroup");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.AgeTypesModel", "AgeType")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("AgeTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("FareRuleRefCurrencyId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupsModel", "RequestFlightProposalGroup")
                    .WithMany("RequestFlightProposalGroupFareRules")
                    .HasForeignKey("RequestFlightProposalGroupId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("AgeType");

                b.Navigation("FareRuleRefCurrency");

                b.Navigation("FlightFareRuleType");

                b.Navigation("RequestFlightProposalGroup");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                // Groups are NoAction children of the proposal. Deleting a proposal means deleting
                // group details, their baggages and the group fare rules first, bottom up.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithMany("RequestFlightProposalGroups")
                    .HasForeignKey("RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                // A required one-to-one relationship with NoAction. A proposal that has a
                // price-change row cannot be deleted until that row is removed.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestFlightProposalPriceChanges")
                    .HasForeignKey("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("RequestFlightProposal");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("RequestFlightProposals_Client")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("RequestFlightProposals")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                    .WithMany("RequestFlightProposals_Provider")
                    .HasForeignKey("Provider_CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction);

                // NoAction, so deleting a request that still has a proposal fails. The proposal
                // and its own children must be deleted first.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                    .WithOne("RequestFlightProposal")
                    .HasForeignKey("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Client_Currency");

                b.Navigation("Provider");

                b.Navigation("Provider_Currency");

                b.Navigation("Request");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
            {
                // The coupon status is optional, so coupons can exist without one.
                b.HasOne("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", "RequestCouponStatusType")
                    .WithMany("RequestPassengerCoupons")
                    .HasForeignKey("RequestCouponStatusTypeId")
                    .OnDelete(DeleteBehavior.NoAction);

                // NoAction, so coupons must be removed before their passenger.
                b.HasOne("Domain.Models.Bookings.RequestPassengersModel", "RequestPassenger")
                    .WithMany("RequestPassengerCoupons")
                    .HasForeignKey("RequestPassengerId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("RequestCouponStatusType");

                b.Navigation("RequestPassenger");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
            {
                // NoAction, so a request with passengers cannot be deleted until they are removed.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                    .WithMany("RequestPassengers")
                    .HasForeignKey("RequestId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Optional document type with NoAction. Used types cannot be deleted.
                b.HasOne("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", "RequestPassengerDocumentType")
                    .WithMany("RequestPassengers")
                    .HasForeignKey("RequestPassengerDocumentTypeId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation("Request");

                b.Navigation("RequestPassengerDocumentType");
            });

            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
            {
                // This is a required one-to-one relationship. A refund cannot be saved without a
                // credit, and that credit must not already be tied to another refund.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("RequestRefund")
                    .HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                    .WithMany("Client_RequestRefunds")
                    .HasForeignKey("Client_CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                    .WithMany("Provider_RequestRefunds")
                    .HasForeignKey("Provider_CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, so deleting the proposal deletes its refund. The credit the refund
                // points at stays, because that relationship is NoAction.
                b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                    .WithOne("RequestRefund")
                    .HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "RequestFlightProposalId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.RequestStatusTypesModel", "RequestStatusType")
                    .WithMany("RequestRefunds")
                    .HasForeignKey("RequestStatusTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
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
                // This is an optional one-to-one relationship with the request as the dependent
                // side. The filtered unique index on ClientCreditId enforces "one request per
                // credit". There is no cascade, so deleting a credit that a request still points
                // at is refused.
                b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                    .WithOne("Request")
                    .HasForeignKey("Domain.Models.Bookings.RequestsModel", "ClientCreditId")
                    .OnDelete(DeleteBehavior.NoAction);

                // Clients cannot be deleted while any request references them.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("Requests")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Optional audit user with NoAction. Deleting a user still referenced here fails.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction);

                // RegUser is optional, so requests created without a user, such as through an API,
                // can keep RegUserId NULL.
                b.HasOne("Domain.Models.Identities.UsersModel", "RegUser")
                    .WithMany()
                    .HasForeignKey("RegUserId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.ConstDefinitions.RequestCreationMethodTypesModel", "RequestCreationMethodType")
                    .WithMany("Requests")
                    .HasForeignKey("RequestCreationMethodTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.RequestStatusTypesModel", "RequestStatusType")
                    .WithMany("Requests")
                    .HasForeignKey("RequestStatusTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.RequestTypesModel", "RequestType")
                    .WithMany("Requests")
                    .HasForeignKey("RequestTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.TripTypesModel", "TripType")
                    .WithMany("Requests")
                    .HasForeignKey("TripTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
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
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // NoAction, so clients with temp requests cannot be deleted.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("TempRequests")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // No OnDelete is given. For an optional relationship, EF Core's default is
                // ClientSetNull. The database constraint is then NO ACTION, and EF Core nulls
                // ModUserId only on tracked entities.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId");

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency")
                    .WithMany()
                    .HasForeignKey("ProviderCurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // NoAction, so providers with temp requests cannot be deleted.
                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("TempRequests")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, and the only optional relationship here that cascades. Deleting a
                // request deletes its temp requests. Temp requests with a NULL RequestId are not
                // linked to any request and are unaffected.
                b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                    .WithMany("TempRequests")
                    .HasForeignKey("RequestId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("Domain.Models.ConstDefinitions.TripTypesModel", "TripType")
                    .WithMany("TempRequests")
                    .HasForeignKey("TripTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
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
                // Optional, so a credit movement may have no type. NoAction keeps a used type from
                // being deleted.
                b.HasOne("Domain.Models.ConstDefinitions.ClientCreditTypesModel", "ClientCreditType")
                    .WithMany("ClientCredits")
                    .HasForeignKey("ClientCreditTypeId")
                    .OnDelete(DeleteBehavior.NoAction);

                // NoAction, so a client with credit rows cannot be deleted.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("ClientCredits")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // ModUser is optional on credit movements, so system-added rows can have no user.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation("Client");

                b.Navigation("ClientCreditType");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientProvidersModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("ClientProviders")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("ClientProviders")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("ModUser");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
            {
                // Every client has exactly one currency, and that currency cannot be deleted while
                // clients use it.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("Clients")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Currency");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Clients.ProviderCreditsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("ProviderCredits")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("ModUser");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.Clients.ProvidersModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("Providers")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Required provider type with NoAction. A type in use cannot be deleted.
                b.HasOne("Domain.Models.ConstDefinitions.ProviderTypesModel", "ProviderType")
                    .WithMany("Providers")
                    .HasForeignKey("ProviderTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Currency");

                b.Navigation("ModUser");

                b.Navigation("ProviderType");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
            {
                // Cascade, so deleting a chat deletes all of its messages.
                b.HasOne("Domain.Models.Identities.ClientUserChatsModel", "ClientUserChat")
                    .WithMany("ClientUserChatDetails")
                    .HasForeignKey("ClientUserChatId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // NoAction, so a user who owns chat messages cannot be deleted while those
                // messages remain.
                b.HasOne("Domain.Models.Identities.UsersModel", "MessageOwnerUser")
                    .WithMany()
                    .HasForeignKey("MessageOwnerUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation("ClientUserChat");

                b.Navigation("MessageOwnerUser");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
            {
                // A chat belongs to one client user. NoAction keeps that user from being deleted
                // while the chat exists.
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                    .WithMany()
                    .HasForeignKey("ClientUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("ClientUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                    .WithMany()
                    .HasForeignKey("ClientUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, so removing a permission definition removes every disallow row that
                // uses it.
                b.HasOne("Domain.Models.Identities.ClientUserPermissionsModel", "ClientUserPermission")
                    .WithMany("ClientUserDisallowPermissions")
                    .HasForeignKey("ClientUserPermissionId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation("ClientUser");

                b.Navigation("ClientUserPermission");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationUsersModel", b =>
            {
                // Cascade, so deleting a notification deletes every delivery row for it.
                b.HasOne("Domain.Models.Identities.NotificationsModel", "Notification")
                    .WithMany("NotificationUsers")
                    .HasForeignKey("NotificationId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // NoAction on both the receiver and the sender, so users with notification rows
                // cannot be deleted.
                b.HasOne("Domain.Models.Identities.UsersModel", "ReceiverUser")
                    .WithMany()
                    .HasForeignKey("ReceiverUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "SenderUser")
                    .WithMany()
                    .HasForeignKey("SenderUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Notification");

                b.Navigation("ReceiverUser");

                b.Navigation("SenderUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.NotificationsModel", b =>
            {
                // NoAction, so the user who registered a notification cannot be deleted while it
                // exists.
                b.HasOne("Domain.Models.Identities.UsersModel", "RegUser")
                    .WithMany()
                    .HasForeignKey("RegUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("RegUser");
            });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserDisallowPermissionsModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.Identities.UsersModel", "SystemUser")
                    .WithMany()
                    .HasForeignKey("SystemUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, so deleting a system permission removes its disallow rows.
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
                // CalendarTypeId is a non-nullable int with a required foreign key. Every user row
                // must point at an existing CalendarTypes row. Inserting a user with the default 0
                // fails unless a calendar type with Id 0 exists.
                b.HasOne("Domain.Models.ConstDefinitions.CalendarTypesModel", "CalendarType")
                    .WithMany("Users")
                    .HasForeignKey("CalendarTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Optional. A NULL ClientId leaves the user unattached to any client, and setting
                // one ties the user to that client's row.
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("Users")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.NoAction);

                // Required, with NoAction. Every user needs a language, and a language in use
                // cannot be deleted.
                b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                    .WithMany("Users")
                    .HasForeignKey("LanguageId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // This is a self-reference on Users with NoAction. A user that other users name as
                // ModUser cannot be deleted. The first user row has to reference itself or an
                // existing user, because the relationship is required.
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Required, with NoAction. A group cannot be deleted while users belong to it.
                b.HasOne("Domain.Models.ConstDefinitions.UserGroupsModel", "UserGroup")
                    .WithMany("Users")
                    .HasForeignKey("UserGroupId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("CalendarType");

                b.Navigation("Client");

                b.Navigation("Language");

                b.Navigation("ModUser");

                b.Navigation("UserGroup");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
            {
                // Optional, with NoAction. A country that airlines reference cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country")
                    .WithMany("Airlines")
                    .HasForeignKey("CountryId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
            {
                // Required, so every airport needs a city, and a city with airports cannot be
                // deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "City")
                    .WithMany("Airports")
                    .HasForeignKey("CityId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("City");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CitiesModel", b =>
            {
                // Required, with NoAction. A country with cities cannot be deleted.
                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country")
                    .WithMany("Cities")
                    .HasForeignKey("CountryId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Country");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
            {
                // Cascade, so deleting a currency deletes its history. Every other table that
                // references the currency is NoAction, so the delete only succeeds when nothing
                // else uses it.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("CurrencyChangeHistories")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Currency");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleChangeHistoriesModel", b =>
            {
                // Cascade, so deleting a rule also removes its change history.
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule")
                    .WithMany("CurrencyExchangeRateRuleChangeHistories")
                    .HasForeignKey("CurrencyExchangeRateRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("CurrencyExchangeRateRule");

                b.Navigation("ModUser");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRuleClientsModel", b =>
            {
                b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                    .WithMany("CurrencyExchangeRateRuleClients")
                    .HasForeignKey("ClientId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, so deleting a rule removes its client links. The clients themselves
                // stay.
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
                // Cascade, so deleting a rule removes its provider links.
                b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule")
                    .WithMany("CurrencyExchangeRateRuleProviders")
                    .HasForeignKey("CurrencyExchangeRateRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("CurrencyExchangeRateRuleProviders")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("CurrencyExchangeRateRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                // Both currency references on a rule are optional, with WithMany() and no inverse
                // collection. Currencies exposes no list of rules.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency")
                    .WithMany()
                    .HasForeignKey("ClientCurrencyId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency")
                    .WithMany()
                    .HasForeignKey("ProviderCurrencyId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation("ClientCurrency");

                b.Navigation("ModUser");

                b.Navigation("ProviderCurrency");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleAirlinesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirlinesModel", "Airline")
                    .WithMany("FlightFareRuleAirlines")
                    .HasForeignKey("AirlineId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, so deleting a fare rule removes its airline links.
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
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, so deleting a fare rule removes its client links.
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
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                    .WithMany("ToFlightFareRuleOriginDestinations")
                    .HasForeignKey("DestinationCityId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                    .WithMany("ToFlightFareRuleOriginDestinations")
                    .HasForeignKey("DestinationCountryId")
                    .OnDelete(DeleteBehavior.NoAction);

                // Cascade, so deleting a fare rule removes its origin-destination rows.
                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule")
                    .WithMany("FlightFareRuleOriginDestinations")
                    .HasForeignKey("FlightFareRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "OriginAirport")
                    .WithMany("FromFlightFareRuleOriginDestinations")
                    .HasForeignKey("OriginAirportId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity")
                    .WithMany("FromFlightFareRuleOriginDestinations")
                    .HasForeignKey("OriginCityId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry")
                    .WithMany("FromFlightFareRuleOriginDestinations")
                    .HasForeignKey("OriginCountryId")
                    .OnDelete(DeleteBehavior.NoAction);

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
                // Cascade, so deleting a fare rule removes its provider links.
                b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule")
                    .WithMany("FlightFareRuleProviders")
                    .HasForeignKey("FlightFareRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany("FlightFareRuleProviders")
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("FlightFareRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Currency")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("CurrencyId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleCalculationMethodTypesModel", "FlightFareRuleCalculationMethodType")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("FlightFareRuleCalculationMethodTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleCalculationTypesModel", "FlightFareRuleCalculationType")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("FlightFareRuleCalculationTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("FlightFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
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
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // Cascade, so deleting an output rule removes its airline links.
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
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // NoAction, unlike the airline and route links of the same rule. An output rule
                // with client links cannot be deleted until they are removed.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleClients")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("FlightSearchOutputRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRuleOriginDestinationsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "DestinationAirport")
                    .WithMany("ToFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("DestinationAirportId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                    .WithMany("ToFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("DestinationCityId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                    .WithMany("ToFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("DestinationCountryId")
                    .OnDelete(DeleteBehavior.NoAction);

                // Cascade, so deleting an output rule removes its origin-destination rows.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.AirportsModel", "OriginAirport")
                    .WithMany("FromFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("OriginAirportId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity")
                    .WithMany("FromFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("OriginCityId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry")
                    .WithMany("FromFlightSearchOutputRuleOriginDestinations")
                    .HasForeignKey("OriginCountryId")
                    .OnDelete(DeleteBehavior.NoAction);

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
                // NoAction, so provider links also block deleting the output rule.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                    .WithMany("FlightSearchOutputRuleProviders")
                    .HasForeignKey("FlightSearchOutputRuleId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany()
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("FlightSearchOutputRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", "FlightRuleInclusionType")
                    .WithMany("FlightSearchOutputRules")
                    .HasForeignKey("FlightRuleInclusionTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.ConstDefinitions.FlightTypesModel", "FlightType")
                    .WithMany("FlightSearchOutputRules")
                    .HasForeignKey("FlightTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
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
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                // NoAction, so search-rule client links must be removed before the rule.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule")
                    .WithMany("FlightSearchRuleClients")
                    .HasForeignKey("FlightSearchRuleId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("Client");

                b.Navigation("FlightSearchRule");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
            {
                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "DestinationCity")
                    .WithMany("ToFlightSearchRuleOriginDestinations")
                    .HasForeignKey("DestinationCityId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "DestinationCountry")
                    .WithMany("ToFlightSearchRuleOriginDestinations")
                    .HasForeignKey("DestinationCountryId")
                    .OnDelete(DeleteBehavior.NoAction);

                // Cascade, so deleting a search rule removes its origin-destination rows.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule")
                    .WithMany("FlightSearchRuleOriginDestinations")
                    .HasForeignKey("FlightSearchRuleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("Domain.Models.VairableDefinitions.CitiesModel", "OriginCity")
                    .WithMany("FromFlightSearchRuleOriginDestinations")
                    .HasForeignKey("OriginCityId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "OriginCountry")
                    .WithMany("FromFlightSearchRuleOriginDestinations")
                    .HasForeignKey("OriginCountryId")
                    .OnDelete(DeleteBehavior.NoAction);

                b.Navigation("DestinationCity");

                b.Navigation("DestinationCountry");

                b.Navigation("FlightSearchRule");

                b.Navigation("OriginCity");

                b.Navigation("OriginCountry");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleProvidersModel", b =>
            {
                // NoAction, so search-rule provider links must be removed before the rule.
                b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule")
                    .WithMany("FlightSearchRuleProviders")
                    .HasForeignKey("FlightSearchRuleId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Clients.ProvidersModel", "Provider")
                    .WithMany()
                    .HasForeignKey("ProviderId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("FlightSearchRule");

                b.Navigation("Provider");
            });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
            {
                b.HasOne("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", "FlightRuleInclusionType")
                    .WithMany("FlightSearchRules")
                    .HasForeignKey("FlightRuleInclusionTypeId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                    .WithMany()
                    .HasForeignKey("ModUserId")
                    .OnDelete(DeleteBehavior.NoAction)
                    .IsRequired();

                b.Navigation("FlightRuleInclusionType");

                b.Navigation("ModUser");
            });

            // These navigation-only blocks register the collection or reference side of
            // relationships configured earlier. Their names must match the strings used in
            // HasOne/WithMany/WithOne.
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

            // The three navigations are the one-to-one inverses from requests, extra services and
            // refunds. A single credit row can be referenced from each of those tables.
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

            // This declares the inverse collection that WithMany("Users") on UsersModel names.
            // Both sides must agree on the name, or the snapshot no longer matches the model.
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

            // Each pair of client and provider collections maps to a separate foreign key column
            // on the same dependent table. The names must stay distinct for EF Core to keep the
            // relationships apart.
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
        }
    }
}
