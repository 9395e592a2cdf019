using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    public partial class AlterBaggageColumnsToVarchar : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // 128 is the SQL Server identifier limit. EF shortens longer generated names, such as
            // index or foreign key names, to fit this length.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // This makes SQL Server IDENTITY the default for generated keys in this model.
            // Properties marked ValueGeneratedOnAdd get an IDENTITY column, and the database
            // assigns the value on insert.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientCreditId")
                        .HasColumnType("int");

                    // This is non-nullable, so an unset rate is saved as 0 rather than rejected.
                    // Rates use decimal(38, 20), which gives 18 integer and 20 fractional digits.
                    b.Property<decimal>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<string>("Comment")
                        .IsRequired()
                        .HasColumnType("nvarchar(2000)");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // The CLR type is nullable but IsRequired makes the column NOT NULL. Saving an
                    // entity whose ModUserId is null fails at the database.
                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<decimal>("Provider_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("Provider_CurrencyId")
                        .HasColumnType("int");

                    // datetime accepts dates from 1753 onward with about 3.33 ms resolution.
                    // DateTime.MinValue, which is year 1, cannot be stored, so RegDateTime must be
                    // set before saving.
                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.Property<int>("RequestFlightProposalId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // ClientCreditId is a non-nullable int, so this unique index needs no filter.
                    // Each client credit row can back at most one extra service, which makes the
                    // relation to ClientCredits one-to-one. Inserting a second extra service with
                    // the same credit id fails.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // This unique index makes the proposal-to-extra-service relation one-to-one. A
                    // proposal can have no extra service row or exactly one.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    // Passing a null schema keeps the table in the default schema.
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

                    // decimal(18, 2) keeps two fractional digits and up to 16 integer digits. SQL
                    // Server rounds extra digits on conversion, so 12.345 is stored as 12.35.
                    b.Property<decimal?>("FareRuleAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("FareRuleAmountRef")
                        .HasColumnType("decimal(18, 2)");

                    // This rate is nullable here but non-nullable on group fare rules. A proposal
                    // fare rule can have no reference rate, while a group fare rule always stores
                    // one, defaulting to 0.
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

                    // The baggage text columns are varchar, so they hold no Unicode. Characters
                    // outside the database code page are replaced on save. These columns are
                    // required, so each baggage row needs non-null values for all of them.
                    b.Property<string>("BaggageID")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    b.Property<int>("BaggagePiece")
                        .HasColumnType("int");

                    // This is varchar(10). A longer value fails on insert with a truncation error
                    // rather than being cut silently.
                    b.Property<string>("BaggageType")
                        .IsRequired()
                        .HasColumnType("varchar(10)");

                    // float is approximate binary floating point. For example, 0.1 is not stored
                    // exactly, so equality comparisons on weight can miss.
                    b.Property<double>("BaggageWeight")
                        .HasColumnType("float");

                    b.Property<string>("BaggageWeightMeasureUnit")
                        .IsRequired()
                        .HasColumnType("varchar(50)");

                    b.Property<bool?>("IsCalculated")
                        .HasColumnType("bit");

                    // This is varchar(10), non-Unicode and required, like BaggageType above.
                    b.Property<string>("PassengerType")
                        .IsRequired()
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

                    // This is non-nullable, unlike the proposal-level counterpart. An unset value
                    // is written as 0.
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

                    // This is varchar(1000) on groups, while the Ex column is 5000 here and 6000
                    // on proposals. Copying a longer value into the narrower column fails with a
                    // truncation error.
                    b.Property<string>("FlightProposalReference")
                        .HasColumnType("varchar(1000)");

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

                    // Unique on the proposal id, so each proposal holds at most one price change
                    // row. The row keeps old and _New values side by side rather than one row per
                    // change.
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

                    // Money columns on the proposal use decimal(18, 2). Any sum computed with more
                    // precision is rounded to cents when stored.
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

                    // This is up to 6000 non-Unicode characters. Values with characters outside
                    // the code page are altered on save.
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

                    b.Property<bool?>("IsCharter")
                        .HasColumnType("bit");

                    b.Property<bool>("IsPendingIssuance")
                        .HasColumnType("bit");

                    b.Property<string>("MarketingAirline")
                        .HasColumnType("varchar(20)");

                    b.Property<int?>("PendingIssuanceMaxWait")
                        .HasColumnType("int");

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

                    // Unique on RequestId, so a request has at most one flight proposal. This
                    // matches the WithOne mapping for RequestsModel.RequestFlightProposal.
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

                    b.Property<int?>("RequestCouponStatusTypeId")
                        .HasColumnType("int");

                    // This is a plain int with no foreign key. It is matched to
                    // RequestFlightProposalGroups.RouteNo only by code, so the database does not
                    // check it.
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

                    // This is a many-to-one index. A request holds any number of passengers.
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

                    // The CLR type is nullable, but the column is NOT NULL because of IsRequired.
                    // A null value is rejected on save.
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

                    // ClientCreditId is non-nullable, so this unique index allows at most one
                    // refund per client credit row. Reusing a credit row that already belongs to
                    // another refund fails on insert.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // Unique on the proposal id, so each proposal has at most one refund row. A
                    // second refund for the same proposal fails on insert.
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

                    // nvarchar(MAX) has no length limit but cannot be an index key column.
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

                    // This unique index is filtered to rows where ClientCreditId is not null. Any
                    // number of requests can have no credit row, but a non-null credit row can
                    // belong to at most one request. Without the filter, SQL Server treats NULL as
                    // a value in a unique index, so a second request without a credit would be
                    // rejected.
                    b.HasIndex("ClientCreditId")
                        .IsUnique()
                        .HasFilter("[ClientCreditId] IS NOT NULL");

                    b.HasIndex("ClientId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("RegUserId");

                    b.HasIndex("RequestCreationMethodTypeId");

                    b.HasIndex("RequestStatusTypeId");

                    b.HasIndex("RequestTypeId");

                    // This index is not unique. Several requests can carry the same ReservationID.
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

                    // TempRequests uses datetime2, which accepts year 1 and 100 ns precision.
                    // Values copied from here into datetime columns elsewhere can lose precision
                    // or fall outside range.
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

                    // This is datetime2 and non-nullable. An unset value is stored as year 1
                    // instead of failing, unlike the datetime columns.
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

                    // This index is not unique, so many temp rows may point at one request, or
                    // none.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAllowedToReserve")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // This is NOT NULL in the database despite the nullable int type. Each
                    // client-provider link must name the user who last changed it.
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

                    // Only one link may exist per client and provider pair. The separate
                    // ProviderId index serves lookups by provider, because this composite index
                    // leads with ClientId.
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

                    // The column is NOT NULL, so a client cannot be saved without ModUserId even
                    // though the property is nullable.
                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)");

                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    // This is stored as SQL float, which is approximate. The unit is not fixed by
                    // the schema.
                    b.Property<double>("Timeout")
                        .HasColumnType("float");

                    b.Property<bool>("UseAlternativePNR")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("ModUserId");

                    b.ToTable("Clients", (string)null);

                    // This switches off the SQL Server OUTPUT clause for writes to Clients. EF
                    // then reads generated values back with a separate SELECT. SQL Server rejects
                    // a plain OUTPUT clause on a table that has enabled triggers, so turning this
                    // back on makes every insert and update on Clients fail while any trigger is
                    // enabled there.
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

                    // This is stored as int, unlike the decimal(38, 20) rates on other tables.
                    // Fractional values do not fit.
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
                        .IsRequired()
                        .HasColumnType("varchar(200)");

                    b.Property<string>("Username")
                        .HasColumnType("varchar(50)");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("ModUserId");

                    // Provider names are unique. Creating or renaming a provider to an existing
                    // name fails at the database.
                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ProviderTypeId");

                    b.ToTable("Providers", (string)null);
                });

            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
                {
                    // No ValueGeneratedOnAdd: AgeTypes ids are not IDENTITY. Each row must be
                    // inserted with an explicit id, and other tables store these ids as fixed
                    // values.
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // This is a fixed-width char(3). Shorter codes are padded with spaces.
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
                    // This is an explicit, non-IDENTITY key like the other lookup tables. The id
                    // must be supplied on insert.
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
                    // This is a non-IDENTITY key. Client credit rows reference these ids directly,
                    // so changing an id breaks existing references.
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
                    // This is a non-IDENTITY key and must be supplied on insert. Users.LanguageId
                    // is required and points here.
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // This is a fixed two-character code, padded with a space if shorter.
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
                    // This is a non-IDENTITY key. Every user row requires a valid UserGroupId
                    // pointing here.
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

                    // This index lets chat messages be ranged or ordered by time without a scan.
                    b.HasIndex("RegDateTime");

                    b.ToTable("ClientUserChatDetails", (string)null);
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

                    b.Property<string>("LastMessageText")
                        .IsRequired()
                        .HasColumnType("nvarchar(4000)");

                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.HasKey("Id");

                    b.HasIndex("ClientUserId");

                    b.HasIndex("LastChatRegDateTime");

                    // This composite index serves queries that filter on the unanswered flag and
                    // order by LastChatRegDateTime.
                    b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                    // This index is the same pattern as the one above, for the client-user side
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

                    // Each permission can be disallowed only once per user. Inserting a duplicate
                    // pair fails.
                    b.HasIndex("ClientUserId", "ClientUserPermissionId")
                        .IsUnique();

                    b.ToTable("ClientUserDisallowPermissions", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserPermissionsModel", b =>
                {
                    // Permission ids are not IDENTITY and must be supplied on insert. Disallow
                    // rows refer to them, and deleting a permission cascades to those rows.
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

                    b.Property<DateTime?>("SeenDateTime")
                        .HasColumnType("datetime");

                    b.Property<int>("SenderUserId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("NotificationId");

                    b.HasIndex("SenderUserId");

                    // Each notification reaches each receiver at most once. Sending the same
                    // notification twice to one user fails on insert.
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

                    // Each system user can have a given permission disallowed at most once.
                    b.HasIndex("SystemUserId", "SystemUserPermissionId")
                        .IsUnique();

                    b.ToTable("SystemUserDisallowPermissions", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserPermissionsModel", b =>
                {
                    // This is an explicit, non-IDENTITY key, handled the same way as the client
                    // user permissions.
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

                    // The column is NOT NULL. Combined with the self-reference below, every user
                    // must name an existing user here.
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

                    // Usernames are unique, and SQL Server applies the column collation, which is
                    // usually case-insensitive. Under such a collation, "Admin" and "admin"
                    // collide.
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

                    // These airline code indexes are not unique. Several airline rows may share a
                    // Code, IATA or ICAO value, and lookups by these can return more than one row.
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

                    // Airport codes are unique and char(3). char pads shorter values with spaces,
                    // so "AB" is stored as "AB ". Trailing spaces are ignored in SQL Server
                    // equality comparisons.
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

                    // City codes are unique across all countries, not per country.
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

                    // Two-letter country codes are unique. Code3 below has its own unique index,
                    // so both forms identify one row.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.HasIndex("Code3")
                        .IsUnique();

                    b.ToTable("Countries", (string)null);
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
                {
                    // Currency ids are not IDENTITY, unlike most tables in this model. The id must
                    // be supplied on insert.
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    // decimal(38, 20) keeps 20 fractional digits and up to 18 integer digits. For
                    // example, 0.00001234 is stored exactly, while a value of 10^18 or more does
                    // not fit.
                    b.Property<decimal>("ExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<bool>("IsBiggerThanLira")
                        .HasColumnType("bit");

                    // ModDateTime is declared nullable but required, so the column is NOT NULL.
                    // Every currency row needs a modification time even at creation.
                    b.Property<DateTime?>("ModDateTime")
                        .IsRequired()
                        .HasColumnType("datetime");

                    // Like ModDateTime above, this is nullable in the CLR but NOT NULL in the
                    // database.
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

                    // The index supports the required foreign key to the user who last changed the
                    // currency.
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

                    // A client is attached to a given exchange-rate rule at most once.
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

                    // A provider is attached to a given exchange-rate rule at most once.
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

                    b.Property<int?>("ClientCurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // This is a plain bit with no database check tying it to the client link rows
                    // below.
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

                    // This is an int that is required on every row, with no default and no
                    // uniqueness enforced.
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

                    b.Property<decimal>("AdultValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("ChildValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<int>("CurrencyId")
                        .HasColumnType("int");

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
                    // This is one-to-one with the credit row and uses Restrict. A credit row
                    // cannot be deleted while an extra service references it.
                    b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                        .WithOne("RequestExtraService")
                        .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "ClientCreditId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Two relations point to Currencies, for the client side and the provider
                    // side. Each has its own inverse collection so EF keeps them apart.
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

                    // Deleting a proposal deletes its extra service row through the database
                    // cascade. The credit row the extra service points to is not deleted, because
                    // that relation is Restrict.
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

                    // This is optional because FareRuleRefCurrencyId is nullable. A null means no
                    // reference currency, and the foreign key is not checked for null.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FareRuleRefCurrencyId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FlightFareRuleTypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This uses Restrict, so fare rules must be deleted before their proposal.
                    // They are not removed by the cascade that removes the extra service and
                    // refund.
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
                    // This uses Restrict. Baggage rows must be deleted before their group detail,
                    // the details before their group, and the groups before the proposal.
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
                    // This is one-to-one and uses Restrict. The price change row must be removed
                    // before its proposal can be deleted.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                        .WithOne("RequestFlightProposalPriceChanges")
                        .HasForeignKey("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", "RequestFlightProposalId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("RequestFlightProposal");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
                {
                    // Both currency relations on a proposal are optional. The ids and rates can
                    // stay null until currencies are set.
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

                    // Restrict: a request cannot be deleted while its proposal exists. Delete
                    // order is therefore the proposal's Restrict children, then the proposal
                    // (which cascades its extra service and refund), then passengers and coupons,
                    // then the request.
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
                    // The coupon status is optional. A coupon with no status has a null
                    // RequestCouponStatusTypeId.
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
                    // This uses Restrict, so passengers, and their coupons before them, must be
                    // deleted before the request.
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

                    // A refund is removed together with its proposal. The proposal delete still
                    // fails while groups, fare rules or price changes exist, because those
                    // relations are Restrict. They have to be deleted first.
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
                    // This is optional and one-to-one. It is backed by the filtered unique index
                    // on Requests.ClientCreditId. Restrict keeps a credit row from being deleted
                    // while a request points to it.
                    b.HasOne("Domain.Models.Clients.ClientCreditsModel", "ClientCredit")
                        .WithOne("Request")
                        .HasForeignKey("Domain.Models.Bookings.RequestsModel", "ClientCreditId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // This is required and uses Restrict. A client with requests cannot be
                    // deleted.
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
                    // This has no inverse collection on Currencies. Two required currency
                    // relations exist, one for the client and one for the provider, and both use
                    // Restrict.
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

                    // No OnDelete is set on this optional relation, so EF applies ClientSetNull.
                    // Tracked temp requests get ModUserId set to null in memory when the user is
                    // deleted. The database itself takes no action, and an untracked referencing
                    // row blocks the delete.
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

                    // TempRequests rows go with their request when the request is deleted.
                    // RequestId is nullable, so temp rows can also exist with no request at all.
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
                    // Deleting a chat cascades to its messages. The users who wrote them are kept
                    // because that relation is Restrict.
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

                    // Removing a permission definition removes every disallow row for it. Removing
                    // a user does not, because the user relation is Restrict.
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
                    // Deleting a notification removes its per-user delivery rows. Sender and
                    // receiver relations use Restrict, so users with deliveries cannot be deleted.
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

                    // This cascades in the same way as client user permissions. A deleted system
                    // permission takes its disallow rows with it.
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

                    // ClientId is optional, so a user need not belong to a client. Restrict keeps
                    // a client from being deleted while users refer to it.
                    b.HasOne("Domain.Models.Clients.ClientsModel", "Client")
                        .WithMany("Users")
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                        .WithMany("Users")
                        .HasForeignKey("LanguageId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Users references itself through a required ModUserId. Every user row must
                    // point at an existing user, and Restrict blocks deleting any user that
                    // another user's ModUserId points to.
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
                    // Change history rows cascade with their currency. A currency is still blocked
                    // from deletion by its Restrict references from clients, providers, proposals
                    // and fare rules.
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
                    // History and client/provider link rows cascade with their exchange-rate rule.
                    // The linked clients and providers themselves are protected by Restrict.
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
                    // Both currencies on a rule are optional. A null ClientCurrencyId or
                    // ProviderCurrencyId leaves that side unset.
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

                    // Airline, client, origin-destination and provider link rows all cascade when
                    // a fare rule is deleted.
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
                    // Every origin and destination reference is optional. A row may name an
                    // airport, a city, a country or none on each side. The schema does not require
                    // exactly one of them.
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

                    // This is Restrict, unlike the cascading airline and origin-destination links.
                    // Client and provider link rows must be removed before the output rule is
                    // deleted.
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
                    // This uses Restrict, so provider links must be deleted before their output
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

                    // This is Restrict, while origin-destinations cascade. A search rule delete
                    // fails while any client or provider link remains.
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
                    // This uses Restrict, so provider links must be removed before the search rule
                    // itself.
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

            // These blocks declare the inverse collection navigations. Their foreign keys and
            // delete rules are set in the dependent entity blocks above.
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
