using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace Persistence.Migrations
{
    public partial class AgencyCodeAndProviderIndex : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Warnings 612 and 618 (obsolete members) are suppressed above so the recorded calls
            // compile even when builder APIs are marked obsolete. They are restored at the end of
            // the method.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Every identity column defaults to seed 1 and increment 1, so the first row gets Id
            // 1, the next 2, and so on. Ids freed by deletes or failed inserts are not reused.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            // Entities are named by string here rather than by CLR type, so this model still loads
            // if the domain classes are later renamed or removed.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // Identity generation means SQL Server assigns Id on insert. Supplying an
                    // explicit non-zero Id on insert fails unless IDENTITY_INSERT is switched on.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    b.Property<int>("ClientCreditId")
                        .HasColumnType("int");

                    // decimal(38, 20) allows 18 digits before the point and 20 after. For example,
                    // 123456789012345678.12345678901234567890 is the widest value that fits.
                    b.Property<decimal>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<string>("Comment")
                        .IsRequired()
                        .HasColumnType("nvarchar(2000)");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // The CLR type is int? but IsRequired makes the column NOT NULL. A null
                    // ModUserId passes C# checks yet fails on insert or update.
                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<decimal>("Provider_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("Provider_CurrencyId")
                        .HasColumnType("int");

                    // Plain datetime accepts years from 1753 on and rounds to about 3 ms steps.
                    // DateTime.MinValue cannot be stored here.
                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.Property<int>("RequestFlightProposalId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Unique: one client-credit row can back at most one extra-service row. This
                    // index enforces the one-to-one relationship declared further down.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // Unique: each flight proposal has at most one extra-service row. A second
                    // insert for the same proposal is rejected.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    // A null schema means the table lives in the connection's default schema.
                    b.ToTable("RequestExtraServices", (string)null);
                });

            // Fare rules attached to a whole proposal. The group-level counterpart below has the
            // same shape.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    b.Property<int>("AgeTypeId")
                        .HasColumnType("int");

                    // decimal(18, 2) keeps 16 digits before the point and exactly 2 after. For
                    // example, 12.345 is stored as 12.35 by SQL Server rounding.
                    b.Property<decimal?>("FareRuleAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("FareRuleAmountRef")
                        .HasColumnType("decimal(18, 2)");

                    // Nullable here, whereas the group-level FareRuleRefCurrencyExchangeRate is
                    // NOT NULL.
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

                    // Not unique: a proposal may carry any number of fare-rule rows, one per age
                    // type and rule type or more.
                    b.HasIndex("RequestFlightProposalId");

                    b.ToTable("RequestFlightProposalFareRules", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // varchar columns are non-Unicode. Characters outside the database code page
                    // are replaced when stored.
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

                    // Nullable bit: null, false and true are three distinct stored states.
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

                    // Airport and city codes are limited to 5 characters. Longer input is
                    // truncated or rejected by SQL Server, depending on session settings.
                    b.Property<string>("DestinationCode")
                        .HasColumnType("nvarchar(5)");

                    b.Property<string>("Duration")
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("FlightClass")
                        .HasColumnType("nvarchar(10)");

                    // Up to 1000 characters, far wider than the other segment fields, so long
                    // identifiers from suppliers fit.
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

                    // Segments (details) belong to a group. Groups belong to a proposal, per the
                    // relationships declared later.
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

                    // NOT NULL at group level, so every group fare rule must carry a rate even
                    // when FareRuleRefCurrencyId is null.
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

                    // varchar(1000) here but nvarchar(max) on the proposal table. Copying a
                    // proposal value into a group row can exceed this width or lose non-ASCII
                    // characters.
                    b.Property<string>("FlightProposalReference")
                        .HasColumnType("varchar(1000)");

                    // varchar(5000) is stored in-row up to the 8000-byte limit, unlike max types.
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

                    // Required int: a direct flight must be stored as 0, not null.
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

                    // RouteNo is not part of any index or key. Uniqueness of route numbers within
                    // a proposal is not enforced here.
                    b.Property<int>("RouteNo")
                        .HasColumnType("int");

                    // Nullable, unlike NumberOfStops, so a missing stop time is distinct from
                    // zero.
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

            // Holds the before and after values of a proposal's prices side by side. Each pair is
            // a plain column and its _New counterpart.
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

                    // The markup 1 and commission totals are int columns, so they hold whole
                    // numbers only, unlike the decimal(18, 2) amounts beside them.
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

                    // Unique: at most one price-change row per proposal. A later change must
                    // update that row rather than add another.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposalPriceChanges", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // These totals are non-nullable decimals. A new row stores 0 unless set,
                    // whereas the per-age fields default to null.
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

                    // Both currency references on the proposal are optional, unlike on refunds and
                    // extra services where they are required.
                    b.Property<decimal?>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int?>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ExtraServicesAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("FinalAmount")
                        .HasColumnType("decimal(18, 2)");

                    // nvarchar(max) reference columns cannot be index keys in SQL Server, so they
                    // are not indexed.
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

                    // Required provider. Its index is non-unique, so one provider serves many
                    // proposals.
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

                    // Unique: a request has at most one flight proposal. This backs the one-to-one
                    // Request relationship declared below.
                    b.HasIndex("RequestId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposals", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengerCouponsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    b.Property<string>("PNR")
                        .HasColumnType("varchar(30)");

                    // Coupon status is optional, so a coupon can exist before any status is
                    // assigned.
                    b.Property<int?>("RequestCouponStatusTypeId")
                        .HasColumnType("int");

                    // RouteNo is stored by value, not as a foreign key to a group. Nothing here
                    // ties it to an existing group route.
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

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    b.Property<string>("AgeType")
                        .HasColumnType("varchar(10)");

                    b.Property<string>("AlternativePNR")
                        .HasColumnType("varchar(30)");

                    // DateOfBirth uses datetime, so dates before 1753 cannot be stored.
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

                    // Three-character codes, varchar so non-ASCII is not kept.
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

                    // Non-unique: a request holds any number of passengers.
                    b.HasIndex("RequestId");

                    b.HasIndex("RequestPassengerDocumentTypeId");

                    b.ToTable("RequestPassengers", (string)null);
                });

            // A refund is tied one-to-one to a proposal and one-to-one to a client-credit row.
            // Both unique indexes below enforce this.
            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // Required and unique, so each refund needs its own fresh client-credit row.
                    // Reusing a credit already linked to another refund is rejected.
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

                    // Penalty is non-nullable and defaults to 0.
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

                    // Unique index on the credit: one refund per credit row.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // Unique index on the proposal: a proposal can be refunded at most once in
                    // this table.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.HasIndex("RequestStatusTypeId");

                    b.ToTable("RequestRefunds", (string)null);
                });

            // Root booking row. Passengers, the single flight proposal and temporary drafts hang
            // off it.
            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // The three counts are required ints. A request with no infants stores 0.
                    b.Property<int>("AdultCount")
                        .HasColumnType("int");

                    b.Property<string>("AlternativeIssueReference")
                        .HasColumnType("varchar(30)");

                    b.Property<int>("ChildCount")
                        .HasColumnType("int");

                    // Optional credit link: a request may exist before any credit movement is
                    // recorded.
                    b.Property<int?>("ClientCreditId")
                        .HasColumnType("int");

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(2000)");

                    // EMail, MobNo and TelNo are NOT NULL. An empty string satisfies the
                    // constraint, but null does not.
                    b.Property<string>("EMail")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    // nvarchar(MAX) is written in upper case here. SQL Server treats it the same
                    // as nvarchar(max).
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

                    // Required route count, independent of how many group rows the proposal
                    // actually has.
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

                    // SQL Server treats NULL as a value in unique indexes. Without the filter,
                    // only one request could have no credit. The filter lets any number of
                    // requests have a null ClientCreditId while keeping non-null values unique.
                    b.HasIndex("ClientCreditId")
                        .IsUnique()
                        .HasFilter("[ClientCreditId] IS NOT NULL");

                    b.HasIndex("ClientId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("RegUserId");

                    b.HasIndex("RequestCreationMethodTypeId");

                    b.HasIndex("RequestStatusTypeId");

                    b.HasIndex("RequestTypeId");

                    // Non-unique index: lookups by supplier reservation id are fast, but two
                    // requests may share one.
                    b.HasIndex("ReservationID");

                    b.HasIndex("TripTypeId");

                    b.ToTable("Requests", (string)null);
                });

            // Working copy of a booking being edited. Each section is kept as JSON text with a
            // flag saying whether it changed.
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

                    // Currency ids are required while the rates are optional, so a draft can pick
                    // currencies before the rates are known.
                    b.Property<int>("ClientCurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal?>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    // Each _IsChanged flag is a required bit and defaults to false for a new row.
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

                    // The only table using datetime2. Its range starts at year 1, so
                    // DateTime.MinValue is storable here but not in the datetime columns
                    // elsewhere.
                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime2");

                    b.Property<int?>("ModUserId")
                        .HasColumnType("int");

                    // Outbound stop count is required but inbound is nullable, so one-way drafts
                    // can leave the inbound count empty.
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

                    // Optional: a draft may exist with no request yet.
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

                    // Non-unique: one request can have several drafts.
                    b.HasIndex("RequestId");

                    b.HasIndex("TripTypeId");

                    b.ToTable("TempRequests", (string)null);
                });

            // Ledger of credit movements for a client. Each row may be claimed by at most one
            // request, refund or extra service via their unique indexes.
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

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<string>("Comment")
                        .HasColumnType("nvarchar(1000)");

                    // Rate at the time of the movement, stored per row so later currency updates
                    // do not change past entries.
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

                    // int? with IsRequired: NOT NULL in the database.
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

                    // Unique pair: a provider can be linked to a given client only once. The
                    // separate ProviderId index exists because this composite index only serves
                    // lookups that start with ClientId.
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

                    // Holds a hash, not the password. 500 characters leaves room for the algorithm
                    // and salt prefixes.
                    b.Property<string>("APIPasswordHash")
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("APIUsername")
                        .HasColumnType("varchar(50)");

                    b.Property<string>("Comment")
                        .HasColumnType("nvarchar(1000)");

                    // Current balance and limit are stored on the client row alongside the
                    // ClientCredits ledger. Nothing in the schema keeps the two in step.
                    b.Property<decimal>("CreditAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("CreditLimit")
                        .HasColumnType("decimal(18, 2)");

                    // Null means the limit carries no expiry date.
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

                    // float is approximate binary floating point. Exact decimal values such as 0.1
                    // are not stored exactly.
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

                    // ExchangeRate here is an int column, unlike the decimal(38, 20) rate on
                    // client credits, so fractional rates cannot be stored.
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

                    // Required flag. A new provider row stores false unless set.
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

                    // Option1 and Option2 are nullable bits, so unset is distinct from false.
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

                    // Unique: two providers cannot share a Name.
                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ProviderTypeId");

                    b.ToTable("Providers", (string)null);
                });

            // No ValueGeneratedOnAdd or identity on these lookup tables. Every Id must be supplied
            // explicitly, and it is what the other tables reference.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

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

                    // char(2) language code, padded to two characters if shorter.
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

                    // Index on the message time supports ordering or range scans over chat
                    // messages by date.
                    b.HasIndex("RegDateTime");

                    b.ToTable("ClientUserChatDetails", (string)null);
                });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // Flag names are spelled as they stand. Renaming them changes the column names
                    // in the next migration.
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

                    // The flag comes first, then the time, so "chats awaiting an admin reply,
                    // newest first" can be read from this index alone.
                    b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                    // Same shape for the client-side flag.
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

                    // Unique pair: a given permission can be withheld from a user only once. The
                    // permission-only index covers lookups by permission, which this index cannot
                    // serve.
                    b.HasIndex("ClientUserId", "ClientUserPermissionId")
                        .IsUnique();

                    b.ToTable("ClientUserDisallowPermissions", (string)null);
                });

            // Permission ids are supplied explicitly, not generated, so disallow rows can point at
            // fixed ids.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserPermissionsModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // SystemTitle is the key text code looks up by. Its uniqueness is not enforced
                    // by an index here.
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

                    // Null means the receiver has not seen it yet.
                    b.Property<DateTime?>("SeenDateTime")
                        .HasColumnType("datetime");

                    b.Property<int>("SenderUserId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("NotificationId");

                    b.HasIndex("SenderUserId");

                    // Unique pair: a notification reaches each receiver once. The separate
                    // NotificationId index serves lookups by notification alone.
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

                    // Unique pair, as for client users: one disallow row per user and permission.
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

            modelBuilder.Entity("Domain.Models.Identities.UsersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    b.Property<string>("Address")
                        .HasColumnType("nvarchar(500)");

                    // Optional client, so users not tied to a client store null.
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

                    // Required hash column, 500 characters wide.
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

                    // Unique username across all users, client-bound or not.
                    b.HasIndex("Username")
                        .IsUnique();

                    b.ToTable("Users", (string)null);
                });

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

                    // IATA is 2 characters and ICAO 3. Neither is required or unique. Only the
                    // index speeds lookups.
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

                    // Non-unique index on Code, so duplicate airline codes are accepted.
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

                    // Unique airport code. Because of char(3) padding, a two-letter code is stored
                    // padded to three.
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

                    // Unique city code.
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

                    // Both country code columns are unique and required.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.HasIndex("Code3")
                        .IsUnique();

                    b.ToTable("Countries", (string)null);
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
                {
                    // Currency ids are supplied explicitly, not generated.
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    b.Property<decimal>("ExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // Required flag, defaulting to false.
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

                    b.ToTable("Currencies", (string)null);
                });

            // Append-only style history: each row holds the old and new rate for one change.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    b.Property<int>("CurrencyId")
                        .HasColumnType("int");

                    // ModDateTime and ModUserId are non-nullable here, unlike most tables, because
                    // every history row records a change.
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

                    // Unique pair: a client is listed on a rule once. The ClientId index serves
                    // lookups by client.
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

                    // Unique pair: a provider is listed on a rule once.
                    b.HasIndex("CurrencyExchangeRateRuleId", "ProviderId")
                        .IsUnique();

                    b.ToTable("CurrencyExchangeRateRuleProviders", (string)null);
                });

            // A rule carries a client rate and a provider rate. Its client and provider lists are
            // linked through the two join tables that follow.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // Both currency links are optional, while both rates are required and default
                    // to 0.
                    b.Property<int?>("ClientCurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // IsApplyClients and IsApplyProviders are required flags stored beside the
                    // join tables.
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

                    // Unlike the exchange-rate join tables, the fare-rule join tables have no
                    // unique pair index. The same airline, client or provider can be linked to a
                    // rule more than once.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRuleOriginDestinationsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // Every origin and destination part is optional, so a row can name a country,
                    // a city, an airport or any mix. The schema does not require at least one to
                    // be set.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // Per-age values are required and default to 0. How they are applied depends
                    // on the calculation type and method ids.
                    b.Property<decimal>("AdultValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("ChildValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<int>("CurrencyId")
                        .HasColumnType("int");

                    // Null bounds on the flight and request date ranges mean that side is open.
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

                    // Inx is a required int with no index. Any ordering by it is done in queries,
                    // not enforced here.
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

                    // Required flag. A new rule stores false unless set.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRuleOriginDestinationsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"), 1L, 1);

                    // Search rules match on city and country only. Unlike fare and output rules,
                    // there are no airport columns.
                    b.Property<int?>("DestinationCityId")
                        .HasColumnType("int");

                    b.Property<int?>("DestinationCountryId")
                        .HasColumnType("int");

                    b.Property<int>("FlightSearchRuleId")
                        .HasColumnType("int");

                    b.Property<int?>("OriginCityId")
                        .HasColumnType("int");

                    b.Property<int?>("OriginCountryId")
                        .HasColumnType("int");

                    // Required int, default 0. No index covers it.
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

            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    // One-to-one: the credit row side has a single RequestExtraService navigation.
                    // Restrict means a credit row that backs an extra service cannot be deleted.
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

                    // WithMany() with no collection means users have no navigation back to the
                    // rows they modified.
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

                    // Cascade: deleting the proposal deletes its extra-service row.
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

                    // Optional currency link. Restrict blocks deleting a currency still referenced
                    // by a fare rule.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FareRuleRefCurrencyId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FlightFareRuleTypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict: a proposal with fare rules, groups or price changes cannot be
                    // deleted until those rows are removed first. Only extra services and refunds
                    // cascade.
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
                    // Restrict all the way down. Baggages must go before details, details before
                    // groups, and groups before the proposal.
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
                    // One-to-one with Restrict, so the price-change row must be deleted before its
                    // proposal.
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

                    // One-to-one backed by the unique RequestId index. Restrict blocks deleting a
                    // request that has a proposal.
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
                    // Restrict: passengers must be removed before their request. Coupons, also
                    // Restrict, must go before passengers.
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

                    // Cascade: deleting the proposal removes its refund row. The refund's credit
                    // row stays, since that side is Restrict.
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
                    // Optional one-to-one: the filtered unique index allows many requests with no
                    // credit.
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

                    // RegUser and ModUser are both optional here, unlike most tables where ModUser
                    // is required.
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

                    // No OnDelete given for an optional link, so EF Core's default ClientSetNull
                    // applies. Tracked drafts get ModUserId set to null when the user is deleted
                    // in the same context. The database itself does not cascade.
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

                    // Cascade on an optional link: deleting a request deletes its drafts, not just
                    // nulls their RequestId.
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
                    // Restrict: a client with ledger rows cannot be deleted.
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
                    // Cascade: deleting a chat deletes all its messages.
                    b.HasOne("Domain.Models.Identities.ClientUserChatsModel", "ClientUserChat")
                        .WithMany("ClientUserChatDetails")
                        .HasForeignKey("ClientUserChatId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Restrict: a user who wrote chat messages cannot be deleted while those
                    // messages exist.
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

                    // Cascade: removing a permission definition removes every disallow row for it.
                    // Removing a user is blocked instead (Restrict).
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
                    // Cascade: deleting a notification deletes its per-receiver rows.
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

                    // Same rule as client permissions: permission deletion cascades, user deletion
                    // is restricted.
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

                    // Self-reference on Users with a required ModUserId. The first user row can
                    // only be inserted by pointing ModUserId at itself or at an id that already
                    // exists. Restrict blocks deleting any user named as another's ModUser.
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
                    // Optional country for airlines. Restrict blocks deleting a country that still
                    // has airlines.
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
                    // Cascade: deleting a currency deletes its rate history. Deletion is still
                    // blocked while any Restrict reference to the currency remains.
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
                    // Cascade from the rule to its history and join rows. Removing a rule clears
                    // all three.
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
                    // Restrict on the client side: a client listed on an exchange-rate rule cannot
                    // be deleted.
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
                    // Both currency links on a rule have no inverse collection on CurrenciesModel.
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

                    // Cascade: deleting a fare rule deletes its airline, client,
                    // origin-destination and provider links.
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
                    // All six place links are optional with Restrict, so places used by a rule
                    // cannot be deleted.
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

                    // Airlines and origin-destinations cascade from an output rule, but clients
                    // and providers are Restrict. Those two link sets must be removed before the
                    // rule can be deleted.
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

                    // Restrict, unlike the airline link above: delete these client links before
                    // deleting the rule.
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
                    // Restrict: provider links block deletion of the output rule.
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

                    // Search rules cascade only to origin-destinations. Client and provider links
                    // must be removed first.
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

                    // Cascade: deleting a search rule deletes its origin-destination rows.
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
                    // Restrict: provider links block deletion of the search rule.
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

            // Blocks from here on only name the inverse navigations on the principal side. Their
            // relationships are defined above.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
                {
                    b.Navigation("RequestFlightProposalGroupDetailBaggages");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
                {
                    b.Navigation("RequestFlightProposalGroupDetails");

                    b.Navigation("RequestFlightProposalGroupFareRules");
                });

            // A proposal exposes single navigations for extra service, price changes and refund
            // (one-to-one) and collections for fare rules and groups.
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

            // A credit row can be reached from a request, a refund and an extra service, but the
            // unique indexes let each of them claim a given credit at most once.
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

            // Currencies is referenced from many tables, nearly all with Restrict. A currency row
            // in use cannot be deleted.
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
