using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations;

public partial class RemoveProviderTypesUrlColumn : Migration
{
    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // These two annotations are compared against the live model when the next migration is
        // scaffolded. A mismatch only produces noise in that diff, not a schema change.
        modelBuilder
            .HasAnnotation("ProductVersion", "8.0.3")
            .HasAnnotation("Relational:MaxIdentifierLength", 128);

        // Makes IDENTITY the model-wide default for generated integer keys. Each entity below
        // still states UseIdentityColumn on its own key, so removing this line alone does not
        // change any table.
        SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

        // Extra-service charge attached to one flight proposal and one client credit. The two
        // unique indexes below make both links one-to-one.
        modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                // ValueGeneratedOnAdd together with UseIdentityColumn means SQL Server assigns the
                // key. Inserts must leave Id at 0, or SQL Server raises an explicit-identity
                // error.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("ClientCreditId")
                    .HasColumnType("int");

                // Exchange rates use decimal(38, 20): 18 digits before the point and 20 after. A
                // rate such as 0.00002345678901234567 is kept in full, whereas decimal(18, 2)
                // would store it as 0.00.
                b.Property<decimal>("Client_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Client_CurrencyId")
                    .HasColumnType("int");

                // Required nvarchar(2000) creates a NOT NULL column. Saving a null Comment fails,
                // but an empty string is accepted.
                b.Property<string>("Comment")
                    .IsRequired()
                    .HasColumnType("nvarchar(2000)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // The CLR type is int?, yet IsRequired makes the column NOT NULL. A null ModUserId
                // is therefore rejected by the database even though the property allows it in
                // code.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                // The provider-side rate is stored next to the client-side rate, so each amount
                // can be converted with the rate that applied when the row was written, not the
                // current rate on Currencies.
                b.Property<decimal>("Provider_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int>("Provider_CurrencyId")
                    .HasColumnType("int");

                // datetime accepts only years 1753 to 9999 and rounds to about 3 ms.
                // DateTime.MinValue, the default of an unset DateTime, fails on save.
                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("RequestFlightProposalId")
                    .HasColumnType("int");

                b.HasKey("Id");

                // A unique index on a non-nullable foreign key gives one extra service per client
                // credit. A second row pointing at the same credit fails with a duplicate-key
                // error.
                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                // The same uniqueness makes the proposal link one-to-one. Each flight proposal can
                // have at most one extra-service row.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                // A null schema maps the table to the connection's default schema.
                b.ToTable("RequestExtraServices", (string)null);
            });

        // Per-proposal fare-rule charge, split by age type and rule type. Amounts and the
        // reference currency are optional here.
        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<int>("AgeTypeId")
                    .HasColumnType("int");

                // decimal(18, 2) keeps two fractional digits. Values with more precision are
                // reduced to two places when they reach the column.
                b.Property<decimal?>("FareRuleAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("FareRuleAmountRef")
                    .HasColumnType("decimal(18, 2)");

                // The rate is nullable here but not in RequestFlightProposalGroupFareRules. Code
                // that copies between the two must supply a value for the group table.
                b.Property<decimal?>("FareRuleRefCurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // Nullable foreign key: a fare rule can exist without a reference currency. Its
                // relationship below has no IsRequired.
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

                // The non-unique index allows many fare-rule rows per proposal.
                b.HasIndex("RequestFlightProposalId");

                b.ToTable("RequestFlightProposalFareRules", (string)null);
            });

        // Baggage allowance per flight segment detail. Piece and weight are stored as short
        // strings, not numbers.
        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // varchar columns are non-Unicode. Characters outside the database collation's
                // code page are lost or replaced when saved.
                b.Property<string>("BaggageID")
                    .HasColumnType("varchar(100)");

                // Required varchar(10): values longer than 10 characters raise a truncation error
                // on save.
                b.Property<string>("BaggagePiece")
                    .IsRequired()
                    .HasColumnType("varchar(10)");

                b.Property<string>("BaggageType")
                    .HasColumnType("varchar(10)");

                // Weight is text of at most 10 characters. Totals or comparisons need parsing in
                // code, since the database sees only strings.
                b.Property<string>("BaggageWeight")
                    .IsRequired()
                    .HasColumnType("varchar(10)");

                b.Property<string>("BaggageWeightMeasureUnit")
                    .HasColumnType("varchar(50)");

                // Nullable bit: null, true and false are three distinct states. Queries on false
                // do not match null rows.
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

        // One row per flight segment inside a proposal group. Segments of the same group share
        // RequestFlightProposalGroupId.
        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                b.Property<string>("Aircraft")
                    .HasColumnType("nvarchar(50)");

                // Both times are nullable datetime values with no time-zone field. Which zone a
                // value means is decided only by the code that writes it.
                b.Property<DateTime?>("ArrivalDateTime")
                    .HasColumnType("datetime");

                b.Property<DateTime?>("DepartureDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("DestinationAirportName")
                    .HasColumnType("nvarchar(100)");

                b.Property<string>("DestinationCity")
                    .HasColumnType("nvarchar(50)");

                // Codes are limited to 5 characters, so a 3-letter airport code fits with room to
                // spare. Longer values fail on save.
                b.Property<string>("DestinationCode")
                    .HasColumnType("nvarchar(5)");

                b.Property<string>("Duration")
                    .HasColumnType("nvarchar(10)");

                b.Property<string>("FlightClass")
                    .HasColumnType("nvarchar(10)");

                // nvarchar(1000) allows long provider flight identifiers. Storing it costs twice
                // the bytes of varchar.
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

        // Fare rules at group level, mirroring the proposal-level table but keyed by
        // RequestFlightProposalGroupId.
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

                // Non-nullable here: a group fare rule always carries a reference exchange rate,
                // even when FareRuleRefCurrencyId is null.
                b.Property<decimal>("FareRuleRefCurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // The currency is optional while its rate is required. A row with no currency
                // still stores a rate; 0 is a valid value for it.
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

        // One route group of a proposal, with per-age prices and the RouteNo used to order or
        // match routes.
        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Fare, tax and price appear per age type as nullable decimals. A null means not
                // set, which is distinct from a price of 0.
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

                // varchar(1000) here, while RequestFlightProposals stores the same-named column as
                // nvarchar(max). Values copied from the proposal longer than 1000 characters fail
                // on save in this table.
                b.Property<string>("FlightProposalReference")
                    .HasColumnType("varchar(1000)");

                // varchar(5000) exceeds the 8000-byte in-row limit only with other wide columns.
                // It is still counted against the row size.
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

                // NumberOfStops is required, so 0 must be written for a direct flight. TimeOfStops
                // below is nullable.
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

                // RouteNo is required and has no unique index. Two groups of one proposal can
                // share the same number unless code prevents it.
                b.Property<int>("RouteNo")
                    .HasColumnType("int");

                b.Property<int?>("TimeOfStops")
                    .HasColumnType("int");

                // Reference totals are nullable at group level but required on
                // RequestFlightProposals. Summing groups into the proposal needs a rule for nulls,
                // such as treating them as 0.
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

        // Price before and after a change for one proposal. Each value has an _New twin holding
        // the changed figure.
        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Each pair holds the old and new value for the same field. For example,
                // AdultFareRef 100.00 and AdultFareRef_New 112.50 record a rise of 12.50.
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

                // SumOfMarkup1 is int while SumOfMarkup2 is decimal(18, 2). Fractional markup
                // written to the first pair loses its fraction.
                b.Property<int?>("SumOfMarkup1")
                    .HasColumnType("int");

                b.Property<int?>("SumOfMarkup1_New")
                    .HasColumnType("int");

                b.Property<decimal?>("SumOfMarkup2")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("SumOfMarkup2_New")
                    .HasColumnType("decimal(18, 2)");

                // Stored as int, so commission amounts keep no decimals. A value of 12.75 in code
                // has to be converted to a whole number before it can be saved.
                b.Property<int?>("TotalCommissionRef")
                    .HasColumnType("int");

                b.Property<int?>("TotalCommissionRef_New")
                    .HasColumnType("int");

                b.Property<decimal?>("TotalPrice")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal?>("TotalPrice_New")
                    .HasColumnType("decimal(18, 2)");

                b.HasKey("Id");

                // Unique on the proposal: at most one price-change record per proposal. A later
                // change must update the row, not insert another.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                b.ToTable("RequestFlightProposalPriceChanges", (string)null);
            });

        // The priced flight proposal chosen for a request. Being one-to-one with RequestsModel
        // through the unique RequestId index, it is the parent of groups, fare rules, price
        // changes, the refund and the extra service.
        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Non-nullable decimal amounts default to 0 in CLR. An unset AdjustmentAmount is
                // saved as 0.00, never as null.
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

                // Both currency links and their rates are nullable here. They are required on
                // RequestRefunds and RequestExtraServices, so a proposal without them cannot be
                // copied into those rows unchanged.
                b.Property<decimal?>("Client_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int?>("Client_CurrencyId")
                    .HasColumnType("int");

                b.Property<decimal>("ExtraServicesAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("FinalAmount")
                    .HasColumnType("decimal(18, 2)");

                // nvarchar(max) has no length check, unlike the varchar(1000) column of the same
                // name on groups.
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

                // Required provider link. A proposal always names the provider it came from.
                b.Property<int>("ProviderId")
                    .HasColumnType("int");

                b.Property<decimal?>("Provider_CurrencyExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<int?>("Provider_CurrencyId")
                    .HasColumnType("int");

                b.Property<string>("RefundMethod")
                    .HasColumnType("nvarchar(50)");

                // RefundableAmount is required and defaults to 0.00. It is stored independently of
                // RequestRefunds.PenaltyAmount; nothing here ties the two together.
                b.Property<decimal>("RefundableAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("RequestId")
                    .HasColumnType("int");

                b.Property<string>("Route")
                    .HasColumnType("nvarchar(200)");

                b.Property<string>("System")
                    .HasColumnType("nvarchar(20)");

                // Required totals alongside nullable per-age prices. Code must store 0 when a
                // component is missing, because null fails on these columns.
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

                // The unique index on RequestId enforces one proposal per request. Inserting a
                // second proposal for the same request fails.
                b.HasIndex("RequestId")
                    .IsUnique();

                b.ToTable("RequestFlightProposals", (string)null);
            });

        // Coupon per passenger and route. RequestFlightProposalGroupRouteNo is a plain int with no
        // foreign key.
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

                // This is not a foreign key. It matches RouteNo on RequestFlightProposalGroups
                // only by value, so renumbering routes leaves coupons pointing at the old numbers.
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

        // Passenger of a request, with travel-document fields. Names are stored in English only.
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

                // varchar(25): document numbers longer than 25 characters fail on save.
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

                // varchar(3) fits three-letter codes only. Longer place names are rejected.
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

        // Refund of one flight proposal, tied to exactly one client credit. It has its own status.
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

                // PenaltyAmount is required and defaults to 0.00 when not set.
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

                // Unique and required: each refund owns a distinct client credit row. Reusing an
                // existing credit for a second refund, or for an extra service that already holds
                // it, is only blocked within the same table.
                b.HasIndex("ClientCreditId")
                    .IsUnique();

                b.HasIndex("Client_CurrencyId");

                b.HasIndex("ModUserId");

                b.HasIndex("Provider_CurrencyId");

                // At most one refund per flight proposal.
                b.HasIndex("RequestFlightProposalId")
                    .IsUnique();

                b.HasIndex("RequestStatusTypeId");

                b.ToTable("RequestRefunds", (string)null);
            });

        // The booking request: contact data, counts per age type, status and reference numbers.
        // Its proposal, passengers and temporary drafts hang off it.
        modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Age counts are required ints defaulting to 0. Nothing in the schema checks them
                // against the number of RequestPassengers rows.
                b.Property<int>("AdultCount")
                    .HasColumnType("int");

                b.Property<string>("AlternativeIssueReference")
                    .HasColumnType("varchar(30)");

                b.Property<int>("ChildCount")
                    .HasColumnType("int");

                // Optional credit link. A request may exist before any credit is booked for it.
                b.Property<int?>("ClientCreditId")
                    .HasColumnType("int");

                b.Property<int>("ClientId")
                    .HasColumnType("int");

                b.Property<string>("Description")
                    .HasColumnType("nvarchar(2000)");

                // EMail, MobNo and TelNo are all required. An empty string satisfies the
                // constraint, but null does not.
                b.Property<string>("EMail")
                    .IsRequired()
                    .HasColumnType("varchar(100)");

                // nvarchar(MAX) and nvarchar(max) map to the same SQL type, so the snapshot treats
                // the spellings as equal.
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

                // IssueReference and AlternativeIssueReference are not indexed or unique. Lookups
                // by them scan, and duplicates are allowed.
                b.Property<string>("IssueReference")
                    .HasColumnType("varchar(30)");

                b.Property<string>("MobNo")
                    .IsRequired()
                    .HasColumnType("varchar(20)");

                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime");

                // ModUserId and RegUserId are optional here, unlike most tables where ModUserId is
                // required. Requests created without a user are allowed.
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

                // A filtered unique index is needed because the column is nullable. Without the
                // filter SQL Server would treat NULLs as equal, and only one request could lack a
                // credit.
                b.HasIndex("ClientCreditId")
                    .IsUnique()
                    .HasFilter("[ClientCreditId] IS NOT NULL");

                b.HasIndex("ClientId");

                b.HasIndex("ModUserId");

                b.HasIndex("RegUserId");

                b.HasIndex("RequestCreationMethodTypeId");

                b.HasIndex("RequestStatusTypeId");

                b.HasIndex("RequestTypeId");

                // Non-unique index on ReservationID: lookups by provider reservation are fast, but
                // duplicates remain possible.
                b.HasIndex("ReservationID");

                b.HasIndex("TripTypeId");

                b.ToTable("Requests", (string)null);
            });

        // Draft state of a request, with each section kept as JSON and an IsChanged flag per
        // section. RequestId is set only once a request exists.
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

                // Each _IsChanged flag is a required bit defaulting to false. A section counts as
                // unchanged unless code sets the flag alongside its _JSON.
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

                // TempRequests uses datetime2, unlike the rest of the model's datetime. It accepts
                // years from 0001 with 100 ns precision, so DateTime.MinValue saves here but not
                // in the other tables.
                b.Property<DateTime?>("ModDateTime")
                    .HasColumnType("datetime2");

                b.Property<int?>("ModUserId")
                    .HasColumnType("int");

                // OutboundStopCount is required while InboundStopCount is nullable, matching a
                // trip that may have no return leg.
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

                // Nullable: a draft exists before its request. The cascade relationship below
                // deletes drafts together with their request.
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

        // Ledger entry against a client's credit. Refunds, extra services and requests each point
        // at one entry.
        modelBuilder.Entity("Domain.Models.Clients.ClientCreditsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // A single signed or unsigned Amount column. The sign convention is not enforced
                // by the schema.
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

                // The rate in force when the entry was made, kept so the entry can be converted
                // later without the current rate.
                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                // Required bit defaulting to false, so entries are treated as manual unless code
                // marks them.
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

        // Client-to-provider assignment with activity and reservation flags.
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

                // The composite unique index allows one row per client and provider pair.
                // Re-linking must update the existing row rather than insert a new one.
                b.HasIndex("ClientId", "ProviderId")
                    .IsUnique();

                b.ToTable("ClientProviders", (string)null);
            });

        // Client account with API login, credit limit and currency.
        modelBuilder.Entity("Domain.Models.Clients.ClientsModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Only a hash is stored, in a column of up to 500 characters, so the length
                // depends on the hashing scheme used by code.
                b.Property<string>("APIPasswordHash")
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("APIUsername")
                    .HasColumnType("varchar(50)");

                b.Property<string>("Comment")
                    .HasColumnType("nvarchar(1000)");

                // CreditAmount and CreditLimit are required decimals defaulting to 0.00. A client
                // with no limit set has a limit of 0.
                b.Property<decimal>("CreditAmount")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("CreditLimit")
                    .HasColumnType("decimal(18, 2)");

                // Nullable: null means the limit carries no stored expiry date.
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

                // float maps to double. Its unit is set only by the code that reads it.
                b.Property<double>("Timeout")
                    .HasColumnType("float");

                b.Property<bool>("UseAlternativePNR")
                    .HasColumnType("bit");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                b.ToTable("Clients", (string)null);
            });

        // Ledger entry against a provider's credit.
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

        // Provider account: connection credentials, currency and type. Name is unique.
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

                // URL is still part of this target model, so the migration that owns this snapshot
                // does not drop it. Removing the property from the entity makes the next migration
                // drop the column.
                b.Property<string>("URL")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Username")
                    .HasColumnType("varchar(50)");

                b.HasKey("Id");

                b.HasIndex("CurrencyId");

                b.HasIndex("ModUserId");

                // Unique on Name: two providers cannot share a name, and comparison follows the
                // column collation, so case-insensitive collations also reject names differing
                // only in case.
                b.HasIndex("Name")
                    .IsUnique();

                b.HasIndex("ProviderTypeId");

                b.ToTable("Providers", (string)null);
            });

        // Lookup table with a code-assigned key. There is no ValueGeneratedOnAdd, so every insert
        // must supply Id, and values must match what the code expects.
        modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                // char(3) is fixed length. Shorter values are padded with spaces on storage, so a
                // two-letter code comes back with a trailing space.
                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("char(3)");

                b.Property<string>("Title_EN")
                    .IsRequired()
                    .HasColumnType("varchar(30)");

                // Persian titles use nvarchar for Unicode, while English titles use varchar.
                b.Property<string>("Title_FA")
                    .IsRequired()
                    .HasColumnType("nvarchar(30)");

                b.HasKey("Id");

                b.ToTable("AgeTypes", (string)null);
            });

        // Another code-keyed lookup. Ids are inserted explicitly and referenced from Users.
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

        modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                // char(2) language code, padded with a space if only one character is given.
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

        // Provider categories. The key is not generated, so seed data supplies the Ids.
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

        // Both titles here are nvarchar, unlike the other lookups where Title_EN is varchar.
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

        // Statuses are shared by Requests and RequestRefunds. Renumbering an Id changes the
        // meaning of rows in both tables.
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

        // User groups keyed by code-assigned Id and referenced from every Users row.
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

        // A message within a client-user chat, optionally a file reference.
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

                // Index on RegDateTime supports ordering messages by time without a sort over the
                // whole table.
                b.HasIndex("RegDateTime");

                b.ToTable("ClientUserChatDetails", (string)null);
            });

        // Chat thread per client user, with unread flags for each side and the last message
        // cached.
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

                // Required cached copy of the last message, up to 4000 characters. Adding a detail
                // row without updating it leaves the two out of step.
                b.Property<string>("LastMessageText")
                    .IsRequired()
                    .HasColumnType("nvarchar(4000)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.HasKey("Id");

                b.HasIndex("ClientUserId");

                b.HasIndex("LastChatRegDateTime");

                // The flag comes first, then the time, so a query for unanswered chats ordered by
                // LastChatRegDateTime reads from the index. The reverse column order would not
                // serve that filter.
                b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                b.HasIndex("ClientUserHasUnanwerdChat", "LastChatRegDateTime");

                b.ToTable("ClientUserChats", (string)null);
            });

        // Denied permissions per client user. Anything absent from this table is allowed.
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

                // One row per user and permission pair. Denying the same permission twice fails.
                b.HasIndex("ClientUserId", "ClientUserPermissionId")
                    .IsUnique();

                b.ToTable("ClientUserDisallowPermissions", (string)null);
            });

        // Permission catalogue keyed by code-assigned Id. SystemTitle is the identifier the code
        // matches on.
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

        // Delivery of a notification to one receiver, with read time.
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

                // Null SeenDateTime means the notification has not been read.
                b.Property<DateTime?>("SeenDateTime")
                    .HasColumnType("datetime");

                b.Property<int>("SenderUserId")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("NotificationId");

                b.HasIndex("SenderUserId");

                // One delivery per receiver and notification. Sending the same notification to a
                // user twice fails.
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

        // Denied permissions per system user, with the same shape and rule as the client-user
        // table.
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

                b.HasIndex("SystemUserId", "SystemUserPermissionId")
                    .IsUnique();

                b.ToTable("SystemUserDisallowPermissions", (string)null);
            });

        // System permission catalogue with a code-assigned key.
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

        // Application user, optionally tied to a client. ModUserId points back into this table.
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

                // Required self-reference: every user row must name an existing user as its
                // modifier. Inserting the first user needs an Id that already exists in the table.
                b.Property<int?>("ModUserId")
                    .IsRequired()
                    .HasColumnType("int");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(100)");

                // Only the hash is stored. Its length is capped at 500 characters.
                b.Property<string>("PasswordHash")
                    .IsRequired()
                    .HasColumnType("nvarchar(500)");

                b.Property<DateTime>("RegDateTime")
                    .HasColumnType("datetime");

                b.Property<string>("TelNo")
                    .HasColumnType("varchar(15)");

                // Required time-zone name as text. The schema does not check it against any list.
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

                // Unique Username: duplicates fail, and with a case-insensitive collation names
                // differing only in case also collide.
                b.HasIndex("Username")
                    .IsUnique();

                b.ToTable("Users", (string)null);
            });

        // Airline reference data with IATA and ICAO codes. These are indexed but not unique, so
        // duplicates are possible.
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

                // IATA codes are two characters; longer values fail on save.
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

        // Airports, unique by three-letter code.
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

                // Unique on Code: inserting an airport whose code already exists fails.
                b.HasIndex("Code")
                    .IsUnique();

                b.ToTable("Airports", (string)null);
            });

        // Cities, unique by three-letter code.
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

                b.ToTable("Cities", (string)null);
            });

        // Countries with unique two- and three-letter codes.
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

                b.ToTable("Countries", (string)null);
            });

        // Currencies have a code-assigned key, unlike the other reference tables. Inserts must
        // supply Id.
        modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
            {
                b.Property<int>("Id")
                    .HasColumnType("int");

                b.Property<string>("Code")
                    .IsRequired()
                    .HasColumnType("nvarchar(3)");

                // The current rate. Booking rows copy their own rate so later changes here do not
                // alter them.
                b.Property<decimal>("ExchangeRate")
                    .HasColumnType("decimal(38, 20)");

                b.Property<bool>("IsBiggerThanLira")
                    .HasColumnType("bit");

                // A required ModDateTime with a nullable CLR type: the column is NOT NULL, so a
                // currency row must be saved with a modification time even on first insert.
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

        // Audit of rate changes with old and new values. For example, 0.0000238 becoming 0.0000241
        // is stored as one row.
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

        // Audit of rule rate changes, keeping both client and provider rates before and after.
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

        // Links a rate rule to clients. One row per rule and client pair.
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

                b.ToTable("CurrencyExchangeRateRuleClients", (string)null);
            });

        // Links a rate rule to providers. One row per rule and provider pair.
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

                b.ToTable("CurrencyExchangeRateRuleProviders", (string)null);
            });

        // Exchange-rate override rule with separate client and provider rates, and flags for
        // whether the client or provider lists apply.
        modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Nullable currencies: a rule can set a rate without naming a currency for that
                // side.
                b.Property<int?>("ClientCurrencyId")
                    .HasColumnType("int");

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

        // Airlines a fare rule applies to. There is no unique index, so the same airline can be
        // linked twice.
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

        // Route scope of a fare rule. Each side can be narrowed by country, city or airport, and
        // all are optional.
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

                // Inx is required and not unique, so ordering among rows of one rule relies on
                // code keeping it distinct.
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

        // Fare rule with per-age values, date windows and calculation types.
        modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Per-age values are required decimals defaulting to 0.00. Whether a value is an
                // amount or a percentage depends on the calculation type.
                b.Property<decimal>("AdultValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<decimal>("ChildValue")
                    .HasColumnType("decimal(18, 2)");

                b.Property<int>("CurrencyId")
                    .HasColumnType("int");

                // Nullable windows: a null bound leaves that side of the range open.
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

        // Airlines attached to a search output rule.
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

        // Route scope of a search output rule, with the same optional country, city or airport
        // sides as fare rules.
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

        // Search output rule: inclusion type, flight type, and whether the reverse route also
        // matches.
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

        // Route scope of a search rule. It covers city and country only, with a PriorityLevel for
        // ordering.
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

                // Required PriorityLevel defaulting to 0. It is not unique, so equal priorities
                // are possible.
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

        // Search rule with inclusion type and activity flag.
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

        // Relationships are declared in a second pass after all entities exist, so every
        // referenced type name resolves.
        modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
            {
                // WithOne plus HasForeignKey on this side makes this table the dependent of a
                // one-to-one link. Restrict blocks deleting a credit that still has an extra
                // service.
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

                // Cascade: deleting a flight proposal also deletes its extra-service row. SQL
                // Server refuses a foreign key that opens a second cascade path to one table, so
                // changing other Restrict links near this one to Cascade can make a migration
                // fail.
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

                // No IsRequired, matching the nullable key. A fare rule without a currency is
                // valid.
                b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FareRuleRefCurrencyId")
                    .OnDelete(DeleteBehavior.Restrict);

                b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                    .WithMany("RequestFlightProposalFareRules")
                    .HasForeignKey("FlightFareRuleTypeId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Restrict: a proposal cannot be deleted while fare rules still reference it. They
                // must be removed first, unlike the extra service and refund, which cascade.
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
                // Restrict chain: baggages, segment details and groups must be deleted bottom-up
                // before a proposal can go.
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
                // One-to-one from the price-change side. Restrict means the price change must be
                // deleted before its proposal.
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

                // One-to-one with the request, backed by the unique RequestId index. Restrict
                // keeps a request from being deleted while its proposal exists.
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
                // Restrict: passengers, and through them coupons, must be removed before the
                // request.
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

                // Cascade: deleting the proposal removes its refund as well.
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
                // Optional one-to-one from the request side. The filtered unique index lets many
                // requests have no credit.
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

                // No OnDelete is given, so EF Core's default for an optional link applies: tracked
                // drafts have ModUserId set to null in memory, and the database gets no cascade
                // action.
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

                // Cascade on an optional key: deleting a request deletes its draft rows. Drafts
                // with a null RequestId are unaffected.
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
                // Optional credit type: a credit may have no type.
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
                // Cascade: deleting a chat removes its messages.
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

                // Cascade from the permission catalogue: removing a permission also removes every
                // denial that references it.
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
                // Cascade: deleting a notification removes its deliveries. Restrict on the users
                // keeps a user from being deleted while deliveries reference them.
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

                b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                    .WithMany("Users")
                    .HasForeignKey("LanguageId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Self-reference with Restrict: a user cannot be deleted while other users name
                // them as modifier.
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
                // Cascade: deleting a currency removes its rate history. Restrict links from
                // bookings and clients still block the delete while any of those reference the
                // currency.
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
                // Cascade: removing a rate rule removes its history and its client and provider
                // links.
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

                // Cascade from the fare rule, Restrict from the airline: an airline in use by a
                // rule cannot be deleted, but the rule can.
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
                // Each scope side can point at an airport, a city and a country at once. The
                // schema does not check that they agree or that only one is set.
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

                // Restrict here, while the airline and route links of the same rule cascade.
                // Deleting a search output rule fails until its client links are removed.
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
                // Restrict as well: provider links of a search output rule must be removed before
                // the rule.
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

                // Client links of a search rule use Restrict, while its route links cascade.
                // Clients must be unlinked before the rule is deleted.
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
                // Provider links of a search rule also use Restrict.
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

        // The third pass registers the collection and reference navigations on principals, so each
        // inverse named in a WithMany or WithOne above is bound to a property.
        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
            {
                b.Navigation("RequestFlightProposalGroupDetailBaggages");
            });

        modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
            {
                b.Navigation("RequestFlightProposalGroupDetails");

                b.Navigation("RequestFlightProposalGroupFareRules");
            });

        // These navigations must match the WithOne and WithMany names used above. A renamed
        // property without a matching change here shows up as a model difference in the next
        // migration.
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

        // Currencies carries separate client and provider collections because several tables
        // reference it twice, through a client side and a provider side.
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
