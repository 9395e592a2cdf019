/*
 * Describes, through EF Core's fluent model-building API, the whole SQL Server schema behind
 * MainDBContext: each entity's columns and store types, its key, indexes and table name, and the
 * foreign keys between entities with their delete rules. BuildModel makes three passes over one
 * ModelBuilder. The first pass gives each entity its scalar properties, key, indexes and table.
 * The second reopens entities by their type-name strings to declare each relationship and the
 * navigation on the dependent side. The third registers the inverse navigations on the principal
 * types. The migrations tooling treats this model as the schema the database already has and diffs
 * the context's current model against it to write the next migration, so an edit here changes what
 * the next migration assumes exists. Entity types are named only by string, so this code holds no
 * compile-time reference to the domain classes.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    partial class MainDBContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// EF Core calls this when it needs the snapshot's model. The method only adds metadata to
        /// modelBuilder; it opens no connection and reads or writes no data. Column types,
        /// nullability, indexes and delete rules stated here reach the database only through a
        /// migration, which is built by comparing the current model with this one and then applied.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion stores the EF Core version string with the model. MaxIdentifierLength
            // 128 is SQL Server's limit on identifier names. EF shortens any name it builds
            // itself, such as an index or foreign-key name, that would pass 128 characters, so
            // long entity and property names here still give valid constraint names.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.3")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes IDENTITY the default value-generation strategy for SQL Server key columns
            // across the model. Each generated key below also calls UseIdentityColumn on itself.
            // Some entities have an Id without ValueGeneratedOnAdd: the ConstDefinitions lookups,
            // ClientUserPermissions, SystemUserPermissions and CurrenciesModel. Those get a plain
            // int key, and the application must assign it.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            // Each extra-service row links one flight proposal to one client-credit entry and
            // records a client-side and a provider-side currency, each with its rate. The unique
            // indexes on ClientCreditId and RequestFlightProposalId below make both links
            // one-to-one in the database. A second extra-service row for the same proposal, or for
            // the same credit, fails with a duplicate-key error.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    // ValueGeneratedOnAdd marks Id as produced by the database on insert. EF
                    // leaves it out of the INSERT column list and reads the generated value back
                    // into the entity during SaveChanges. Code must not rely on a new entity's Id
                    // until that save has finished.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    // IDENTITY uses the default seed and increment of 1, so the first row gets Id
                    // 1, the next 2, and so on. Values taken by deleted rows or rolled-back
                    // inserts are not reused. Gaps are therefore normal, and the highest Id says
                    // nothing about how many rows exist.
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // ClientCreditId is a required int. Through its unique index and the
                    // one-to-one relationship in the second pass, each ClientCredits row can back
                    // at most one extra-service row.
                    b.Property<int>("ClientCreditId")
                        .HasColumnType("int");

                    // decimal(38, 20) keeps 20 digits after the point and at most 18 before it. A
                    // rate such as 0.00012345678901234567 is stored whole, while a value of 10^18
                    // or more does not fit the column.
                    b.Property<decimal>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // Client_CurrencyId and Provider_CurrencyId both point at Currencies. Because
                    // they are two separate required foreign keys, the client-side and
                    // provider-side currencies on one row may differ or be the same.
                    b.Property<int>("Client_CurrencyId")
                        .HasColumnType("int");

                    // Comment is NOT NULL, so a null Comment is rejected by the column; an empty
                    // string passes. nvarchar(2000) holds up to 2000 UTF-16 code units, so text in
                    // any script is kept as written.
                    b.Property<string>("Comment")
                        .IsRequired()
                        .HasColumnType("nvarchar(2000)");

                    // ModDateTime is nullable, so a row that was never modified can leave it
                    // empty. The datetime type rounds fractional seconds to steps of .000, .003 or
                    // .007, so a value read back can differ by a few milliseconds from the
                    // DateTime that was saved.
                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // ModUserId is int? in the CLR, but IsRequired makes the column NOT NULL, so
                    // saving with a null here fails. The required relationship to UsersModel in
                    // the second pass is built on this column.
                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    // The provider-side rate has the same decimal(38, 20) range as the client-side
                    // one and is also NOT NULL, so both rates must be given on every insert.
                    b.Property<decimal>("Provider_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("Provider_CurrencyId")
                        .HasColumnType("int");

                    // RegDateTime is a non-nullable datetime. An unassigned DateTime,
                    // default(DateTime), lies below the range datetime can hold, so the insert
                    // fails unless the value is set before saving.
                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    // RequestFlightProposalId is the required owner link. Deleting the owning
                    // proposal cascades to this row, as configured in the relationship pass.
                    b.Property<int>("RequestFlightProposalId")
                        .HasColumnType("int");

                    // Single-column primary key on Id. SQL Server builds a primary key as the
                    // table's clustered index unless told otherwise, so rows are stored in Id
                    // order.
                    b.HasKey("Id");

                    // Unique, so one credit entry cannot back two extra-service rows. If a row
                    // already has ClientCreditId 7, inserting another with 7 fails with a
                    // duplicate-key error.
                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    // Plain non-unique indexes follow for each remaining foreign-key column. They
                    // let lookups from the currency and user side, and the foreign-key checks SQL
                    // Server runs when a referenced row is deleted, seek instead of scanning this
                    // table.
                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // Unique on the proposal link. Together with the WithOne relationship, this
                    // limits each proposal to at most one extra-service row.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    // The second argument is the schema. Passing null leaves it unset, so the
                    // table goes into the database's default schema rather than a named one.
                    b.ToTable("RequestExtraServices", (string)null);
                });

            // Stores fare-rule amounts for a proposal, split by age type and rule type.
            // RequestFlightProposalId has only a plain index here, so many rows can share one
            // proposal. FareRuleRefCurrencyId, the ref amounts and the ref rate are all nullable,
            // so a row may carry an amount with no reference currency at all.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // AgeTypeId and FlightFareRuleTypeId are required links into constant lookup
                    // tables whose Ids are assigned by hand. The referenced lookup rows must exist
                    // before any fare-rule row is saved.
                    b.Property<int>("AgeTypeId")
                        .HasColumnType("int");

                    // decimal(18, 2) allows 16 digits before the point and 2 after. 1234.5 is
                    // stored as 1234.50, the largest value is 9999999999999999.99, and a value
                    // with a third decimal place cannot be kept exactly.
                    b.Property<decimal?>("FareRuleAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal?>("FareRuleAmountRef")
                        .HasColumnType("decimal(18, 2)");

                    // This rate is nullable here, but the column of the same name on
                    // RequestFlightProposalGroupFareRules is NOT NULL. Code copying a null rate
                    // from this table into that one must supply a value there.
                    b.Property<decimal?>("FareRuleRefCurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // FareRuleRefCurrencyId is int?, so the column accepts null and the
                    // relationship to Currencies is optional. When it is set, it must match an
                    // existing Currencies Id.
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

                    // Plain, non-unique index on the proposal link. A proposal may own any number
                    // of fare-rule rows, for example one per combination of age type and rule
                    // type.
                    b.HasIndex("RequestFlightProposalId");

                    b.ToTable("RequestFlightProposalFareRules", (string)null);
                });

            // Baggage-allowance lines, each belonging to a single flight-segment detail row. Four
            // string columns are required and typed as non-Unicode varchar: BaggageID,
            // BaggageType, BaggageWeightMeasureUnit and PassengerType. Characters outside the
            // column's code page may not survive a save.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailBaggagesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Required means NOT NULL only. An empty string passes the check; a null
                    // BaggageID fails on insert.
                    b.Property<string>("BaggageID")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    b.Property<int>("BaggagePiece")
                        .HasColumnType("int");

                    b.Property<string>("BaggageType")
                        .IsRequired()
                        .HasColumnType("varchar(10)");

                    // float maps to an approximate binary double. A weight such as 23.1 may read
                    // back as a value very close to, but not exactly, 23.1, so equality tests on
                    // it are unreliable.
                    b.Property<double>("BaggageWeight")
                        .HasColumnType("float");

                    b.Property<string>("BaggageWeightMeasureUnit")
                        .IsRequired()
                        .HasColumnType("varchar(50)");

                    // bool? maps to a nullable bit, so the column has three states: 1, 0 and NULL.
                    // Code reading it must handle null separately from false.
                    b.Property<bool?>("IsCalculated")
                        .HasColumnType("bit");

                    b.Property<string>("PassengerType")
                        .IsRequired()
                        .HasColumnType("varchar(10)");

                    // The table's only foreign key. Its plain index lets the baggage lines of one
                    // segment load with a seek rather than a scan.
                    b.Property<int>("RequestFlightProposalGroupDetailId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("RequestFlightProposalGroupDetailId");

                    b.ToTable("RequestFlightProposalGroupDetailBaggages", (string)null);
                });

            // Segment-level rows under a proposal group, holding airports, cities, times, airline
            // codes and flight number. Every string column is optional nvarchar and both
            // date-times are nullable, so a row can be saved with only its required group link
            // set.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<string>("Aircraft")
                        .HasColumnType("nvarchar(50)");

                    // No check constraint relates ArrivalDateTime to DepartureDateTime. The
                    // database accepts an arrival earlier than the departure, or either value on
                    // its own.
                    b.Property<DateTime?>("ArrivalDateTime")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("DepartureDateTime")
                        .HasColumnType("datetime");

                    b.Property<string>("DestinationAirportName")
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("DestinationCity")
                        .HasColumnType("nvarchar(50)");

                    // The code columns are nvarchar(5). A value longer than five characters does
                    // not fit. Shorter values are stored as given, without the padding that the
                    // char columns in the lookup tables add.
                    b.Property<string>("DestinationCode")
                        .HasColumnType("nvarchar(5)");

                    b.Property<string>("Duration")
                        .HasColumnType("nvarchar(10)");

                    b.Property<string>("FlightClass")
                        .HasColumnType("nvarchar(10)");

                    // FlightID allows up to 1000 characters, far more than the other segment
                    // columns, and has no index, so a search by FlightID scans the table.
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

                    // RequestFlightProposalGroupId is the table's only required non-key column. It
                    // is the foreign key to RequestFlightProposalGroups, which the relationship
                    // pass sets to Restrict.
                    b.Property<int>("RequestFlightProposalGroupId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Non-unique index on the group link. A group owns any number of segment rows,
                    // and loading them by group uses a seek.
                    b.HasIndex("RequestFlightProposalGroupId");

                    b.ToTable("RequestFlightProposalGroupDetails", (string)null);
                });

            // Same shape as RequestFlightProposalFareRules, but attached to a proposal group
            // instead of a whole proposal. Age type, rule type and group are required, and the
            // reference currency is optional.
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

                    // NOT NULL here, while the proposal-level table allows null in the same
                    // column. An insert must give a rate even when FareRuleRefCurrencyId is null;
                    // an unset decimal is saved as 0.
                    b.Property<decimal>("FareRuleRefCurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int?>("FareRuleRefCurrencyId")
                        .HasColumnType("int");

                    b.Property<int>("FlightFareRuleTypeId")
                        .HasColumnType("int");

                    // The owning group must exist. Because that relationship is Restrict, the
                    // group cannot be deleted while any of these rows still point to it.
                    b.Property<int>("RequestFlightProposalGroupId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("AgeTypeId");

                    b.HasIndex("FareRuleRefCurrencyId");

                    b.HasIndex("FlightFareRuleTypeId");

                    b.HasIndex("RequestFlightProposalGroupId");

                    b.ToTable("RequestFlightProposalGroupFareRules", (string)null);
                });

            // One row per route group of a proposal, with nullable prices per passenger type and
            // in total, origin and destination text, and two reference strings.
            // RequestFlightProposalId has a plain index, so a proposal can own any number of
            // groups. NumberOfStops and RouteNo are the only required ints besides the foreign
            // key.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // The per-passenger-type and total price columns in this table are all
                    // nullable decimal(18, 2). An absent price is stored as NULL rather than 0,
                    // and SQL SUM and AVG over these columns ignore null rows.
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

                    // Both reference strings are non-Unicode varchar and optional:
                    // FlightProposalReference up to 1000 characters, and the Ex column up to 5000.
                    b.Property<string>("FlightProposalReference")
                        .HasColumnType("varchar(1000)");

                    // This column holds up to 5000 characters, while the proposal table's column
                    // of the same name allows 6000. A value that fits on the proposal may not fit
                    // on its group.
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

                    // NumberOfStops is a required int with no range rule in the schema.
                    // TimeOfStops below is nullable, so the two need not be set together.
                    b.Property<int>("NumberOfStops")
                        .HasColumnType("int");

                    b.Property<string>("OriginAirportName")
                        .HasColumnType("nvarchar(100)");

                    b.Property<string>("OriginCity")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("OriginCode")
                        .HasColumnType("nvarchar(5)");

                    // Required link to the owning proposal. The plain index below lets one
                    // proposal own several groups.
                    b.Property<int>("RequestFlightProposalId")
                        .HasColumnType("int");

                    // RouteNo is a required int with no uniqueness rule. As far as the database is
                    // concerned, two groups of the same proposal may carry the same RouteNo.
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

            // Holds a before-and-after copy of a proposal's prices. Each figure appears twice, as
            // a plain column and a _New column, and all of them are nullable. The unique index on
            // RequestFlightProposalId allows at most one price-change row per proposal, so
            // recording another change means updating that row, not inserting a new one.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Every figure comes as a pair of the bare column and its _New twin. If
                    // AdultFareRef holds 100.00 and AdultFareRef_New holds 112.50, one row shows a
                    // change of 12.50 without any join.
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

                    // Unique index that makes the relationship below one-to-one. Once a
                    // price-change row exists for proposal 42, inserting a second one for 42 fails
                    // with a duplicate-key error.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposalPriceChanges", (string)null);
                });

            // The main booking-offer row. Its unique RequestId allows one per request, it requires
            // a provider, and it may point at a client currency and a provider currency.
            // Per-passenger-type prices are nullable. The aggregate amounts are NOT NULL
            // decimal(18, 2): AdjustmentAmount, ExtraServicesAmount, FinalAmount,
            // RefundableAmount, TotalAmount, TotalFareRulesAmount, TotalPrice and the three
            // Total*Ref columns.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // A non-nullable amount such as AdjustmentAmount gets a value on every insert.
                    // Since decimal defaults to 0 in .NET, an amount the code never set is saved
                    // as 0.00 rather than rejected.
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

                    // On this table the client and provider currency links and their rates are
                    // nullable, while the extra-service and refund tables make them required.
                    // Values copied from a proposal into those tables must be checked for null
                    // first.
                    b.Property<decimal?>("Client_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int?>("Client_CurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ExtraServicesAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("FinalAmount")
                        .HasColumnType("decimal(18, 2)");

                    // The proposal's reference strings are non-Unicode varchar.
                    // FlightProposalReferenceEx allows 6000 characters, the largest limit among
                    // the reference columns in this model.
                    b.Property<string>("FlightProposalReference")
                        .HasColumnType("varchar(1000)");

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

                    // IsCharter is a nullable bit with three states. IsPendingIssuance below is
                    // NOT NULL and saves as false unless set. PendingIssuanceMaxWait is a nullable
                    // int with no unit recorded in the schema.
                    b.Property<bool?>("IsCharter")
                        .HasColumnType("bit");

                    b.Property<bool>("IsPendingIssuance")
                        .HasColumnType("bit");

                    b.Property<string>("MarketingAirline")
                        .HasColumnType("varchar(20)");

                    b.Property<int?>("PendingIssuanceMaxWait")
                        .HasColumnType("int");

                    // ProviderId is required and indexed. Because the relationship to Providers is
                    // Restrict, a provider that still has proposals cannot be deleted.
                    b.Property<int>("ProviderId")
                        .HasColumnType("int");

                    b.Property<decimal?>("Provider_CurrencyExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int?>("Provider_CurrencyId")
                        .HasColumnType("int");

                    // RefundMethod is free text of up to 50 characters. No lookup table or
                    // constraint limits the values it can hold.
                    b.Property<string>("RefundMethod")
                        .HasColumnType("varchar(50)");

                    b.Property<decimal>("RefundableAmount")
                        .HasColumnType("decimal(18, 2)");

                    // RequestId is required and has a unique index, so each request has at most
                    // one proposal. On the Requests side this appears as the single reference
                    // navigation RequestFlightProposal.
                    b.Property<int>("RequestId")
                        .HasColumnType("int");

                    // Route and System are optional varchar columns with no index, so filtering on
                    // them scans the table.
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

                    // The unique index on RequestId enforces one proposal per request in the
                    // database itself, so it also applies to SQL that does not go through EF.
                    b.HasIndex("RequestId")
                        .IsUnique();

                    b.ToTable("RequestFlightProposals", (string)null);
                });

            // Coupon rows for a passenger. RequestPassengerId is the required foreign key, and the
            // coupon status type is optional. PNR and TicketNo are nullable varchar columns with
            // no index.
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

                    // RequestFlightProposalGroupRouteNo is a required int with no foreign key and
                    // no index. Nothing in the database checks it against the RouteNo of any group
                    // row.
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

            // Passenger rows, each belonging to one request through the required RequestId. Every
            // descriptive column, including names, birth date and document fields, is nullable, so
            // partial passenger data saves without error.
            modelBuilder.Entity("Domain.Models.Bookings.RequestPassengersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // AgeType here is a varchar(10) string. It has no foreign key to the AgeTypes
                    // lookup table, so any text up to ten characters is accepted.
                    b.Property<string>("AgeType")
                        .HasColumnType("varchar(10)");

                    b.Property<string>("AlternativePNR")
                        .HasColumnType("varchar(30)");

                    b.Property<DateTime?>("DateOfBirth")
                        .HasColumnType("datetime");

                    // DocumentNumber is an optional varchar(25) with no index or uniqueness rule,
                    // so the same number can appear on several passenger rows.
                    b.Property<string>("DocumentNumber")
                        .HasColumnType("varchar(25)");

                    // First and last names are nvarchar(50), so they keep any Unicode text. The
                    // other passenger strings on this table are non-Unicode varchar.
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

                    // PlaceOfBirth and PlaceOfIssue are varchar(3), so only values of up to three
                    // characters fit.
                    b.Property<string>("PlaceOfBirth")
                        .HasColumnType("varchar(3)");

                    b.Property<string>("PlaceOfIssue")
                        .HasColumnType("varchar(3)");

                    b.Property<int>("RequestId")
                        .HasColumnType("int");

                    // RequestPassengerDocumentTypeId is optional. When null the passenger has no
                    // document type; when set it must match a seeded RequestPassengerDocumentTypes
                    // Id.
                    b.Property<int?>("RequestPassengerDocumentTypeId")
                        .HasColumnType("int");

                    b.Property<string>("TicketNo")
                        .HasColumnType("varchar(50)");

                    b.HasKey("Id");

                    // Index on RequestId lets all passengers of one request load with a seek. It
                    // is non-unique because a request may have several passengers.
                    b.HasIndex("RequestId");

                    b.HasIndex("RequestPassengerDocumentTypeId");

                    b.ToTable("RequestPassengers", (string)null);
                });

            // Same shape as the extra-service table, plus PenaltyAmount and a required status
            // type. The unique indexes on ClientCreditId and RequestFlightProposalId allow a
            // proposal at most one refund row, and a credit entry at most one refund.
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

                    // PenaltyAmount is NOT NULL decimal(18, 2). A refund with no penalty stores
                    // 0.00.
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

                    // RequestStatusTypeId is required, as it is on Requests. Both tables point at
                    // the same RequestStatusTypes lookup, so requests and refunds share one list
                    // of status values.
                    b.Property<int>("RequestStatusTypeId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("ClientCreditId")
                        .IsUnique();

                    b.HasIndex("Client_CurrencyId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("Provider_CurrencyId");

                    // Unique on the proposal link, so a proposal can be refunded through at most
                    // one refund row.
                    b.HasIndex("RequestFlightProposalId")
                        .IsUnique();

                    b.HasIndex("RequestStatusTypeId");

                    b.ToTable("RequestRefunds", (string)null);
                });

            // The top of the booking graph: one row per booking request. It holds passenger
            // counts, contact details, status and type lookups, a required client, an optional
            // credit entry, and optional links to the registering and modifying users. EMail,
            // MobNo and TelNo are required, so a request cannot be saved without all three; the
            // other text columns are nullable.
            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // AdultCount, ChildCount and InfantCount are NOT NULL ints with no check
                    // constraint. The schema puts no range on them, so any int value is stored.
                    b.Property<int>("AdultCount")
                        .HasColumnType("int");

                    b.Property<string>("AlternativeIssueReference")
                        .HasColumnType("varchar(30)");

                    b.Property<int>("ChildCount")
                        .HasColumnType("int");

                    // ClientCreditId is optional on a request, unlike on extra services and
                    // refunds. The filtered unique index further down keeps non-null values unique
                    // while allowing any number of nulls.
                    b.Property<int?>("ClientCreditId")
                        .HasColumnType("int");

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    b.Property<string>("Description")
                        .HasColumnType("nvarchar(2000)");

                    // EMail, MobNo and TelNo are required varchar columns. An empty string passes
                    // the NOT NULL check; a null fails on insert.
                    b.Property<string>("EMail")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    // nvarchar(MAX) holds up to 2 GB of text and cannot be an index key column.
                    // The message columns of this type can be stored, but not indexed.
                    b.Property<string>("EndUserMessage")
                        .HasColumnType("nvarchar(MAX)");

                    b.Property<string>("EndUserMessageCode")
                        .HasColumnType("nvarchar(500)");

                    // ErrorCode is nvarchar(500), while ErrorMessage below is nvarchar(MAX). Of
                    // the two, only the code column can serve as an index key.
                    b.Property<string>("ErrorCode")
                        .HasColumnType("nvarchar(500)");

                    b.Property<string>("ErrorMessage")
                        .HasColumnType("nvarchar(MAX)");

                    b.Property<string>("FinancialDescription")
                        .HasColumnType("nvarchar(2000)");

                    b.Property<int>("InfantCount")
                        .HasColumnType("int");

                    // IsFinancialCleared is a nullable bit, so it has three states. Queries
                    // testing for "not cleared" must decide whether NULL counts as false.
                    b.Property<bool?>("IsFinancialCleared")
                        .HasColumnType("bit");

                    // IssueReference, AlternativeIssueReference and Reference are varchar(30) with
                    // no index. ReservationID, by contrast, is indexed below.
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

                    // RegDateTime is required, but RegUserId below is optional. A request can
                    // record when it was created without recording who created it.
                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.Property<int?>("RegUserId")
                        .HasColumnType("int");

                    b.Property<int>("ReqRouteCount")
                        .HasColumnType("int");

                    b.Property<int>("RequestCreationMethodTypeId")
                        .HasColumnType("int");

                    // RequestDateTime and TimeLimit are nullable datetime columns, kept separately
                    // from the required RegDateTime.
                    b.Property<DateTime?>("RequestDateTime")
                        .HasColumnType("datetime");

                    b.Property<int>("RequestStatusTypeId")
                        .HasColumnType("int");

                    b.Property<int>("RequestTypeId")
                        .HasColumnType("int");

                    // ReservationID is varchar(100) and indexed. ReservationIDEx, up to 500
                    // characters, is not indexed.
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

                    // Filtered unique index. Uniqueness applies only to rows where ClientCreditId
                    // IS NOT NULL. Two requests with null both save, while two requests that both
                    // name ClientCreditId 5 fail with a duplicate-key error.
                    b.HasIndex("ClientCreditId")
                        .IsUnique()
                        .HasFilter("[ClientCreditId] IS NOT NULL");

                    // Non-unique indexes on each remaining foreign key. They serve lookups by
                    // client, user and type, and they let the foreign-key checks on deletes in
                    // those tables seek instead of scan.
                    b.HasIndex("ClientId");

                    b.HasIndex("ModUserId");

                    b.HasIndex("RegUserId");

                    b.HasIndex("RequestCreationMethodTypeId");

                    b.HasIndex("RequestStatusTypeId");

                    b.HasIndex("RequestTypeId");

                    // ReservationID is indexed but not unique, so lookups by it seek, and two
                    // requests may still hold the same value.
                    b.HasIndex("ReservationID");

                    b.HasIndex("TripTypeId");

                    b.ToTable("Requests", (string)null);
                });

            // Holds a booking's data as four JSON text columns (general information, itinerary,
            // passengers and price details), each with an _IsChanged flag. It also keeps the
            // client, provider, currencies, rates and passenger counts. RequestId is nullable, so
            // a row can exist before any request does. Once linked, deleting that request cascades
            // to these rows. Date columns here are datetime2, unlike the datetime used by the
            // other tables.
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

                    // ClientCurrencyId and ProviderCurrencyId are required here, but the matching
                    // rates are nullable decimal(38, 20). A row can name a currency without
                    // storing a rate for it.
                    b.Property<int>("ClientCurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal?>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<int>("ClientId")
                        .HasColumnType("int");

                    // Each _JSON column is nvarchar(max) with no length limit and no JSON check,
                    // so the database stores whatever text it is given. Each paired _IsChanged bit
                    // is NOT NULL and saves as false unless set.
                    b.Property<bool>("GeneralInformation_IsChanged")
                        .HasColumnType("bit");

                    b.Property<string>("GeneralInformation_JSON")
                        .HasColumnType("nvarchar(max)");

                    // OutboundStopCount is required but InboundStopCount is nullable, so a row can
                    // record stops for one direction only.
                    b.Property<int?>("InboundStopCount")
                        .HasColumnType("int");

                    b.Property<int>("InfantCount")
                        .HasColumnType("int");

                    b.Property<bool>("ItineraryInfo_IsChanged")
                        .HasColumnType("bit");

                    b.Property<string>("ItineraryInfo_JSON")
                        .HasColumnType("nvarchar(max)");

                    // datetime2 without a stated precision keeps seven fractional digits, that is
                    // 100 ns steps, and accepts default(DateTime). Values here round-trip exactly,
                    // unlike the datetime columns in the other tables.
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

                    // RequestId is int?, so the relationship to Requests is optional. The Cascade
                    // rule in the relationship pass acts only on rows where it is set.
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

                    // Non-unique index on RequestId. One request may have several rows here.
                    b.HasIndex("RequestId");

                    b.HasIndex("TripTypeId");

                    b.ToTable("TempRequests", (string)null);
                });

            // Lookup table with hand-assigned Ids (no identity), a fixed-width char(3) code, and
            // _EN and _FA titles. Rows must be inserted with explicit Ids. If two rows are
            // inserted without setting Id, both send 0 and the second fails on the primary key.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.AgeTypesModel", b =>
                {
                    // Id has no ValueGeneratedOnAdd, so the application supplies it. Once other
                    // rows point to a lookup Id, updating that Id is refused by the Restrict
                    // foreign keys.
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // char(3) pads shorter values with spaces. 'AB' is stored as 'AB ' and still
                    // compares equal to 'AB', because SQL Server ignores trailing spaces when
                    // comparing, but reading it back yields the padded three-character string.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("char(3)");

                    b.Property<string>("Title_EN")
                        .IsRequired()
                        .HasColumnType("varchar(30)");

                    // Title_EN is non-Unicode varchar while Title_FA is nvarchar, so only the _FA
                    // column reliably keeps characters outside the database code page.
                    b.Property<string>("Title_FA")
                        .IsRequired()
                        .HasColumnType("nvarchar(30)");

                    b.HasKey("Id");

                    b.ToTable("AgeTypes", (string)null);
                });

            // Lookup with a required Name and a hand-assigned Id. Users.CalendarTypeId is
            // required, so at least one row must exist before any user can be saved.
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

            // Lookup for credit types. ClientCredits may leave its type null, so this table can be
            // empty without blocking credit entries.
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

            // Lookup referenced by FlightFareRules through a required, Restrict foreign key. A row
            // cannot be removed while any fare rule uses it, and fare rules cannot be saved until
            // it is seeded.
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

            // Another required lookup for FlightFareRules. Its Title_FA is nvarchar(20), shorter
            // than the nvarchar(50) used by the neighbouring fare-rule lookups.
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

            // Referenced by FlightFareRules, RequestFlightProposalFareRules and
            // RequestFlightProposalGroupFareRules. All three are required, Restrict relationships,
            // so a type row cannot be deleted while any of those tables still uses it.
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

            // Referenced by both FlightSearchOutputRules and FlightSearchRules through required
            // foreign keys. It must be seeded before either kind of rule is created.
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

            // Languages lookup with a hand-assigned Id. Users.LanguageId is required and Restrict,
            // so a language in use by any user cannot be deleted.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.LanguagesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    // Code is char(2), so every stored code is exactly two characters. Culture is
                    // a separate required nvarchar(200) column.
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

            // Provider types with a required Name and two NOT NULL flags. Providers.ProviderTypeId
            // is required, so each provider's type must exist first. Name has no unique index, so
            // two types may share a name.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.ProviderTypesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    b.Property<string>("Comment")
                        .HasColumnType("nvarchar(1000)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsSupportActiveRouteSync")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(50)");

                    b.HasKey("Id");

                    b.ToTable("ProviderTypes", (string)null);
                });

            // Lookup for coupon status. RequestPassengerCoupons may leave its status null, so
            // coupons can be saved before any status row exists.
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

            // Lookup referenced by the required Requests.RequestCreationMethodTypeId. It must be
            // seeded before the first request.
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

            // Both titles are nvarchar here, unlike most lookups, where the _EN title is varchar.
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

            // Shared by Requests and RequestRefunds, both through required Restrict foreign keys.
            // A status row cannot be deleted while either table uses it.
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

            // Lookup behind the required Requests.RequestTypeId.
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

            // Referenced by Requests and TempRequests. Both links are required, so both tables
            // depend on these rows being seeded.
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

            // User groups with an IsActive flag. Users.UserGroupId is required and Restrict, so a
            // group with members cannot be deleted.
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

            // Individual messages of a chat. Each row needs a chat and an owning user, and
            // RegDateTime has its own index. Deleting a chat cascades to its message rows.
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

                    // IsFileMessage is a NOT NULL bit, while FileMessagePath and Text are both
                    // nullable. The schema does not tie the flag to which of the two columns holds
                    // a value.
                    b.Property<bool>("IsFileMessage")
                        .HasColumnType("bit");

                    // MessageOwnerUserId is required and Restrict, so a user who owns any message
                    // cannot be deleted.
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

                    // Index on RegDateTime, which is not a foreign key. It supports ordering or
                    // range filters on message time without a sort over the whole table.
                    b.HasIndex("RegDateTime");

                    b.ToTable("ClientUserChatDetails", (string)null);
                });

            // One chat per row, tied to a client user and holding the last message text and time
            // plus two NOT NULL unanswered flags. LastMessageText is required, so a chat row needs
            // text even before any message row exists.
            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Both flags are NOT NULL bits that default to false. Each one leads a
                    // composite index below, paired with LastChatRegDateTime.
                    b.Property<bool>("AdminHasUnanwerdChat")
                        .HasColumnType("bit");

                    b.Property<bool>("ClientUserHasUnanwerdChat")
                        .HasColumnType("bit");

                    b.Property<int>("ClientUserId")
                        .HasColumnType("int");

                    // LastChatRegDateTime is a required datetime. It is indexed alone and as the
                    // second column of both composite indexes.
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

                    // Serves queries that filter on one flag and sort or range on the time, for
                    // example WHERE AdminHasUnanwerdChat = 1 ORDER BY LastChatRegDateTime: SQL
                    // Server seeks to the matching flag value and reads those rows already in time
                    // order. A filter on LastChatRegDateTime alone cannot seek here, because it is
                    // the second key column; the single-column index above covers that case.
                    b.HasIndex("AdminHasUnanwerdChat", "LastChatRegDateTime");

                    // Same pattern for the client-user flag, so both sides' unanswered lists can
                    // be read in time order with a seek.
                    b.HasIndex("ClientUserHasUnanwerdChat", "LastChatRegDateTime");

                    b.ToTable("ClientUserChats", (string)null);
                });

            // Each row records one permission that is denied to one client user. The pair of user
            // and permission is unique, and deleting a permission cascades to these rows.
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

                    // There is a separate index on ClientUserPermissionId but none on ClientUserId
                    // alone. The composite unique index below leads with ClientUserId, so it
                    // already serves lookups by user.
                    b.HasIndex("ClientUserPermissionId");

                    b.HasIndex("ModUserId");

                    // Composite unique index. User 3 can be denied permission 10 once; a second
                    // (3, 10) row fails with a duplicate-key error, while (3, 11) or (4, 10) are
                    // accepted.
                    b.HasIndex("ClientUserId", "ClientUserPermissionId")
                        .IsUnique();

                    b.ToTable("ClientUserDisallowPermissions", (string)null);
                });

            // Permission definitions with hand-assigned Ids. SystemTitle, TitleEN and TitleFA are
            // all required. No index makes SystemTitle unique, so two permissions may share one.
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

            // One row per recipient of a notification, with a required received time and a
            // nullable seen time. The (ReceiverUserId, NotificationId) pair is unique, and
            // deleting a notification cascades to these rows.
            modelBuilder.Entity("Domain.Models.Identities.NotificationUsersModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("NotificationId")
                        .HasColumnType("int");

                    // ReceivedDateTime is required, while SeenDateTime below is nullable, so a
                    // recipient row can exist without any seen time.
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

                    // Unique pair, so one user receives a given notification at most once. This
                    // index also serves lookups by receiver, which is why ReceiverUserId has no
                    // separate index.
                    b.HasIndex("ReceiverUserId", "NotificationId")
                        .IsUnique();

                    b.ToTable("NotificationUsers", (string)null);
                });

            // A notification with a required title, text and registering user. Its recipients live
            // in NotificationUsers.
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

            // Mirror of ClientUserDisallowPermissions for system users. Here ModUserId is
            // optional, and the pair of user and permission is unique.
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

                    // Unique (SystemUserId, SystemUserPermissionId) pair. It leads with
                    // SystemUserId, so that column needs no index of its own;
                    // SystemUserPermissionId has one above.
                    b.HasIndex("SystemUserId", "SystemUserPermissionId")
                        .IsUnique();

                    b.ToTable("SystemUserDisallowPermissions", (string)null);
                });

            // System permission definitions with hand-assigned Ids and three required titles.
            // Deleting one cascades to the disallow rows that name it.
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

            // User accounts. Each user has a required calendar type, language and user group, an
            // optional client, and a required ModUserId that points back into this same table.
            // Username is unique. EMail, Name, PasswordHash and TimeZone are also required.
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

                    // ClientId is optional, so a user can exist with no client. This matters for
                    // insert order, because Clients in turn requires a modifying user.
                    b.Property<int?>("ClientId")
                        .HasColumnType("int");

                    // EMail is required varchar(100) with no index, so two users may share an
                    // address as far as the database is concerned.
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

                    // MobNo and TelNo are optional varchar(15) here, while Requests stores phone
                    // numbers as required varchar(20). A number of 16 to 20 characters that fits
                    // on a request does not fit on a user row.
                    b.Property<string>("MobNo")
                        .HasColumnType("varchar(15)");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // ModUserId is NOT NULL and references this same table. Every user row must
                    // name an existing user in ModUserId.
                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(100)");

                    // PasswordHash is required nvarchar(500), so a user row cannot be saved
                    // without a value in it.
                    b.Property<string>("PasswordHash")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)");

                    b.Property<DateTime>("RegDateTime")
                        .HasColumnType("datetime");

                    b.Property<string>("TelNo")
                        .HasColumnType("varchar(15)");

                    // TimeZone is required varchar(50) free text. No lookup table or constraint
                    // limits its values.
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

                    // Unique username. The comparison follows the column collation, so under a
                    // case-insensitive collation 'ABC' and 'abc' count as the same and the second
                    // insert fails.
                    b.HasIndex("Username")
                        .IsUnique();

                    b.ToTable("Users", (string)null);
                });

            // Credit entries for a client, each with an amount, an exchange rate, a change time
            // and an optional type. Requests, RequestExtraServices and RequestRefunds each point
            // here one-to-one through their own unique index, so each of those tables can
            // reference a given credit row at most once.
            modelBuilder.Entity("Domain.Models.Partners.ClientCreditsModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // Amount is decimal(18, 2), while ExchangeRate below is decimal(38, 20). A
                    // product of the two computed in SQL has more decimal places than Amount can
                    // store, so it must be rounded before being saved back into a decimal(18, 2)
                    // column.
                    b.Property<decimal>("Amount")
                        .HasColumnType("decimal(18, 2)");

                    // ChangeDateTime is a required datetime, separate from RegDateTime. Both must
                    // be set before the insert.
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

                    // IsAddedBySystem is a NOT NULL bit that saves as false unless set.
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

            // Links a client to a provider, with two NOT NULL flags and a required modifying user.
            // The composite unique index lets each client and provider pair appear only once.
            modelBuilder.Entity("Domain.Models.Partners.ClientProvidersModel", b =>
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

                    // ModUserId is declared int? but IsRequired makes it NOT NULL, and the
                    // relationship pass requires it too.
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

                    // Unique (ClientId, ProviderId). A second link between client 2 and provider 5
                    // fails, while client 2 with provider 6 is accepted. Because the index leads
                    // with ClientId, only ProviderId needs a separate index.
                    b.HasIndex("ClientId", "ProviderId")
                        .IsUnique();

                    b.ToTable("ClientProviders", (string)null);
                });

            // Client accounts with a required Name and currency, credit amount and limit, a limit
            // expiry date, API login columns and a required modifying user. Clients carries the
            // model's only SqlServer:UseSqlOutputClause annotation.
            modelBuilder.Entity("Domain.Models.Partners.ClientsModel", b =>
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

                    // CreditAmount and CreditLimit are NOT NULL decimal(18, 2).
                    // CreditLimitExpirationDate is nullable, so a limit can be stored with no
                    // expiry.
                    b.Property<decimal>("CreditAmount")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("CreditLimit")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<DateTime?>("CreditLimitExpirationDate")
                        .HasColumnType("datetime");

                    // CurrencyId is required, and the relationship pass makes it Restrict. The
                    // currency must exist before the client, and it cannot be deleted while any
                    // client uses it.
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

                    b.Property<double>("Timeout")
                        .HasColumnType("float");

                    b.Property<bool>("UseAlternativePNR")
                        .HasColumnType("bit");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("ModUserId");

                    b.ToTable("Clients", (string)null);

                    // With the OUTPUT clause turned off, EF does not use a bare OUTPUT clause to
                    // read back the generated Id on insert and uses another form of statement
                    // instead. SQL Server rejects a bare OUTPUT clause on a table with enabled
                    // triggers, so removing this line makes saves fail if this table has triggers.
                    b.HasAnnotation("SqlServer:UseSqlOutputClause", false);
                });

            // Credit entries for a provider, with an amount, a required change time and a required
            // modifying user. Unlike ClientCredits, no other table in this model links to these
            // rows one-to-one.
            modelBuilder.Entity("Domain.Models.Partners.ProviderCreditsModel", b =>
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

            // Provider accounts with a required Name, URL, currency and provider type. Name has a
            // unique index. There are several NOT NULL flags, two nullable option bits and
            // optional login columns.
            modelBuilder.Entity("Domain.Models.Partners.ProvidersModel", b =>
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

                    // HasActiveRouteSync is stored on the provider, and ProviderTypes has its own
                    // IsSupportActiveRouteSync. No constraint ties the two values together.
                    b.Property<bool>("HasActiveRouteSync")
                        .HasColumnType("bit");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<bool>("IsAllowedToReserve")
                        .HasColumnType("bit");

                    b.Property<bool>("IsMultiCurrency")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("LastTokenReceivedDateTime")
                        .HasColumnType("datetime");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    b.Property<int?>("ModUserId")
                        .IsRequired()
                        .HasColumnType("int");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(50)");

                    // Option1 and Option2 are nullable bits, so each can be true, false or NULL.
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

                    // Unique provider name. Like Username, the comparison follows the column
                    // collation.
                    b.HasIndex("Name")
                        .IsUnique();

                    b.HasIndex("ProviderTypeId");

                    b.ToTable("Providers", (string)null);
                });

            // Airlines reference data with an identity Id. Every code column and CountryId is
            // nullable, and the indexes on Code, IATA and ICAO are non-unique. The database
            // therefore accepts both missing and repeated codes.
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

                    // IATA is varchar(2) and ICAO is varchar(3), so longer values do not fit.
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

                    // Non-unique indexes on the three code columns. They make lookups by any code
                    // a seek without stopping two airlines from sharing a code.
                    b.HasIndex("Code");

                    b.HasIndex("CountryId");

                    b.HasIndex("IATA");

                    b.HasIndex("ICAO");

                    b.ToTable("Airlines", (string)null);
                });

            // Airports, each with a required city and a unique char(3) Code. The Restrict link to
            // Cities means a city with airports cannot be deleted.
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

                    // Unique airport code. Because char(3) pads short values and comparisons
                    // ignore trailing spaces, 'AB' and 'AB ' count as the same code.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.ToTable("Airports", (string)null);
                });

            // Cities, each with a required country and a unique char(3) Code.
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

                    // Unique on Code, so a second city with the same three-character code fails
                    // with a duplicate-key error.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.HasIndex("CountryId");

                    b.ToTable("Cities", (string)null);
                });

            // Countries with two required codes of different widths, char(2) and char(3). Each
            // code has its own unique index.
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

                    // Both codes are independently unique. A country must differ from every other
                    // country in Code and also in Code3.
                    b.HasIndex("Code")
                        .IsUnique();

                    b.HasIndex("Code3")
                        .IsUnique();

                    b.ToTable("Countries", (string)null);
                });

            // Currencies use a hand-assigned Id. Each row holds a required code, name, symbol and
            // rate, a required modification time and user, and a NOT NULL IsBiggerThanLira flag.
            // Many tables point here through Restrict foreign keys, so a currency in use cannot be
            // deleted.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrenciesModel", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    // ExchangeRate is NOT NULL decimal(38, 20). Saving without a rate stores 0,
                    // because that is the .NET default for decimal.
                    b.Property<decimal>("ExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    // IsBiggerThanLira is a NOT NULL bit that saves as false unless set.
                    b.Property<bool>("IsBiggerThanLira")
                        .HasColumnType("bit");

                    // ModDateTime is DateTime? in the CLR, but IsRequired makes the column NOT
                    // NULL. A new currency row needs a modification time at insert, not only on a
                    // later edit.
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

            // Rate history for a currency, each row holding an old and a new rate with the time
            // and user of the change. Deleting the currency cascades to its history rows.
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

                    // Old and new rates share the decimal(38, 20) type of Currencies.ExchangeRate,
                    // so a value copied from there fits exactly.
                    b.Property<decimal>("NewExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<decimal>("OldExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.HasKey("Id");

                    b.HasIndex("CurrencyId");

                    b.HasIndex("ModUserId");

                    b.ToTable("CurrencyChangeHistories", (string)null);
                });

            // History rows for an exchange-rate rule, holding old and new client and provider
            // rates. Deleting the rule cascades to these rows.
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

            // Links a rule to a client. The pair is unique, and deleting the rule cascades to its
            // link rows.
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

                    // Unique (CurrencyExchangeRateRuleId, ClientId). Adding the same client to
                    // rule 4 twice fails. The index leads with the rule Id, so only ClientId needs
                    // a separate index.
                    b.HasIndex("CurrencyExchangeRateRuleId", "ClientId")
                        .IsUnique();

                    b.ToTable("CurrencyExchangeRateRuleClients", (string)null);
                });

            // Links a rule to a provider. The pair is unique, and deleting the rule cascades to
            // these rows.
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

                    // Unique (CurrencyExchangeRateRuleId, ProviderId). Leading with the rule Id,
                    // it serves lookups by rule, so ProviderId has its own separate index.
                    b.HasIndex("CurrencyExchangeRateRuleId", "ProviderId")
                        .IsUnique();

                    b.ToTable("CurrencyExchangeRateRuleProviders", (string)null);
                });

            // Exchange-rate rules with a required title and two rates. Client and provider
            // currencies are optional, there are two NOT NULL apply flags, and a required
            // modifying user. The rule's client and provider lists and its history cascade when
            // the rule is deleted.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // ClientCurrencyId and ProviderCurrencyId are optional, while
                    // ClientExchangeRate and ProviderExchangeRate are NOT NULL. A rule always
                    // stores both rates, even with no currency named.
                    b.Property<int?>("ClientCurrencyId")
                        .HasColumnType("int");

                    b.Property<decimal>("ClientExchangeRate")
                        .HasColumnType("decimal(38, 20)");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // IsApplyClients and IsApplyProviders are NOT NULL bits that save as false
                    // unless set.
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

            // Links a fare rule to an airline. There is no composite unique index here, unlike the
            // exchange-rate link tables, so the database accepts the same (FlightFareRuleId,
            // AirlineId) pair twice.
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

            // Origin and destination entries for a fare rule. Each side can name an airport, a
            // city or a country, and all six Ids are nullable, each with its own index and
            // Restrict foreign key. No check constraint requires any of them, so a row with all
            // six null is accepted.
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

                    // Inx is a required int with no index or uniqueness rule. Two entries of the
                    // same rule may hold the same Inx.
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

            // Fare rules with a required title, currency, three lookup types, per-passenger-type
            // values and optional flight-date and request-date windows. Deleting a rule cascades
            // to its airline, client, origin-destination and provider links.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    // AdultValue, ChildValue and InfantValue are NOT NULL decimal(18, 2). A
                    // passenger type the code leaves unset is stored as 0.00.
                    b.Property<decimal>("AdultValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<decimal>("ChildValue")
                        .HasColumnType("decimal(18, 2)");

                    b.Property<int>("CurrencyId")
                        .HasColumnType("int");

                    // FlightDateFrom and FlightDateTo are both nullable, with no check that From
                    // is not after To. Either end of the window can be left open.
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

                    // The request-date window has the same shape as the flight-date window: two
                    // nullable datetime columns, unchecked against each other.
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

            // Links an output rule to an airline. Deleting the rule cascades to these rows, while
            // deleting an airline that is still linked is refused.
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

            // Links an output rule to a client. This link is Restrict on both sides, so deleting
            // the rule fails while any client link remains.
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

            // Origin and destination entries for an output rule, with the same six nullable place
            // Ids and Inx as the fare-rule version. Deleting the rule cascades to these rows.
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

            // Links an output rule to a provider. Like the client link, it is Restrict toward the
            // rule, so these rows must be removed before the rule can be deleted.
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

            // Output rules with a required title, inclusion type, flight type and modifying user,
            // plus NOT NULL IsActive and IsReverseRouteIncluded flags.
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

                    // IsReverseRouteIncluded is a NOT NULL bit that saves as false unless set.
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

            // Links a search rule to a client. It is Restrict toward the rule, so deleting a rule
            // with client links fails.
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

            // Origin and destination entries for a search rule. Unlike the fare and output
            // versions they have no airport level, only city and country, plus a required
            // PriorityLevel. Deleting the rule cascades to them.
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

                    // PriorityLevel is a required int with no range rule, no uniqueness and no
                    // index.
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

            // Links a search rule to a provider. It is Restrict toward the rule.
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

            // Search rules with a required title and inclusion type and two NOT NULL flags. Of the
            // three rule tables, only this one leaves ModUserId optional.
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

                    b.Property<bool>("IsAddedBySystem")
                        .HasColumnType("bit");

                    b.Property<DateTime?>("ModDateTime")
                        .HasColumnType("datetime");

                    // ModUserId is int? with no IsRequired, so the column is nullable and a search
                    // rule can be saved with no modifying user.
                    b.Property<int?>("ModUserId")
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

            // The second pass declares relationships. Each HasOne names the principal type and the
            // navigation on this entity. WithOne or WithMany names the inverse navigation, or
            // none. HasForeignKey names a column from the first pass, OnDelete sets the delete
            // rule, and IsRequired makes the link mandatory.
            modelBuilder.Entity("Domain.Models.Bookings.RequestExtraServicesModel", b =>
                {
                    // In a one-to-one relationship either side could hold the key, so
                    // HasForeignKey must name the dependent type, here RequestExtraServicesModel.
                    // Restrict means deleting a ClientCredits row that an extra service still
                    // points to is refused.
                    b.HasOne("Domain.Models.Partners.ClientCreditsModel", "ClientCredit")
                        .WithOne("RequestExtraService")
                        .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "ClientCreditId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Two relationships go from this table to Currencies, each with its own
                    // inverse collection name, Client_RequestExtraServices and
                    // Provider_RequestExtraServices. The distinct names are what let EF tell the
                    // two foreign keys apart.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                        .WithMany("Client_RequestExtraServices")
                        .HasForeignKey("Client_CurrencyId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // WithMany() with no argument gives UsersModel no collection for this
                    // relationship. It can be navigated only from this side.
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

                    // Cascade: deleting a proposal also deletes its extra-service row, both in the
                    // database and for tracked entities in EF. The proposal delete still fails if
                    // any of its Restrict dependents, such as groups or fare rules, remain.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                        .WithOne("RequestExtraService")
                        .HasForeignKey("Domain.Models.Bookings.RequestExtraServicesModel", "RequestFlightProposalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Each Navigation call registers a navigation property by name so the model
                    // records it. It does not change the foreign key or the delete rule.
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

                    // No IsRequired here, matching the nullable FareRuleRefCurrencyId. Rows with a
                    // null currency are unaffected by this foreign key; rows that name a currency
                    // block its deletion.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "FareRuleRefCurrency")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FareRuleRefCurrencyId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", "FlightFareRuleType")
                        .WithMany("RequestFlightProposalFareRules")
                        .HasForeignKey("FlightFareRuleTypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict from a proposal to its fare rules. These rows must be deleted
                    // before the proposal itself.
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
                    // Baggage rows hold their segment with Restrict, so a segment's baggage must
                    // be deleted before the segment.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", "RequestFlightProposalGroupDetail")
                        .WithMany("RequestFlightProposalGroupDetailBaggages")
                        .HasForeignKey("RequestFlightProposalGroupDetailId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("RequestFlightProposalGroupDetail");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
                {
                    // Segments hold their group with Restrict. This forms the chain proposal →
                    // group → detail → baggage, and each level must be emptied from the bottom up
                    // before its parent can go.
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

                    // Group fare rules also hold their group with Restrict. Deleting a group
                    // requires removing both its details and its fare rules first.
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
                    // Groups hold their proposal with Restrict, so a proposal with groups cannot
                    // be deleted.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                        .WithMany("RequestFlightProposalGroups")
                        .HasForeignKey("RequestFlightProposalId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("RequestFlightProposal");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", b =>
                {
                    // One-to-one with Restrict. Unlike the extra-service and refund rows, which
                    // cascade, the price-change row must be deleted before its proposal.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                        .WithOne("RequestFlightProposalPriceChanges")
                        .HasForeignKey("Domain.Models.Bookings.RequestFlightProposalPriceChangesModel", "RequestFlightProposalId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("RequestFlightProposal");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalsModel", b =>
                {
                    // Optional, matching the nullable Client_CurrencyId on proposals. The inverse
                    // collection on Currencies is RequestFlightProposals_Client.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Client_Currency")
                        .WithMany("RequestFlightProposals_Client")
                        .HasForeignKey("Client_CurrencyId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany("RequestFlightProposals")
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "Provider_Currency")
                        .WithMany("RequestFlightProposals_Provider")
                        .HasForeignKey("Provider_CurrencyId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // One-to-one from proposal to request with Restrict. Tracing a request delete
                    // from the bottom up: baggages, details, group fare rules, groups, proposal
                    // fare rules and the price change must go first. Extra service and refund rows
                    // then cascade with the proposal, after which the proposal itself can be
                    // removed.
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
                    // Optional status link, so coupons with a null status are not tied to any
                    // status row.
                    b.HasOne("Domain.Models.ConstDefinitions.RequestCouponStatusTypesModel", "RequestCouponStatusType")
                        .WithMany("RequestPassengerCoupons")
                        .HasForeignKey("RequestCouponStatusTypeId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Coupons hold their passenger with Restrict, so a passenger's coupons must be
                    // deleted before the passenger.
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
                    // Passengers hold their request with Restrict. Together with the proposal
                    // link, a request can only be deleted once both its proposal and its
                    // passengers are gone.
                    b.HasOne("Domain.Models.Bookings.RequestsModel", "Request")
                        .WithMany("RequestPassengers")
                        .HasForeignKey("RequestId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Optional link to the document-type lookup. Restrict blocks deleting a type
                    // that any passenger uses.
                    b.HasOne("Domain.Models.ConstDefinitions.RequestPassengerDocumentTypesModel", "RequestPassengerDocumentType")
                        .WithMany("RequestPassengers")
                        .HasForeignKey("RequestPassengerDocumentTypeId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("Request");

                    b.Navigation("RequestPassengerDocumentType");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestRefundsModel", b =>
                {
                    // One-to-one from refund to credit entry with Restrict. The credit row cannot
                    // be deleted while its refund exists.
                    b.HasOne("Domain.Models.Partners.ClientCreditsModel", "ClientCredit")
                        .WithOne("RequestRefund")
                        .HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "ClientCreditId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Required Restrict links to both currencies, with inverse collections
                    // Client_RequestRefunds and Provider_RequestRefunds on Currencies.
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

                    // Cascade from the proposal, as on extra services, so a refund row disappears
                    // with its proposal.
                    b.HasOne("Domain.Models.Bookings.RequestFlightProposalsModel", "RequestFlightProposal")
                        .WithOne("RequestRefund")
                        .HasForeignKey("Domain.Models.Bookings.RequestRefundsModel", "RequestFlightProposalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Required status link. The same RequestStatusTypes row can be used by both
                    // refunds and requests.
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
                    // Optional one-to-one to a credit entry. The filtered unique index from the
                    // first pass enforces it for non-null values, and there is no IsRequired
                    // because the column is int?.
                    b.HasOne("Domain.Models.Partners.ClientCreditsModel", "ClientCredit")
                        .WithOne("Request")
                        .HasForeignKey("Domain.Models.Bookings.RequestsModel", "ClientCreditId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Required client link with Restrict. A client with requests cannot be
                    // deleted.
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
                        .WithMany("Requests")
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // ModUser and RegUser are both optional links to UsersModel with no inverse
                    // collection. The user table is reached only from the request side.
                    b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                        .WithMany()
                        .HasForeignKey("ModUserId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.Identities.UsersModel", "RegUser")
                        .WithMany()
                        .HasForeignKey("RegUserId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // The four lookup links below are all required and Restrict. Each type row
                    // must exist before a request uses it and cannot be deleted while one does.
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
                    // Required currency links with no inverse collection on Currencies. That is
                    // why TempRequests does not appear among CurrenciesModel's navigations in the
                    // third pass.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ClientCurrency")
                        .WithMany()
                        .HasForeignKey("ClientCurrencyId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
                        .WithMany("TempRequests")
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // No OnDelete is given, so EF uses its default for an optional relationship,
                    // ClientSetNull. The database foreign key takes no action, and when a tracked
                    // user is deleted, EF sets ModUserId to null on tracked rows here.
                    b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                        .WithMany()
                        .HasForeignKey("ModUserId");

                    b.HasOne("Domain.Models.VairableDefinitions.CurrenciesModel", "ProviderCurrency")
                        .WithMany()
                        .HasForeignKey("ProviderCurrencyId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Required provider link with Restrict. A provider with rows here cannot be
                    // deleted.
                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany("TempRequests")
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Optional link with Cascade. Deleting a request deletes every row here whose
                    // RequestId matches it, while rows with a null RequestId stay.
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

            modelBuilder.Entity("Domain.Models.Identities.ClientUserChatDetailsModel", b =>
                {
                    // Cascade from chat to its messages, so deleting a chat removes all of its
                    // message rows.
                    b.HasOne("Domain.Models.Identities.ClientUserChatsModel", "ClientUserChat")
                        .WithMany("ClientUserChatDetails")
                        .HasForeignKey("ClientUserChatId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The message owner is a required Restrict link with no inverse collection. A
                    // user who owns messages cannot be deleted.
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
                    // Each chat requires a client user, through a Restrict link with no inverse
                    // collection on UsersModel.
                    b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                        .WithMany()
                        .HasForeignKey("ClientUserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ClientUser");
                });

            modelBuilder.Entity("Domain.Models.Identities.ClientUserDisallowPermissionsModel", b =>
                {
                    // The denied user is required and Restrict. A user with disallow rows cannot
                    // be deleted until those rows are removed.
                    b.HasOne("Domain.Models.Identities.UsersModel", "ClientUser")
                        .WithMany()
                        .HasForeignKey("ClientUserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Cascade from the permission, so deleting a permission definition removes
                    // every disallow row that names it.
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
                    // Cascade from notification to recipients, so deleting a notification removes
                    // its NotificationUsers rows.
                    b.HasOne("Domain.Models.Identities.NotificationsModel", "Notification")
                        .WithMany("NotificationUsers")
                        .HasForeignKey("NotificationId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Receiver and sender are both required Restrict links to UsersModel. A user
                    // who sent or received a notification cannot be deleted.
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
                    // A notification requires its registering user, with Restrict.
                    b.HasOne("Domain.Models.Identities.UsersModel", "RegUser")
                        .WithMany()
                        .HasForeignKey("RegUserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("RegUser");
                });

            modelBuilder.Entity("Domain.Models.Identities.SystemUserDisallowPermissionsModel", b =>
                {
                    // ModUser is optional here, matching the nullable ModUserId on this table.
                    b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                        .WithMany()
                        .HasForeignKey("ModUserId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.Identities.UsersModel", "SystemUser")
                        .WithMany()
                        .HasForeignKey("SystemUserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Cascade from the system permission to its disallow rows.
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
                    // Users require a calendar type, a language and a user group. All three are
                    // Restrict, and all must be seeded before the first user.
                    b.HasOne("Domain.Models.ConstDefinitions.CalendarTypesModel", "CalendarType")
                        .WithMany("Users")
                        .HasForeignKey("CalendarTypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Users.ClientId is optional while Clients.ModUserId is required and points
                    // back at Users. Because one side of this cycle can be null, a user can be
                    // inserted with no client and linked once the client exists.
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
                        .WithMany("Users")
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("Domain.Models.ConstDefinitions.LanguagesModel", "Language")
                        .WithMany("Users")
                        .HasForeignKey("LanguageId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A required self-reference. SQL Server refuses a cascading delete on a
                    // foreign key whose path leads back to its own table, so this link cannot be
                    // switched to Cascade.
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

            modelBuilder.Entity("Domain.Models.Partners.ClientCreditsModel", b =>
                {
                    // The credit type is optional and Restrict, matching the nullable
                    // ClientCreditTypeId.
                    b.HasOne("Domain.Models.ConstDefinitions.ClientCreditTypesModel", "ClientCreditType")
                        .WithMany("ClientCredits")
                        .HasForeignKey("ClientCreditTypeId")
                        .OnDelete(DeleteBehavior.Restrict);

                    // Credits require their client with Restrict, so a client with credit entries
                    // cannot be deleted.
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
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

            modelBuilder.Entity("Domain.Models.Partners.ClientProvidersModel", b =>
                {
                    // Client and provider links are both required and Restrict. Neither side of a
                    // client-provider link can be deleted while the link exists.
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
                        .WithMany("ClientProviders")
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                        .WithMany()
                        .HasForeignKey("ModUserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany("ClientProviders")
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("Client");

                    b.Navigation("ModUser");

                    b.Navigation("Provider");
                });

            modelBuilder.Entity("Domain.Models.Partners.ClientsModel", b =>
                {
                    // A client requires a currency, and Currencies requires a modifying user. The
                    // insert order that satisfies the required links is: users (after their
                    // lookups), then currencies, then clients.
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

            modelBuilder.Entity("Domain.Models.Partners.ProviderCreditsModel", b =>
                {
                    // ProviderCredits requires a modifying user, unlike ClientCredits, whose
                    // ModUser is optional.
                    b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                        .WithMany()
                        .HasForeignKey("ModUserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany("ProviderCredits")
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ModUser");

                    b.Navigation("Provider");
                });

            modelBuilder.Entity("Domain.Models.Partners.ProvidersModel", b =>
                {
                    // A provider requires a currency and a provider type, both Restrict, so both
                    // must exist first.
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

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
                {
                    // Optional country link, so airlines with a null CountryId are not tied to any
                    // country.
                    b.HasOne("Domain.Models.VairableDefinitions.CountriesModel", "Country")
                        .WithMany("Airlines")
                        .HasForeignKey("CountryId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("Country");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
                {
                    // Airport → city → country is a chain of required Restrict links. Deleting a
                    // country fails while any city refers to it, and deleting a city fails while
                    // any airport does.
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
                    // Currencies require a modifying user with Restrict, so each currency row
                    // depends on an existing user.
                    b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                        .WithMany()
                        .HasForeignKey("ModUserId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ModUser");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyChangeHistoriesModel", b =>
                {
                    // Cascade from currency to its history rows. The currency delete still fails
                    // if any of the many Restrict references to it remain.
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
                    // Cascade from the rule to its history rows. The modifying user is a required
                    // Restrict link.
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
                    // The client side is Restrict and the rule side Cascade. Deleting a rule
                    // removes its client links, while deleting a client that is still linked is
                    // refused.
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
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
                    // Same split for providers: the rule side cascades and the provider side
                    // blocks.
                    b.HasOne("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", "CurrencyExchangeRateRule")
                        .WithMany("CurrencyExchangeRateRuleProviders")
                        .HasForeignKey("CurrencyExchangeRateRuleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany("CurrencyExchangeRateRuleProviders")
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("CurrencyExchangeRateRule");

                    b.Navigation("Provider");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
                {
                    // Both currencies are optional links with no inverse collection, which is why
                    // the rules table is absent from CurrenciesModel's navigations.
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
                    // The airline side is Restrict, so deleting an airline used by a fare rule
                    // fails. The rule side cascades.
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
                    // WithMany() gives ClientsModel no collection for fare-rule links, so those
                    // links are reachable only from the rule.
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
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
                    // Origin and destination each have three optional Restrict links, to airport,
                    // city and country. Separate From… and To… inverse collections on each place
                    // type keep origin and destination uses apart.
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

                    // The only required link on this table, and the only one with Cascade.
                    // Deleting the fare rule removes its origin-destination rows.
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
                    // The rule side cascades. The provider side is Restrict and has a
                    // FlightFareRuleProviders collection on ProvidersModel.
                    b.HasOne("Domain.Models.VairableDefinitions.FlightFareRulesModel", "FlightFareRule")
                        .WithMany("FlightFareRuleProviders")
                        .HasForeignKey("FlightFareRuleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany("FlightFareRuleProviders")
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("FlightFareRule");

                    b.Navigation("Provider");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
                {
                    // A fare rule's currency, its three lookups and its modifying user are all
                    // required and Restrict. All must exist before the rule is saved, and none can
                    // be deleted while the rule uses it.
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
                    // The airline side is Restrict and the output-rule side Cascade, the same
                    // split as on the fare-rule airline links.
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
                    // The client side is Restrict with no inverse collection on ClientsModel.
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
                        .WithMany()
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Restrict toward the output rule, unlike the airline and origin-destination
                    // links. Client links must be deleted before their rule.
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

                    // Cascade from the output rule to its origin-destination rows.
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
                    // Restrict toward the output rule. Together with the client links, there are
                    // two link tables to empty before an output rule can be deleted.
                    b.HasOne("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", "FlightSearchOutputRule")
                        .WithMany("FlightSearchOutputRuleProviders")
                        .HasForeignKey("FlightSearchOutputRuleId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Provider link with no inverse collection, so output-rule providers do not
                    // appear among ProvidersModel's navigations.
                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany()
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("FlightSearchOutputRule");

                    b.Navigation("Provider");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
                {
                    // An output rule requires an inclusion type, a flight type and a modifying
                    // user, all Restrict.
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
                    b.HasOne("Domain.Models.Partners.ClientsModel", "Client")
                        .WithMany()
                        .HasForeignKey("ClientId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Search-rule client links are Restrict toward the rule.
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

                    // Cascade from the search rule to its origin-destination rows. City and
                    // country links on them stay Restrict.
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
                    // Provider links are Restrict toward the search rule. Before a search rule can
                    // be deleted, its client and provider links must be removed, while its
                    // origin-destination rows go with it.
                    b.HasOne("Domain.Models.VairableDefinitions.FlightSearchRulesModel", "FlightSearchRule")
                        .WithMany("FlightSearchRuleProviders")
                        .HasForeignKey("FlightSearchRuleId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Domain.Models.Partners.ProvidersModel", "Provider")
                        .WithMany()
                        .HasForeignKey("ProviderId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("FlightSearchRule");

                    b.Navigation("Provider");
                });

            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchRulesModel", b =>
                {
                    // A search rule requires an inclusion type. ModUser below is optional,
                    // matching the nullable column.
                    b.HasOne("Domain.Models.ConstDefinitions.FlightRuleInclusionTypesModel", "FlightRuleInclusionType")
                        .WithMany("FlightSearchRules")
                        .HasForeignKey("FlightRuleInclusionTypeId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Domain.Models.Identities.UsersModel", "ModUser")
                        .WithMany()
                        .HasForeignKey("ModUserId")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("FlightRuleInclusionType");

                    b.Navigation("ModUser");
                });

            // The third pass reopens principal types only to register the inverse navigations
            // named in the WithMany and WithOne calls above. No column, key or delete rule changes
            // here.
            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupDetailsModel", b =>
                {
                    b.Navigation("RequestFlightProposalGroupDetailBaggages");
                });

            modelBuilder.Entity("Domain.Models.Bookings.RequestFlightProposalGroupsModel", b =>
                {
                    b.Navigation("RequestFlightProposalGroupDetails");

                    b.Navigation("RequestFlightProposalGroupFareRules");
                });

            // Three of these are single references for one-to-one links (RequestExtraService,
            // RequestFlightProposalPriceChanges, RequestRefund) and two are collections (fare
            // rules and groups).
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

            // RequestFlightProposal is a single reference because of the unique RequestId.
            // Passengers and TempRequests are collections.
            modelBuilder.Entity("Domain.Models.Bookings.RequestsModel", b =>
                {
                    b.Navigation("RequestFlightProposal");

                    b.Navigation("RequestPassengers");

                    b.Navigation("TempRequests");
                });

            // Age types expose collections for both fare-rule tables, matching the two WithMany
            // calls that name them.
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

            // Rule types expose three collections, one for each table that references them.
            modelBuilder.Entity("Domain.Models.ConstDefinitions.FlightFareRuleTypesModel", b =>
                {
                    b.Navigation("FlightFareRules");

                    b.Navigation("RequestFlightProposalFareRules");

                    b.Navigation("RequestFlightProposalGroupFareRules");
                });

            // The inclusion type is shared by output rules and search rules.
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

            // A credit entry exposes one reference for each one-to-one link: Request,
            // RequestExtraService and RequestRefund.
            modelBuilder.Entity("Domain.Models.Partners.ClientCreditsModel", b =>
                {
                    b.Navigation("Request");

                    b.Navigation("RequestExtraService");

                    b.Navigation("RequestRefund");
                });

            // A client exposes six collections. Relationships declared with WithMany(), such as
            // the fare-rule, output-rule and search-rule client links, add none here.
            modelBuilder.Entity("Domain.Models.Partners.ClientsModel", b =>
                {
                    b.Navigation("ClientCredits");

                    b.Navigation("ClientProviders");

                    b.Navigation("CurrencyExchangeRateRuleClients");

                    b.Navigation("Requests");

                    b.Navigation("TempRequests");

                    b.Navigation("Users");
                });

            // A provider exposes six collections. The output-rule and search-rule provider links
            // use WithMany() and so are not listed.
            modelBuilder.Entity("Domain.Models.Partners.ProvidersModel", b =>
                {
                    b.Navigation("ClientProviders");

                    b.Navigation("CurrencyExchangeRateRuleProviders");

                    b.Navigation("FlightFareRuleProviders");

                    b.Navigation("ProviderCredits");

                    b.Navigation("RequestFlightProposals");

                    b.Navigation("TempRequests");
                });

            // Airlines are referenced by fare-rule and output-rule airline links.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirlinesModel", b =>
                {
                    b.Navigation("FlightFareRuleAirlines");

                    b.Navigation("FlightSearchOutputRuleAirlines");
                });

            // Airports expose From and To collections for the fare-rule and output-rule
            // origin-destination tables. Search-rule entries have no airport level.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.AirportsModel", b =>
                {
                    b.Navigation("FromFlightFareRuleOriginDestinations");

                    b.Navigation("FromFlightSearchOutputRuleOriginDestinations");

                    b.Navigation("ToFlightFareRuleOriginDestinations");

                    b.Navigation("ToFlightSearchOutputRuleOriginDestinations");
                });

            // Cities expose their airports plus From and To collections for all three
            // origin-destination tables, seven navigations in all.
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

            // Countries expose their airlines and cities plus the six From and To collections,
            // eight navigations in all.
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

            // Currencies expose twelve collections: the client and provider pairs for extra
            // services, refunds and proposals, plus clients, providers, histories, fare rules and
            // both fare-rule tables. TempRequests and exchange-rate rules reach Currencies through
            // WithMany() and so are not listed.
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

            // A rule's history, client and provider collections, all three of which cascade when
            // the rule is deleted.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.CurrencyExchangeRateRulesModel", b =>
                {
                    b.Navigation("CurrencyExchangeRateRuleChangeHistories");

                    b.Navigation("CurrencyExchangeRateRuleClients");

                    b.Navigation("CurrencyExchangeRateRuleProviders");
                });

            // The four collections of a fare rule, all linked with Cascade.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightFareRulesModel", b =>
                {
                    b.Navigation("FlightFareRuleAirlines");

                    b.Navigation("FlightFareRuleClients");

                    b.Navigation("FlightFareRuleOriginDestinations");

                    b.Navigation("FlightFareRuleProviders");
                });

            // The four collections of an output rule. Airlines and origin-destinations cascade,
            // while clients and providers are Restrict.
            modelBuilder.Entity("Domain.Models.VairableDefinitions.FlightSearchOutputRulesModel", b =>
                {
                    b.Navigation("FlightSearchOutputRuleAirlines");

                    b.Navigation("FlightSearchOutputRuleClients");

                    b.Navigation("FlightSearchOutputRuleOriginDestinations");

                    b.Navigation("FlightSearchOutputRuleProviders");
                });

            // The three collections of a search rule. Only the origin-destinations cascade.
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
