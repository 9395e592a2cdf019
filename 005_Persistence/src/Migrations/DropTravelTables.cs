/*
 * Builds, in Up, a relational schema for users and permissions, clients, providers, currencies,
 * flight fare and search rules, notifications, chats, and booking requests with their proposals
 * and passengers; Down removes every table Up creates. Up first creates lookup tables whose Id is
 * supplied by inserts, then identity-keyed tables in an order where every principal named inside a
 * CreateTable already exists, then indexes, and last seven foreign keys whose principals did not
 * exist yet. Down drops one key to break the Clients–Users cycle, then drops children before
 * parents, because SQL Server refuses to drop a table still referenced by another table's foreign
 * key.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Persistence.Migrations
{
    /// <inheritdoc />
    public partial class DropTravelTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // AgeTypes has no identity annotation on Id, so every insert must supply its own Id
            // value; the database will not generate one. Code is char(3), a fixed-width type that
            // pads shorter values with trailing spaces, so "AD" would be stored as "AD " followed
            // by the pad. Both fare-rule snapshot tables created near the end of Up point here
            // with Restrict, so a row in use cannot be deleted.
            migrationBuilder.CreateTable(
                name: "AgeTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Code = table.Column<string>(type: "char(3)", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    // Each table keys on a single int Id named PK_<table>. No clustering option is
                    // given, so SQL Server builds the primary key as the clustered index, and rows
                    // are physically ordered by Id.
                    table.PrimaryKey("PK_AgeTypes", x => x.Id);
                });

            // ClientUserPermissions is a fixed-Id lookup like AgeTypes.
            // ClientUserDisallowPermissions points here with Cascade, so deleting one permission
            // row also deletes every disallow row naming it. SystemTitle is nvarchar and the
            // English title is varchar, so only the English title is limited to non-Unicode
            // characters.
            migrationBuilder.CreateTable(
                name: "ClientUserPermissions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    SystemTitle = table.Column<string>(type: "nvarchar(100)", nullable: false),
                    TitleEN = table.Column<string>(type: "varchar(100)", nullable: false),
                    TitleFA = table.Column<string>(type: "nvarchar(100)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClientUserPermissions", x => x.Id);
                });

            // Countries is the first table whose Id comes from an identity column. The annotation
            // "1, 1" means seed 1 and increment 1: the first inserted row gets 1, the next 2, and
            // so on, with gaps left by rolled-back inserts. Airlines, Cities and all four
            // origin/destination tables point here with Restrict, so a country cannot be deleted
            // while any of them still names it.
            migrationBuilder.CreateTable(
                name: "Countries",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Code = table.Column<string>(type: "char(2)", nullable: false),
                    Code3 = table.Column<string>(type: "char(3)", nullable: false),
                    Name = table.Column<string>(type: "varchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Countries", x => x.Id);
                });

            // This lookup and the two after it supply the three type columns of FlightFareRules.
            // Their Ids are supplied by inserts, and FlightFareRules references each with
            // Restrict, so a type row in use cannot be removed.
            migrationBuilder.CreateTable(
                name: "FlightFareRuleCalculationMethodTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(20)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRuleCalculationMethodTypes", x => x.Id);
                });

            // Holds the calculation-type values for
            // FlightFareRules.FlightFareRuleCalculationTypeId. Title_FA here is nvarchar(20),
            // narrower than the nvarchar(50) of the two neighbouring fare-rule lookups.
            migrationBuilder.CreateTable(
                name: "FlightFareRuleCalculationTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(20)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(20)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRuleCalculationTypes", x => x.Id);
                });

            // FlightFareRuleTypes is referenced from three places: FlightFareRules and the two
            // fare-rule snapshot tables of proposals and proposal groups. All three use Restrict,
            // so a type row stays until none of those rows names it.
            migrationBuilder.CreateTable(
                name: "FlightFareRuleTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(20)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRuleTypes", x => x.Id);
                });

            // Both FlightSearchRules and FlightSearchOutputRules require a
            // FlightRuleInclusionTypeId pointing here, so at least one row must exist before
            // either kind of rule can be inserted.
            migrationBuilder.CreateTable(
                name: "FlightRuleInclusionTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightRuleInclusionTypes", x => x.Id);
                });

            // FlightTypes is used only by FlightSearchOutputRules, whose FlightTypeId is non-null;
            // FlightSearchRules has no flight-type column.
            migrationBuilder.CreateTable(
                name: "FlightTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightTypes", x => x.Id);
                });

            // Every Users row has a non-null LanguageId with a Restrict key to this table, so
            // Languages needs at least one row before the first user can be inserted, and a
            // language cannot be deleted while any user points to it. Code is char(2).
            migrationBuilder.CreateTable(
                name: "Languages",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Code = table.Column<string>(type: "char(2)", nullable: false),
                    Name_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Name_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Languages", x => x.Id);
                });

            // ProviderTypes carries its own IsActive flag and an optional Comment, the only
            // nullable column here. Providers.ProviderTypeId is non-null, so each provider belongs
            // to exactly one type.
            migrationBuilder.CreateTable(
                name: "ProviderTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Comment = table.Column<string>(type: "nvarchar(1000)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    Name_EN = table.Column<string>(type: "varchar(50)", nullable: false),
                    Name_FA = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProviderTypes", x => x.Id);
                });

            // Statuses for RequestPassengerCoupons; each coupon must name one, through a Restrict
            // key.
            migrationBuilder.CreateTable(
                name: "RequestCouponStatusTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestCouponStatusTypes", x => x.Id);
                });

            // Creation-method values for Requests.RequestCreationMethodTypeId, which is non-null,
            // so every request records one.
            migrationBuilder.CreateTable(
                name: "RequestCreationMethodTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Name_EN = table.Column<string>(type: "varchar(50)", nullable: false),
                    Name_FA = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestCreationMethodTypes", x => x.Id);
                });

            // Unlike the other lookups, both titles here are nvarchar. RequestPassengers
            // references this table through a nullable column, so a passenger may have no document
            // type at all.
            migrationBuilder.CreateTable(
                name: "RequestPassengerDocumentTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "nvarchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestPassengerDocumentTypes", x => x.Id);
                });

            // RequestStatusTypes is shared by two tables: Requests.RequestStatusTypeId and
            // RequestRefunds.RequestStatusTypeId both point here with Restrict.
            migrationBuilder.CreateTable(
                name: "RequestStatusTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestStatusTypes", x => x.Id);
                });

            // Holds request-type values; Requests.RequestTypeId is non-null, so each request has
            // exactly one.
            migrationBuilder.CreateTable(
                name: "RequestTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestTypes", x => x.Id);
                });

            // SystemUserPermissions has the same shape as ClientUserPermissions and the same
            // Cascade relation from its disallow table: deleting a permission row removes every
            // SystemUserDisallowPermissions row that names it.
            migrationBuilder.CreateTable(
                name: "SystemUserPermissions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    SystemTitle = table.Column<string>(type: "nvarchar(100)", nullable: false),
                    TitleEN = table.Column<string>(type: "varchar(100)", nullable: false),
                    TitleFA = table.Column<string>(type: "nvarchar(100)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SystemUserPermissions", x => x.Id);
                });

            // TripTypes is referenced by both Requests and TempRequests, in each case through a
            // non-null column with Restrict.
            migrationBuilder.CreateTable(
                name: "TripTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Title_EN = table.Column<string>(type: "varchar(30)", nullable: false),
                    Title_FA = table.Column<string>(type: "nvarchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TripTypes", x => x.Id);
                });

            // Users.UserGroupId is non-null, so at least one group must exist before any user, and
            // a group cannot be deleted while users belong to it. The Id is supplied by inserts.
            migrationBuilder.CreateTable(
                name: "UserGroups",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    Name_EN = table.Column<string>(type: "varchar(50)", nullable: false),
                    Name_FA = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserGroups", x => x.Id);
                });

            // Airlines keeps most columns optional: only Id, IsActive and Name are required.
            // CountryName is a plain text column kept next to the optional CountryId key, and
            // nothing ties the two together. Code, IATA and ICAO each get a non-unique index
            // later, so duplicates are allowed in all three.
            migrationBuilder.CreateTable(
                name: "Airlines",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CountryId = table.Column<int>(type: "int", nullable: true),
                    Callsign = table.Column<string>(type: "varchar(50)", nullable: true),
                    Code = table.Column<string>(type: "varchar(3)", nullable: true),
                    CountryName = table.Column<string>(type: "varchar(50)", nullable: true),
                    IATA = table.Column<string>(type: "varchar(2)", nullable: true),
                    ICAO = table.Column<string>(type: "varchar(3)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    LogoFilePath = table.Column<string>(type: "nvarchar(300)", nullable: true),
                    Name = table.Column<string>(type: "varchar(100)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Airlines", x => x.Id);
                    // CountryId is nullable, so an airline row with no country passes this key;
                    // when a value is present it must match a Countries.Id, and Restrict blocks
                    // deleting that country while the airline points to it.
                    table.ForeignKey(
                        name: "FK_Airlines_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Cities requires a CountryId. Its Code gets a unique index on that column alone, so
            // codes must be distinct across all countries, not only within one; two cities in
            // different countries cannot both use the same three characters.
            migrationBuilder.CreateTable(
                name: "Cities",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CountryId = table.Column<int>(type: "int", nullable: false),
                    Code = table.Column<string>(type: "char(3)", nullable: false),
                    Name = table.Column<string>(type: "varchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Cities", x => x.Id);
                    // Restrict here means a country with cities cannot be deleted; its cities and,
                    // through Airports, their airports must be removed first.
                    table.ForeignKey(
                        name: "FK_Cities_Countries_CountryId",
                        column: x => x.CountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Airports hangs off Cities, giving the chain Airport → City → Country. Code is unique
            // across all airports, and IsActive lets a row be switched off without deleting it,
            // which Restrict would block anyway while fare or search rules name the airport.
            migrationBuilder.CreateTable(
                name: "Airports",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CityId = table.Column<int>(type: "int", nullable: false),
                    Code = table.Column<string>(type: "char(3)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "varchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Airports", x => x.Id);
                    // Restrict, so deleting a city fails while any airport still references it.
                    table.ForeignKey(
                        name: "FK_Airports_Cities_CityId",
                        column: x => x.CityId,
                        principalTable: "Cities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // ClientCredits is created before Clients and Users, so neither of its key columns can
            // be given a foreign key here; both are added by AddForeignKey at the end of Up.
            // Amount uses decimal(18,2), at most 16 digits before the point and 2 after, while
            // ExchangeRate uses decimal(38,20), 18 before and 20 after.
            migrationBuilder.CreateTable(
                name: "ClientCredits",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: true),
                    Amount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    ChangeDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Comment = table.Column<string>(type: "nvarchar(1000)", nullable: true),
                    ExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    IsAddedBySystem = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    // Only the primary key is declared at this point; ClientId and ModUserId
                    // remain unchecked until the final AddForeignKey calls run.
                    table.PrimaryKey("PK_ClientCredits", x => x.Id);
                });

            // ClientProviders links a client to a provider with its own IsActive and
            // IsAllowedToReserve flags. All three key columns point at tables that are not created
            // yet (Clients, Providers, Users), so their foreign keys are added at the end of Up. A
            // later unique index on (ClientId, ProviderId) allows only one row per pair.
            migrationBuilder.CreateTable(
                name: "ClientProviders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    ProviderId = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsAllowedToReserve = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClientProviders", x => x.Id);
                });

            // Clients is created before Users and Currencies, yet both CurrencyId and ModUserId
            // are non-null references to them. Users points back to Clients and Currencies points
            // to Users, so these two keys can only be added after all three tables exist, at the
            // end of Up. CreditAmount and CreditLimit are decimal(18,2); Timeout is float, which
            // maps to a C# double.
            migrationBuilder.CreateTable(
                name: "Clients",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CurrencyId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    APIPasswordHash = table.Column<string>(type: "nvarchar(500)", nullable: true),
                    APIUsername = table.Column<string>(type: "varchar(50)", nullable: true),
                    Comment = table.Column<string>(type: "nvarchar(1000)", nullable: true),
                    CreditAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    CreditLimit = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    CreditLimitExpirationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(50)", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Timeout = table.Column<double>(type: "float", nullable: false),
                    UseAlternativePNR = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // The primary key is the only constraint for now; the currency and
                    // modifying-user keys are attached by the final two AddForeignKey calls.
                    table.PrimaryKey("PK_Clients", x => x.Id);
                });

            // Users can be created now because Clients, Languages and UserGroups already exist.
            // ClientId is the only nullable key, so a user may stand without a client, but
            // LanguageId, UserGroupId and ModUserId are required. Username gets a unique index
            // later, while EMail has none and may repeat.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientId = table.Column<int>(type: "int", nullable: true),
                    LanguageId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    UserGroupId = table.Column<int>(type: "int", nullable: false),
                    Address = table.Column<string>(type: "nvarchar(500)", nullable: true),
                    EMail = table.Column<string>(type: "varchar(100)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    LastLoginDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    LastPasswordChangeDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    MobNo = table.Column<string>(type: "varchar(15)", nullable: true),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    Name = table.Column<string>(type: "nvarchar(100)", nullable: false),
                    PasswordHash = table.Column<string>(type: "nvarchar(500)", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    TelNo = table.Column<string>(type: "varchar(15)", nullable: true),
                    TimeZone = table.Column<string>(type: "varchar(50)", nullable: false),
                    Username = table.Column<string>(type: "varchar(50)", nullable: false),
                    Website = table.Column<string>(type: "varchar(100)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.Id);
                    // This is the key that Down drops before any table, because after Up finishes,
                    // Users and Clients reference each other and neither table could be dropped
                    // first.
                    table.ForeignKey(
                        name: "FK_Users_Clients_ClientId",
                        column: x => x.ClientId,
                        principalTable: "Clients",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // LanguageId is required, so deleting a language fails while any user, active
                    // or not, still uses it.
                    table.ForeignKey(
                        name: "FK_Users_Languages_LanguageId",
                        column: x => x.LanguageId,
                        principalTable: "Languages",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict on UserGroupId, so a group with members cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Users_UserGroups_UserGroupId",
                        column: x => x.UserGroupId,
                        principalTable: "UserGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Users references itself through ModUserId, which is non-null. In an empty
                    // table the only Id a first row can point to is its own, so the very first
                    // user must carry its own Id in ModUserId. Restrict also means a user cannot
                    // be deleted while other users name it as ModUserId.
                    table.ForeignKey(
                        name: "FK_Users_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // ClientUserChats keeps one summary row per chat: two unanswered flags, the time and
            // text of the last message, and a registration time. The flags are paired with
            // LastChatRegDateTime in two composite indexes later in Up. LastMessageText is
            // non-null nvarchar(4000), so every chat row needs some text.
            migrationBuilder.CreateTable(
                name: "ClientUserChats",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientUserId = table.Column<int>(type: "int", nullable: false),
                    AdminHasUnanwerdChat = table.Column<bool>(type: "bit", nullable: false),
                    ClientUserHasUnanwerdChat = table.Column<bool>(type: "bit", nullable: false),
                    LastChatRegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    LastMessageText = table.Column<string>(type: "nvarchar(4000)", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClientUserChats", x => x.Id);
                    // ClientUserId is required and restricted, so a user with chat rows cannot be
                    // deleted until those chats are removed.
                    table.ForeignKey(
                        name: "FK_ClientUserChats_Users_ClientUserId",
                        column: x => x.ClientUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row records one permission withheld from one user; a later unique index on
            // (ClientUserId, ClientUserPermissionId) rejects a second row for the same pair.
            // ModUserId is optional here, unlike most tables in this schema.
            migrationBuilder.CreateTable(
                name: "ClientUserDisallowPermissions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientUserId = table.Column<int>(type: "int", nullable: false),
                    ClientUserPermissionId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: true),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClientUserDisallowPermissions", x => x.Id);
                    // Cascade: deleting a permission removes every disallow row naming it, while
                    // the two user keys below keep Restrict.
                    table.ForeignKey(
                        name: "FK_ClientUserDisallowPermissions_ClientUserPermissions_ClientUserPermissionId",
                        column: x => x.ClientUserPermissionId,
                        principalTable: "ClientUserPermissions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // This table has two keys into Users, ClientUserId for the user the row
                    // applies to and ModUserId for the user who changed it; both are restricted.
                    table.ForeignKey(
                        name: "FK_ClientUserDisallowPermissions_Users_ClientUserId",
                        column: x => x.ClientUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ClientUserDisallowPermissions_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Currencies has no identity on Id, so currency Ids are chosen by whoever inserts
            // them. ModUserId and ModDateTime are both non-null here, while most tables leave
            // ModDateTime nullable. ExchangeRate uses decimal(38,20). Because ModUserId is
            // required, at least one user must exist before the first currency, and Clients need a
            // currency, giving the insert order Languages, UserGroups, a first user with null
            // ClientId, Currencies, then Clients.
            migrationBuilder.CreateTable(
                name: "Currencies",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    Code = table.Column<string>(type: "nvarchar(3)", nullable: false),
                    ExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    IsBiggerThanLira = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Name = table.Column<string>(type: "varchar(50)", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Symbol = table.Column<string>(type: "nvarchar(5)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Currencies", x => x.Id);
                    // Restrict, so a user who last modified a currency cannot be deleted while
                    // that currency row remains.
                    table.ForeignKey(
                        name: "FK_Currencies_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // FlightSearchOutputRules has three required keys: inclusion type, flight type and
            // modifying user. IsReverseRouteIncluded is a plain flag. Its child rows (airlines,
            // clients, origin/destinations, providers) are created further down with a mix of
            // Cascade and Restrict keys back to this table.
            migrationBuilder.CreateTable(
                name: "FlightSearchOutputRules",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FlightRuleInclusionTypeId = table.Column<int>(type: "int", nullable: false),
                    FlightTypeId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsReverseRouteIncluded = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Title = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchOutputRules", x => x.Id);
                    // Both search-rule tables use FlightRuleInclusionTypes through a non-null
                    // column, so every rule carries exactly one inclusion type.
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRules_FlightRuleInclusionTypes_FlightRuleInclusionTypeId",
                        column: x => x.FlightRuleInclusionTypeId,
                        principalTable: "FlightRuleInclusionTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRules_FlightTypes_FlightTypeId",
                        column: x => x.FlightTypeId,
                        principalTable: "FlightTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRules_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // FlightSearchRules is like FlightSearchOutputRules without the flight type and
            // reverse-route flag. Its child tables are clients, origin/destinations with a
            // priority level, and providers.
            migrationBuilder.CreateTable(
                name: "FlightSearchRules",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FlightRuleInclusionTypeId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Title = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchRules", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightSearchRules_FlightRuleInclusionTypes_FlightRuleInclusionTypeId",
                        column: x => x.FlightRuleInclusionTypeId,
                        principalTable: "FlightRuleInclusionTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchRules_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Notifications stores the message once with its author in RegUserId; the
            // per-recipient state lives in NotificationUsers, which cascades from here.
            migrationBuilder.CreateTable(
                name: "Notifications",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RegUserId = table.Column<int>(type: "int", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Text = table.Column<string>(type: "nvarchar(4000)", nullable: false),
                    Title = table.Column<string>(type: "nvarchar(1000)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Notifications", x => x.Id);
                    // Restrict: a user who authored notifications cannot be deleted while they
                    // exist.
                    table.ForeignKey(
                        name: "FK_Notifications_Users_RegUserId",
                        column: x => x.RegUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Requests is the central booking record. Four lookups and Clients are required keys,
            // while ClientCreditId, ModUserId and RegUserId are optional. AdultCount, ChildCount
            // and InfantCount are non-null ints. EndUserMessage and ErrorMessage use
            // nvarchar(MAX), which has no fixed length limit. ClientCreditId is later given a
            // unique index filtered to non-null values.
            migrationBuilder.CreateTable(
                name: "Requests",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientCreditId = table.Column<int>(type: "int", nullable: true),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: true),
                    RegUserId = table.Column<int>(type: "int", nullable: true),
                    RequestCreationMethodTypeId = table.Column<int>(type: "int", nullable: false),
                    RequestStatusTypeId = table.Column<int>(type: "int", nullable: false),
                    RequestTypeId = table.Column<int>(type: "int", nullable: false),
                    TripTypeId = table.Column<int>(type: "int", nullable: false),
                    AdultCount = table.Column<int>(type: "int", nullable: false),
                    AlternativeIssueReference = table.Column<string>(type: "varchar(30)", nullable: true),
                    ChildCount = table.Column<int>(type: "int", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(2000)", nullable: true),
                    EMail = table.Column<string>(type: "varchar(100)", nullable: false),
                    EndUserMessage = table.Column<string>(type: "nvarchar(MAX)", nullable: true),
                    EndUserMessageCode = table.Column<string>(type: "nvarchar(500)", nullable: true),
                    ErrorCode = table.Column<string>(type: "nvarchar(500)", nullable: true),
                    ErrorMessage = table.Column<string>(type: "nvarchar(MAX)", nullable: true),
                    FinancialDescription = table.Column<string>(type: "nvarchar(2000)", nullable: true),
                    InfantCount = table.Column<int>(type: "int", nullable: false),
                    IsFinancialCleared = table.Column<bool>(type: "bit", nullable: true),
                    IssueReference = table.Column<string>(type: "varchar(30)", nullable: true),
                    MobNo = table.Column<string>(type: "varchar(20)", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    Reference = table.Column<string>(type: "varchar(30)", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    ReqRouteCount = table.Column<int>(type: "int", nullable: false),
                    RequestDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    ReservationID = table.Column<string>(type: "varchar(100)", nullable: true),
                    ReservationIDEx = table.Column<string>(type: "varchar(500)", nullable: true),
                    ReservationNo = table.Column<string>(type: "varchar(20)", nullable: true),
                    TelNo = table.Column<string>(type: "varchar(20)", nullable: false),
                    TimeLimit = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Requests", x => x.Id);
                    // ClientCredits already exists at this point, even though its own keys to
                    // Clients and Users are added later, so this key can be declared inline. The
                    // column is nullable, so requests without a credit row pass it.
                    table.ForeignKey(
                        name: "FK_Requests_ClientCredits_ClientCreditId",
                        column: x => x.ClientCreditId,
                        principalTable: "ClientCredits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict, so a client with requests cannot be deleted.
                    table.ForeignKey(
                        name: "FK_Requests_Clients_ClientId",
                        column: x => x.ClientId,
                        principalTable: "Clients",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // This and the next three keys tie each request to one row in each of the
                    // creation-method, status, request-type and trip-type lookups; all four
                    // columns are non-null.
                    table.ForeignKey(
                        name: "FK_Requests_RequestCreationMethodTypes_RequestCreationMethodTypeId",
                        column: x => x.RequestCreationMethodTypeId,
                        principalTable: "RequestCreationMethodTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Requests_RequestStatusTypes_RequestStatusTypeId",
                        column: x => x.RequestStatusTypeId,
                        principalTable: "RequestStatusTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Requests_RequestTypes_RequestTypeId",
                        column: x => x.RequestTypeId,
                        principalTable: "RequestTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Requests_TripTypes_TripTypeId",
                        column: x => x.TripTypeId,
                        principalTable: "TripTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Requests references Users twice, through ModUserId and RegUserId; both
                    // columns are nullable, so a request may record neither user.
                    table.ForeignKey(
                        name: "FK_Requests_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Requests_Users_RegUserId",
                        column: x => x.RegUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // SystemUserDisallowPermissions mirrors the client variant: one row per withheld
            // permission per user, unique on (SystemUserId, SystemUserPermissionId), with an
            // optional ModUserId.
            migrationBuilder.CreateTable(
                name: "SystemUserDisallowPermissions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ModUserId = table.Column<int>(type: "int", nullable: true),
                    SystemUserId = table.Column<int>(type: "int", nullable: false),
                    SystemUserPermissionId = table.Column<int>(type: "int", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SystemUserDisallowPermissions", x => x.Id);
                    // Cascade from the permission lookup, matching the client-side table; the two
                    // user keys below are restricted.
                    table.ForeignKey(
                        name: "FK_SystemUserDisallowPermissions_SystemUserPermissions_SystemUserPermissionId",
                        column: x => x.SystemUserPermissionId,
                        principalTable: "SystemUserPermissions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_SystemUserDisallowPermissions_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_SystemUserDisallowPermissions_Users_SystemUserId",
                        column: x => x.SystemUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // ClientUserChatDetails holds the individual messages of a chat. A message carries
            // either Text or a FileMessagePath, marked by IsFileMessage; both of those columns are
            // nullable. MessageOwnerUserId is required and distinct from the optional ModUserId.
            migrationBuilder.CreateTable(
                name: "ClientUserChatDetails",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientUserChatId = table.Column<int>(type: "int", nullable: false),
                    MessageOwnerUserId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: true),
                    FileMessagePath = table.Column<string>(type: "nvarchar(300)", nullable: true),
                    IsFileMessage = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Text = table.Column<string>(type: "nvarchar(4000)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClientUserChatDetails", x => x.Id);
                    // Cascade: deleting a ClientUserChats row deletes all its message rows. The
                    // user keys are restricted, so a user who owns messages still cannot be
                    // deleted.
                    table.ForeignKey(
                        name: "FK_ClientUserChatDetails_ClientUserChats_ClientUserChatId",
                        column: x => x.ClientUserChatId,
                        principalTable: "ClientUserChats",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ClientUserChatDetails_Users_MessageOwnerUserId",
                        column: x => x.MessageOwnerUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ClientUserChatDetails_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row records one change of a currency's rate, old and new, both in
            // decimal(38,20), with who made it and when; all columns are non-null.
            migrationBuilder.CreateTable(
                name: "CurrencyChangeHistories",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CurrencyId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    NewExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    OldExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CurrencyChangeHistories", x => x.Id);
                    // Cascade from Currencies: the history goes with its currency, but only once
                    // no restricted reference (clients, providers, rules, proposals) blocks
                    // deleting the currency itself.
                    table.ForeignKey(
                        name: "FK_CurrencyChangeHistories_Currencies_CurrencyId",
                        column: x => x.CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CurrencyChangeHistories_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // CurrencyExchangeRateRules holds a client-side and a provider-side rate, each
            // decimal(38,20), with optional currency keys for each side and flags for whether the
            // rule applies to clients and to providers. Its change history, client links and
            // provider links all cascade from it.
            migrationBuilder.CreateTable(
                name: "CurrencyExchangeRateRules",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientCurrencyId = table.Column<int>(type: "int", nullable: true),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    ProviderCurrencyId = table.Column<int>(type: "int", nullable: true),
                    ClientExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsApplyClients = table.Column<bool>(type: "bit", nullable: false),
                    IsApplyProviders = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    ProviderExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Title = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CurrencyExchangeRateRules", x => x.Id);
                    // Two separate keys point into Currencies from this one table. Both columns
                    // are nullable, so a rule may name only one side's currency or neither.
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRules_Currencies_ClientCurrencyId",
                        column: x => x.ClientCurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRules_Currencies_ProviderCurrencyId",
                        column: x => x.ProviderCurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRules_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // FlightFareRules carries per-passenger-type values (AdultValue, ChildValue,
            // InfantValue as decimal(18,2)) plus optional flight-date and request-date windows;
            // each bound of either window may be null. All four of its child tables, for airlines,
            // clients, origin/destinations and providers, cascade from it.
            migrationBuilder.CreateTable(
                name: "FlightFareRules",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CurrencyId = table.Column<int>(type: "int", nullable: false),
                    FlightFareRuleCalculationMethodTypeId = table.Column<int>(type: "int", nullable: false),
                    FlightFareRuleCalculationTypeId = table.Column<int>(type: "int", nullable: false),
                    FlightFareRuleTypeId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    AdultValue = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    ChildValue = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    FlightDateFrom = table.Column<DateTime>(type: "datetime", nullable: true),
                    FlightDateTo = table.Column<DateTime>(type: "datetime", nullable: true),
                    InfantValue = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    Inx = table.Column<int>(type: "int", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    RequestDateFrom = table.Column<DateTime>(type: "datetime", nullable: true),
                    RequestDateTo = table.Column<DateTime>(type: "datetime", nullable: true),
                    Title = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRules", x => x.Id);
                    // CurrencyId is required and restricted, so a currency used by any fare rule
                    // cannot be deleted.
                    table.ForeignKey(
                        name: "FK_FlightFareRules_Currencies_CurrencyId",
                        column: x => x.CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // This key and the next two tie the rule to its three fare-rule lookups; all
                    // three columns are non-null.
                    table.ForeignKey(
                        name: "FK_FlightFareRules_FlightFareRuleCalculationMethodTypes_FlightFareRuleCalculationMethodTypeId",
                        column: x => x.FlightFareRuleCalculationMethodTypeId,
                        principalTable: "FlightFareRuleCalculationMethodTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRules_FlightFareRuleCalculationTypes_FlightFareRuleCalculationTypeId",
                        column: x => x.FlightFareRuleCalculationTypeId,
                        principalTable: "FlightFareRuleCalculationTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRules_FlightFareRuleTypes_FlightFareRuleTypeId",
                        column: x => x.FlightFareRuleTypeId,
                        principalTable: "FlightFareRuleTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRules_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Providers requires a currency, a provider type and a modifying user. URL and Name
            // are the only required strings; credentials and APIKey are nullable. Option1 and
            // Option2 are nullable bits, so each can hold true, false or null. CreditAmount is
            // decimal(18,2).
            migrationBuilder.CreateTable(
                name: "Providers",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CurrencyId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    ProviderTypeId = table.Column<int>(type: "int", nullable: false),
                    APIKey = table.Column<string>(type: "nvarchar(2000)", nullable: true),
                    Agency = table.Column<string>(type: "varchar(50)", nullable: true),
                    Comment = table.Column<string>(type: "nvarchar(1000)", nullable: true),
                    CreditAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsAllowedToReserve = table.Column<bool>(type: "bit", nullable: false),
                    IsMultiCurrency = table.Column<bool>(type: "bit", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    Name = table.Column<string>(type: "varchar(50)", nullable: false),
                    Option1 = table.Column<bool>(type: "bit", nullable: true),
                    Option2 = table.Column<bool>(type: "bit", nullable: true),
                    Password = table.Column<string>(type: "nvarchar(100)", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    URL = table.Column<string>(type: "varchar(200)", nullable: false),
                    Username = table.Column<string>(type: "varchar(50)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Providers", x => x.Id);
                    // A provider's currency cannot be deleted while the provider exists.
                    table.ForeignKey(
                        name: "FK_Providers_Currencies_CurrencyId",
                        column: x => x.CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Providers_ProviderTypes_ProviderTypeId",
                        column: x => x.ProviderTypeId,
                        principalTable: "ProviderTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_Providers_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Link table between output rules and airlines; each row names one of each. No unique
            // index is declared on the pair, so the same airline can be linked to the same rule
            // more than once.
            migrationBuilder.CreateTable(
                name: "FlightSearchOutputRuleAirlines",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AirlineId = table.Column<int>(type: "int", nullable: false),
                    FlightSearchOutputRuleId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchOutputRuleAirlines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleAirlines_Airlines_AirlineId",
                        column: x => x.AirlineId,
                        principalTable: "Airlines",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade: deleting an output rule removes its airline links. The airline side
                    // is restricted, so an airline that is still linked to any rule cannot be
                    // deleted.
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleAirlines_FlightSearchOutputRules_FlightSearchOutputRuleId",
                        column: x => x.FlightSearchOutputRuleId,
                        principalTable: "FlightSearchOutputRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links output rules to clients. As with the airline links, no unique index is
            // declared on the pair.
            migrationBuilder.CreateTable(
                name: "FlightSearchOutputRuleClients",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    FlightSearchOutputRuleId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchOutputRuleClients", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleClients_Clients_ClientId",
                        column: x => x.ClientId,
                        principalTable: "Clients",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // This rule-side key is Restrict, unlike the Cascade used by the airline and
                    // origin/destination links, so deleting an output rule fails while any client
                    // link row still points to it.
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleClients_FlightSearchOutputRules_FlightSearchOutputRuleId",
                        column: x => x.FlightSearchOutputRuleId,
                        principalTable: "FlightSearchOutputRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row names an origin and a destination for an output rule at three levels:
            // airport, city and country. All six place columns are nullable, so any mix can be
            // filled. Only FlightSearchOutputRuleId is required.
            migrationBuilder.CreateTable(
                name: "FlightSearchOutputRuleOriginDestinations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DestinationAirportId = table.Column<int>(type: "int", nullable: true),
                    DestinationCityId = table.Column<int>(type: "int", nullable: true),
                    DestinationCountryId = table.Column<int>(type: "int", nullable: true),
                    FlightSearchOutputRuleId = table.Column<int>(type: "int", nullable: false),
                    OriginAirportId = table.Column<int>(type: "int", nullable: true),
                    OriginCityId = table.Column<int>(type: "int", nullable: true),
                    OriginCountryId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchOutputRuleOriginDestinations", x => x.Id);
                    // Six restricted keys follow, one per place column. A null column skips its
                    // check, while a filled one must match an existing airport, city or country,
                    // and that place then cannot be deleted.
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleOriginDestinations_Airports_DestinationAirportId",
                        column: x => x.DestinationAirportId,
                        principalTable: "Airports",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleOriginDestinations_Airports_OriginAirportId",
                        column: x => x.OriginAirportId,
                        principalTable: "Airports",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleOriginDestinations_Cities_DestinationCityId",
                        column: x => x.DestinationCityId,
                        principalTable: "Cities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleOriginDestinations_Cities_OriginCityId",
                        column: x => x.OriginCityId,
                        principalTable: "Cities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleOriginDestinations_Countries_DestinationCountryId",
                        column: x => x.DestinationCountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleOriginDestinations_Countries_OriginCountryId",
                        column: x => x.OriginCountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from the rule: deleting an output rule removes all of its
                    // origin/destination rows in one step.
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleOriginDestinations_FlightSearchOutputRules_FlightSearchOutputRuleId",
                        column: x => x.FlightSearchOutputRuleId,
                        principalTable: "FlightSearchOutputRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links search rules to clients; no unique index is declared on the pair.
            migrationBuilder.CreateTable(
                name: "FlightSearchRuleClients",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    FlightSearchRuleId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchRuleClients", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleClients_Clients_ClientId",
                        column: x => x.ClientId,
                        principalTable: "Clients",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict on the rule side, so a search rule with client links cannot be
                    // deleted until those links are removed.
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleClients_FlightSearchRules_FlightSearchRuleId",
                        column: x => x.FlightSearchRuleId,
                        principalTable: "FlightSearchRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Search-rule origins and destinations go only to city and country level; there are no
            // airport columns here, unlike the output-rule and fare-rule variants. PriorityLevel
            // is a required int.
            migrationBuilder.CreateTable(
                name: "FlightSearchRuleOriginDestinations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DestinationCityId = table.Column<int>(type: "int", nullable: true),
                    DestinationCountryId = table.Column<int>(type: "int", nullable: true),
                    FlightSearchRuleId = table.Column<int>(type: "int", nullable: false),
                    OriginCityId = table.Column<int>(type: "int", nullable: true),
                    OriginCountryId = table.Column<int>(type: "int", nullable: true),
                    PriorityLevel = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchRuleOriginDestinations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleOriginDestinations_Cities_DestinationCityId",
                        column: x => x.DestinationCityId,
                        principalTable: "Cities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleOriginDestinations_Cities_OriginCityId",
                        column: x => x.OriginCityId,
                        principalTable: "Cities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleOriginDestinations_Countries_DestinationCountryId",
                        column: x => x.DestinationCountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleOriginDestinations_Countries_OriginCountryId",
                        column: x => x.OriginCountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from FlightSearchRules, so a rule's origin/destination rows go with
                    // it, although its restricted client and provider links still block the
                    // delete.
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleOriginDestinations_FlightSearchRules_FlightSearchRuleId",
                        column: x => x.FlightSearchRuleId,
                        principalTable: "FlightSearchRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // NotificationUsers keeps one row per recipient of a notification, with sender,
            // receiver, receipt time and an optional SeenDateTime. A later unique index on
            // (ReceiverUserId, NotificationId) stops a user from receiving the same notification
            // twice.
            migrationBuilder.CreateTable(
                name: "NotificationUsers",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    NotificationId = table.Column<int>(type: "int", nullable: false),
                    ReceiverUserId = table.Column<int>(type: "int", nullable: false),
                    SenderUserId = table.Column<int>(type: "int", nullable: false),
                    ReceivedDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    SeenDateTime = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_NotificationUsers", x => x.Id);
                    // Cascade: deleting a notification removes its per-recipient rows. Sender and
                    // receiver keys are restricted, so neither user can be deleted while such rows
                    // remain.
                    table.ForeignKey(
                        name: "FK_NotificationUsers_Notifications_NotificationId",
                        column: x => x.NotificationId,
                        principalTable: "Notifications",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_NotificationUsers_Users_ReceiverUserId",
                        column: x => x.ReceiverUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_NotificationUsers_Users_SenderUserId",
                        column: x => x.SenderUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // RequestPassengers stores one passenger per request, and every descriptive column is
            // nullable. PlaceOfBirth and PlaceOfIssue are limited to three characters. The
            // document type is optional, and RequestId is required.
            migrationBuilder.CreateTable(
                name: "RequestPassengers",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RequestId = table.Column<int>(type: "int", nullable: false),
                    RequestPassengerDocumentTypeId = table.Column<int>(type: "int", nullable: true),
                    AgeType = table.Column<string>(type: "varchar(10)", nullable: true),
                    AlternativePNR = table.Column<string>(type: "varchar(30)", nullable: true),
                    DateOfBirth = table.Column<DateTime>(type: "datetime", nullable: true),
                    DocumentNumber = table.Column<string>(type: "varchar(25)", nullable: true),
                    FirstName_EN = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    Gender = table.Column<string>(type: "varchar(10)", nullable: true),
                    LastName_EN = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    PNR = table.Column<string>(type: "varchar(30)", nullable: true),
                    PassportExpiryDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    PlaceOfBirth = table.Column<string>(type: "varchar(3)", nullable: true),
                    PlaceOfIssue = table.Column<string>(type: "varchar(3)", nullable: true),
                    TicketNo = table.Column<string>(type: "varchar(50)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestPassengers", x => x.Id);
                    table.ForeignKey(
                        name: "FK_RequestPassengers_RequestPassengerDocumentTypes_RequestPassengerDocumentTypeId",
                        column: x => x.RequestPassengerDocumentTypeId,
                        principalTable: "RequestPassengerDocumentTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict: a request with passengers cannot be deleted until its passenger
                    // rows, and the coupons pointing to them, are removed.
                    table.ForeignKey(
                        name: "FK_RequestPassengers_Requests_RequestId",
                        column: x => x.RequestId,
                        principalTable: "Requests",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Records each change of a rate rule's client and provider rates, old and new, as four
            // decimal(38,20) columns; all columns are required.
            migrationBuilder.CreateTable(
                name: "CurrencyExchangeRateRuleChangeHistories",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CurrencyExchangeRateRuleId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    NewClientExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    NewProviderExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    OldClientExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    OldProviderExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CurrencyExchangeRateRuleChangeHistories", x => x.Id);
                    // Cascade: the history disappears together with its rate rule.
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRuleChangeHistories_CurrencyExchangeRateRules_CurrencyExchangeRateRuleId",
                        column: x => x.CurrencyExchangeRateRuleId,
                        principalTable: "CurrencyExchangeRateRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRuleChangeHistories_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links rate rules to clients. A later unique index on (CurrencyExchangeRateRuleId,
            // ClientId) allows each client only once per rule.
            migrationBuilder.CreateTable(
                name: "CurrencyExchangeRateRuleClients",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    CurrencyExchangeRateRuleId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CurrencyExchangeRateRuleClients", x => x.Id);
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRuleClients_Clients_ClientId",
                        column: x => x.ClientId,
                        principalTable: "Clients",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from the rule; the client side stays restricted.
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRuleClients_CurrencyExchangeRateRules_CurrencyExchangeRateRuleId",
                        column: x => x.CurrencyExchangeRateRuleId,
                        principalTable: "CurrencyExchangeRateRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links fare rules to airlines. No unique index is declared on the pair, only one
            // single-column index per key.
            migrationBuilder.CreateTable(
                name: "FlightFareRuleAirlines",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AirlineId = table.Column<int>(type: "int", nullable: false),
                    FlightFareRuleId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRuleAirlines", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleAirlines_Airlines_AirlineId",
                        column: x => x.AirlineId,
                        principalTable: "Airlines",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade: deleting a fare rule removes its airline links; the airline key is
                    // restricted.
                    table.ForeignKey(
                        name: "FK_FlightFareRuleAirlines_FlightFareRules_FlightFareRuleId",
                        column: x => x.FlightFareRuleId,
                        principalTable: "FlightFareRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links fare rules to clients. As with the airline links, each key gets its own
            // non-unique index and the pair is not unique.
            migrationBuilder.CreateTable(
                name: "FlightFareRuleClients",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    FlightFareRuleId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRuleClients", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleClients_Clients_ClientId",
                        column: x => x.ClientId,
                        principalTable: "Clients",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from FlightFareRules, like all four fare-rule child tables.
                    table.ForeignKey(
                        name: "FK_FlightFareRuleClients_FlightFareRules_FlightFareRuleId",
                        column: x => x.FlightFareRuleId,
                        principalTable: "FlightFareRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as the output-rule origin/destination table: optional airport, city and
            // country on each side, with a required fare-rule key.
            migrationBuilder.CreateTable(
                name: "FlightFareRuleOriginDestinations",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    DestinationAirportId = table.Column<int>(type: "int", nullable: true),
                    DestinationCityId = table.Column<int>(type: "int", nullable: true),
                    DestinationCountryId = table.Column<int>(type: "int", nullable: true),
                    FlightFareRuleId = table.Column<int>(type: "int", nullable: false),
                    OriginAirportId = table.Column<int>(type: "int", nullable: true),
                    OriginCityId = table.Column<int>(type: "int", nullable: true),
                    OriginCountryId = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRuleOriginDestinations", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleOriginDestinations_Airports_DestinationAirportId",
                        column: x => x.DestinationAirportId,
                        principalTable: "Airports",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleOriginDestinations_Airports_OriginAirportId",
                        column: x => x.OriginAirportId,
                        principalTable: "Airports",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleOriginDestinations_Cities_DestinationCityId",
                        column: x => x.DestinationCityId,
                        principalTable: "Cities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleOriginDestinations_Cities_OriginCityId",
                        column: x => x.OriginCityId,
                        principalTable: "Cities",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleOriginDestinations_Countries_DestinationCountryId",
                        column: x => x.DestinationCountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleOriginDestinations_Countries_OriginCountryId",
                        column: x => x.OriginCountryId,
                        principalTable: "Countries",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade, so a fare rule's routes are removed with it; the six place keys
                    // above are Restrict, so places in use cannot be deleted.
                    table.ForeignKey(
                        name: "FK_FlightFareRuleOriginDestinations_FlightFareRules_FlightFareRuleId",
                        column: x => x.FlightFareRuleId,
                        principalTable: "FlightFareRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links rate rules to providers. A later unique index on (CurrencyExchangeRateRuleId,
            // ProviderId) allows one row per pair. This table comes after Providers, whose row
            // must exist for the key below.
            migrationBuilder.CreateTable(
                name: "CurrencyExchangeRateRuleProviders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CurrencyExchangeRateRuleId = table.Column<int>(type: "int", nullable: false),
                    ProviderId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CurrencyExchangeRateRuleProviders", x => x.Id);
                    // Cascade from the rate rule; the provider side is restricted.
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRuleProviders_CurrencyExchangeRateRules_CurrencyExchangeRateRuleId",
                        column: x => x.CurrencyExchangeRateRuleId,
                        principalTable: "CurrencyExchangeRateRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_CurrencyExchangeRateRuleProviders_Providers_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "Providers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links fare rules to providers. No unique index is declared on the pair.
            migrationBuilder.CreateTable(
                name: "FlightFareRuleProviders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FlightFareRuleId = table.Column<int>(type: "int", nullable: false),
                    ProviderId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightFareRuleProviders", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleProviders_FlightFareRules_FlightFareRuleId",
                        column: x => x.FlightFareRuleId,
                        principalTable: "FlightFareRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FlightFareRuleProviders_Providers_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "Providers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links output rules to providers. Both of its keys are Restrict, unlike the fare-rule
            // provider links whose rule side cascades.
            migrationBuilder.CreateTable(
                name: "FlightSearchOutputRuleProviders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FlightSearchOutputRuleId = table.Column<int>(type: "int", nullable: false),
                    ProviderId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchOutputRuleProviders", x => x.Id);
                    // Restrict on the rule side, so an output rule with provider links cannot be
                    // deleted until those links are gone.
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleProviders_FlightSearchOutputRules_FlightSearchOutputRuleId",
                        column: x => x.FlightSearchOutputRuleId,
                        principalTable: "FlightSearchOutputRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchOutputRuleProviders_Providers_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "Providers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Links search rules to providers; both keys are restricted, so neither a linked rule
            // nor a linked provider can be deleted.
            migrationBuilder.CreateTable(
                name: "FlightSearchRuleProviders",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    FlightSearchRuleId = table.Column<int>(type: "int", nullable: false),
                    ProviderId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FlightSearchRuleProviders", x => x.Id);
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleProviders_FlightSearchRules_FlightSearchRuleId",
                        column: x => x.FlightSearchRuleId,
                        principalTable: "FlightSearchRules",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_FlightSearchRuleProviders_Providers_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "Providers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // ProviderCredits records credit changes for a provider with an Amount in
            // decimal(18,2). Its ExchangeRate column is an int, so it holds whole numbers only,
            // unlike the decimal(38,20) ExchangeRate of ClientCredits.
            migrationBuilder.CreateTable(
                name: "ProviderCredits",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    ProviderId = table.Column<int>(type: "int", nullable: false),
                    Amount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    ChangeDateTime = table.Column<DateTime>(type: "datetime", nullable: false),
                    Comment = table.Column<string>(type: "nvarchar(1000)", nullable: true),
                    ExchangeRate = table.Column<int>(type: "int", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProviderCredits", x => x.Id);
                    // Both keys are restricted, so a provider or user referenced by a credit row
                    // cannot be deleted.
                    table.ForeignKey(
                        name: "FK_ProviderCredits_Providers_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "Providers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ProviderCredits_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // RequestFlightProposals stores the priced offer for a request: per-passenger-type
            // prices and their Fare, Tax and Price "Ref" counterparts, which are nullable, plus
            // required totals. The currency keys for each side are optional, each with a
            // decimal(38,20) rate. A later unique index on RequestId allows at most one proposal
            // per request. ProviderId is required.
            migrationBuilder.CreateTable(
                name: "RequestFlightProposals",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Client_CurrencyId = table.Column<int>(type: "int", nullable: true),
                    Provider_CurrencyId = table.Column<int>(type: "int", nullable: true),
                    ProviderId = table.Column<int>(type: "int", nullable: false),
                    RequestId = table.Column<int>(type: "int", nullable: false),
                    AdjustmentAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    AdultFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    Client_CurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: true),
                    ExtraServicesAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    FinalAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    FlightProposalReference = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FlightProposalReferenceEx = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    InfantFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    IsCharter = table.Column<bool>(type: "bit", nullable: true),
                    MarketingAirline = table.Column<string>(type: "nvarchar(20)", nullable: true),
                    Provider_CurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: true),
                    RefundMethod = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    RefundableAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    Route = table.Column<string>(type: "nvarchar(200)", nullable: true),
                    System = table.Column<string>(type: "nvarchar(20)", nullable: true),
                    TotalAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    TotalFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    TotalFareRulesAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    TotalPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    TotalPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    TotalTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestFlightProposals", x => x.Id);
                    // Client_CurrencyId and Provider_CurrencyId are two separate nullable keys
                    // into Currencies, each restricted.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposals_Currencies_Client_CurrencyId",
                        column: x => x.Client_CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestFlightProposals_Currencies_Provider_CurrencyId",
                        column: x => x.Provider_CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // A provider cannot be deleted while any proposal names it.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposals_Providers_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "Providers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict, so a request with a proposal cannot be deleted. Together with the
                    // unique index on RequestId this forms a one-to-one link, 0 or 1 proposal per
                    // request.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposals_Requests_RequestId",
                        column: x => x.RequestId,
                        principalTable: "Requests",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // TempRequests holds a request in progress. Four parts are each stored as a JSON
            // string in nvarchar(max), each paired with a required IsChanged flag. Client,
            // provider, both currencies and trip type are required, and RequestId is optional. Its
            // timestamps use datetime2, while most other tables use datetime.
            migrationBuilder.CreateTable(
                name: "TempRequests",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClientCurrencyId = table.Column<int>(type: "int", nullable: false),
                    ClientId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: true),
                    ProviderCurrencyId = table.Column<int>(type: "int", nullable: false),
                    ProviderId = table.Column<int>(type: "int", nullable: false),
                    RequestId = table.Column<int>(type: "int", nullable: true),
                    TripTypeId = table.Column<int>(type: "int", nullable: false),
                    AdultCount = table.Column<int>(type: "int", nullable: false),
                    ChildCount = table.Column<int>(type: "int", nullable: false),
                    ClientExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: true),
                    GeneralInformation_IsChanged = table.Column<bool>(type: "bit", nullable: false),
                    GeneralInformation_JSON = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    InboundStopCount = table.Column<int>(type: "int", nullable: true),
                    InfantCount = table.Column<int>(type: "int", nullable: false),
                    ItineraryInfo_IsChanged = table.Column<bool>(type: "bit", nullable: false),
                    ItineraryInfo_JSON = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ModDateTime = table.Column<DateTime>(type: "datetime2", nullable: true),
                    OutboundStopCount = table.Column<int>(type: "int", nullable: false),
                    PassengerInfo_IsChanged = table.Column<bool>(type: "bit", nullable: false),
                    PassengerInfo_JSON = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PriceDetails_IsChanged = table.Column<bool>(type: "bit", nullable: false),
                    PriceDetails_JSON = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ProviderExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: true),
                    RegDateTime = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TempRequests", x => x.Id);
                    // The next four keys are restricted, so a client, currency or provider
                    // referenced by a temp request cannot be deleted.
                    table.ForeignKey(
                        name: "FK_TempRequests_Clients_ClientId",
                        column: x => x.ClientId,
                        principalTable: "Clients",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_TempRequests_Currencies_ClientCurrencyId",
                        column: x => x.ClientCurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_TempRequests_Currencies_ProviderCurrencyId",
                        column: x => x.ProviderCurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_TempRequests_Providers_ProviderId",
                        column: x => x.ProviderId,
                        principalTable: "Providers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade on a nullable key: deleting a request also deletes temp requests
                    // that point to it, while temp rows with a null RequestId are untouched.
                    table.ForeignKey(
                        name: "FK_TempRequests_Requests_RequestId",
                        column: x => x.RequestId,
                        principalTable: "Requests",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TempRequests_TripTypes_TripTypeId",
                        column: x => x.TripTypeId,
                        principalTable: "TripTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // No onDelete is passed for this key, so it gets the builder's default action
                    // rather than the explicit Restrict used elsewhere. ModUserId is nullable, so
                    // rows without a user skip the check.
                    table.ForeignKey(
                        name: "FK_TempRequests_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id");
                });

            // RequestExtraServices records an extra service on a proposal. All its keys are
            // required, and two unique indexes created later allow at most one row per proposal
            // and at most one per client credit. Comment is non-null nvarchar(2000), so an empty
            // string is needed when there is nothing to say.
            migrationBuilder.CreateTable(
                name: "RequestExtraServices",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Client_CurrencyId = table.Column<int>(type: "int", nullable: false),
                    ClientCreditId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    Provider_CurrencyId = table.Column<int>(type: "int", nullable: false),
                    RequestFlightProposalId = table.Column<int>(type: "int", nullable: false),
                    Client_CurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    Comment = table.Column<string>(type: "nvarchar(2000)", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    Provider_CurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestExtraServices", x => x.Id);
                    // Restrict: a credit row used by an extra service cannot be deleted. The
                    // unique index on ClientCreditId means one credit row backs at most one extra
                    // service.
                    table.ForeignKey(
                        name: "FK_RequestExtraServices_ClientCredits_ClientCreditId",
                        column: x => x.ClientCreditId,
                        principalTable: "ClientCredits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestExtraServices_Currencies_Client_CurrencyId",
                        column: x => x.Client_CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestExtraServices_Currencies_Provider_CurrencyId",
                        column: x => x.Provider_CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from the proposal, so the extra service goes with it.
                    table.ForeignKey(
                        name: "FK_RequestExtraServices_RequestFlightProposals_RequestFlightProposalId",
                        column: x => x.RequestFlightProposalId,
                        principalTable: "RequestFlightProposals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_RequestExtraServices_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // RequestFlightProposalFareRules stores the fare-rule amounts applied to a proposal,
            // one row per age type and fare-rule type. The reference currency and its rate are
            // optional, as are both amounts.
            migrationBuilder.CreateTable(
                name: "RequestFlightProposalFareRules",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AgeTypeId = table.Column<int>(type: "int", nullable: false),
                    FareRuleRefCurrencyId = table.Column<int>(type: "int", nullable: true),
                    FlightFareRuleTypeId = table.Column<int>(type: "int", nullable: false),
                    RequestFlightProposalId = table.Column<int>(type: "int", nullable: false),
                    FareRuleAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FareRuleAmountRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FareRuleRefCurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestFlightProposalFareRules", x => x.Id);
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalFareRules_AgeTypes_AgeTypeId",
                        column: x => x.AgeTypeId,
                        principalTable: "AgeTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalFareRules_Currencies_FareRuleRefCurrencyId",
                        column: x => x.FareRuleRefCurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalFareRules_FlightFareRuleTypes_FlightFareRuleTypeId",
                        column: x => x.FlightFareRuleTypeId,
                        principalTable: "FlightFareRuleTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict, unlike the extra-service and refund keys, so a proposal cannot be
                    // deleted while fare-rule rows still point to it.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalFareRules_RequestFlightProposals_RequestFlightProposalId",
                        column: x => x.RequestFlightProposalId,
                        principalTable: "RequestFlightProposals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // RequestFlightProposalGroups splits a proposal into routes, one row each, with
            // RouteNo and NumberOfStops required and everything else nullable.
            // FlightProposalReference and FlightProposalReferenceEx are varchar here, while on
            // RequestFlightProposals they are nvarchar(max).
            migrationBuilder.CreateTable(
                name: "RequestFlightProposalGroups",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RequestFlightProposalId = table.Column<int>(type: "int", nullable: false),
                    AdultFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AirlineCode = table.Column<string>(type: "nvarchar(20)", nullable: true),
                    AirlineName = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    ArrivalDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    CabinClass = table.Column<string>(type: "nvarchar(10)", nullable: true),
                    CabinClassName = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    ChildFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DepartureDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    DestinationAirportName = table.Column<string>(type: "nvarchar(100)", nullable: true),
                    DestinationCity = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    DestinationCode = table.Column<string>(type: "nvarchar(5)", nullable: true),
                    Duration = table.Column<string>(type: "nvarchar(10)", nullable: true),
                    FlightProposalReference = table.Column<string>(type: "varchar(1000)", nullable: true),
                    FlightProposalReferenceEx = table.Column<string>(type: "varchar(5000)", nullable: true),
                    GroupKey = table.Column<string>(type: "nvarchar(500)", nullable: true),
                    InfantFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NumberOfStops = table.Column<int>(type: "int", nullable: false),
                    OriginAirportName = table.Column<string>(type: "nvarchar(100)", nullable: true),
                    OriginCity = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    OriginCode = table.Column<string>(type: "nvarchar(5)", nullable: true),
                    RouteNo = table.Column<int>(type: "int", nullable: false),
                    TimeOfStops = table.Column<int>(type: "int", nullable: true),
                    TotalFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TotalPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TotalPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TotalTaxRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestFlightProposalGroups", x => x.Id);
                    // Restrict, so group rows must be deleted before their proposal; details, fare
                    // rules and coupons hanging off each group must go first as well.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalGroups_RequestFlightProposals_RequestFlightProposalId",
                        column: x => x.RequestFlightProposalId,
                        principalTable: "RequestFlightProposals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each row pairs old values with _New values for one proposal, all nullable. A later
            // unique index on RequestFlightProposalId allows one price-change row per proposal.
            // SumOfMarkup1 and TotalCommissionRef are ints, while their neighbours are
            // decimal(18,2).
            migrationBuilder.CreateTable(
                name: "RequestFlightProposalPriceChanges",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RequestFlightProposalId = table.Column<int>(type: "int", nullable: false),
                    AdultFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultFareRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultPriceRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultTotalPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AdultTotalPrice_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildFareRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildPriceRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildTotalPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ChildTotalPrice_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantFareRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantPriceRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantTotalPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    InfantTotalPrice_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NetTotalFareRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NetTotalFareRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NetTotalPriceRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NetTotalPriceRef_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    SumOfMarkup1 = table.Column<int>(type: "int", nullable: true),
                    SumOfMarkup1_New = table.Column<int>(type: "int", nullable: true),
                    SumOfMarkup2 = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    SumOfMarkup2_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TotalCommissionRef = table.Column<int>(type: "int", nullable: true),
                    TotalCommissionRef_New = table.Column<int>(type: "int", nullable: true),
                    TotalPrice = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TotalPrice_New = table.Column<decimal>(type: "decimal(18,2)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestFlightProposalPriceChanges", x => x.Id);
                    // Restrict: a proposal with a price-change row cannot be deleted until that
                    // row is gone.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalPriceChanges_RequestFlightProposals_RequestFlightProposalId",
                        column: x => x.RequestFlightProposalId,
                        principalTable: "RequestFlightProposals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // RequestRefunds records a refund on a proposal with a required PenaltyAmount, a
            // status from RequestStatusTypes and rates for both currency sides. Unique indexes
            // created later limit it to one refund per proposal and one per client credit.
            migrationBuilder.CreateTable(
                name: "RequestRefunds",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Client_CurrencyId = table.Column<int>(type: "int", nullable: false),
                    ClientCreditId = table.Column<int>(type: "int", nullable: false),
                    ModUserId = table.Column<int>(type: "int", nullable: false),
                    Provider_CurrencyId = table.Column<int>(type: "int", nullable: false),
                    RequestFlightProposalId = table.Column<int>(type: "int", nullable: false),
                    RequestStatusTypeId = table.Column<int>(type: "int", nullable: false),
                    Client_CurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    Comment = table.Column<string>(type: "nvarchar(2000)", nullable: false),
                    ModDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    PenaltyAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    Provider_CurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false),
                    RegDateTime = table.Column<DateTime>(type: "datetime", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestRefunds", x => x.Id);
                    table.ForeignKey(
                        name: "FK_RequestRefunds_ClientCredits_ClientCreditId",
                        column: x => x.ClientCreditId,
                        principalTable: "ClientCredits",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestRefunds_Currencies_Client_CurrencyId",
                        column: x => x.Client_CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestRefunds_Currencies_Provider_CurrencyId",
                        column: x => x.Provider_CurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade from the proposal, like the extra-service table.
                    table.ForeignKey(
                        name: "FK_RequestRefunds_RequestFlightProposals_RequestFlightProposalId",
                        column: x => x.RequestFlightProposalId,
                        principalTable: "RequestFlightProposals",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Refunds reuse RequestStatusTypes, the same lookup as Requests, through a
                    // restricted key.
                    table.ForeignKey(
                        name: "FK_RequestRefunds_RequestStatusTypes_RequestStatusTypeId",
                        column: x => x.RequestStatusTypeId,
                        principalTable: "RequestStatusTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestRefunds_Users_ModUserId",
                        column: x => x.ModUserId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // RequestFlightProposalGroupDetails holds the segments within a route group: flight
            // number, airlines, airports, cities and times, all optional. Baggage rows hang off
            // each detail row.
            migrationBuilder.CreateTable(
                name: "RequestFlightProposalGroupDetails",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RequestFlightProposalGroupId = table.Column<int>(type: "int", nullable: false),
                    Aircraft = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    ArrivalDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    DepartureDateTime = table.Column<DateTime>(type: "datetime", nullable: true),
                    DestinationAirportName = table.Column<string>(type: "nvarchar(100)", nullable: true),
                    DestinationCity = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    DestinationCode = table.Column<string>(type: "nvarchar(5)", nullable: true),
                    Duration = table.Column<string>(type: "nvarchar(10)", nullable: true),
                    FlightClass = table.Column<string>(type: "nvarchar(10)", nullable: true),
                    FlightID = table.Column<string>(type: "nvarchar(1000)", nullable: true),
                    FlightNumber = table.Column<string>(type: "nvarchar(20)", nullable: true),
                    MarketingAirline = table.Column<string>(type: "nvarchar(5)", nullable: true),
                    OperatingAirline = table.Column<string>(type: "nvarchar(5)", nullable: true),
                    OriginAirportName = table.Column<string>(type: "nvarchar(100)", nullable: true),
                    OriginCity = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    OriginCode = table.Column<string>(type: "nvarchar(5)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestFlightProposalGroupDetails", x => x.Id);
                    // Restrict, so a group with detail rows cannot be deleted until they, and
                    // their baggage rows, are removed.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalGroupDetails_RequestFlightProposalGroups_RequestFlightProposalGroupId",
                        column: x => x.RequestFlightProposalGroupId,
                        principalTable: "RequestFlightProposalGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Same columns as the proposal-level fare-rule table, but attached to a route group,
            // and here FareRuleRefCurrencyExchangeRate is non-null while FareRuleRefCurrencyId
            // stays nullable.
            migrationBuilder.CreateTable(
                name: "RequestFlightProposalGroupFareRules",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    AgeTypeId = table.Column<int>(type: "int", nullable: false),
                    FareRuleRefCurrencyId = table.Column<int>(type: "int", nullable: true),
                    FlightFareRuleTypeId = table.Column<int>(type: "int", nullable: false),
                    RequestFlightProposalGroupId = table.Column<int>(type: "int", nullable: false),
                    FareRuleAmount = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FareRuleAmountRef = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FareRuleRefCurrencyExchangeRate = table.Column<decimal>(type: "decimal(38,20)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestFlightProposalGroupFareRules", x => x.Id);
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalGroupFareRules_AgeTypes_AgeTypeId",
                        column: x => x.AgeTypeId,
                        principalTable: "AgeTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalGroupFareRules_Currencies_FareRuleRefCurrencyId",
                        column: x => x.FareRuleRefCurrencyId,
                        principalTable: "Currencies",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalGroupFareRules_FlightFareRuleTypes_FlightFareRuleTypeId",
                        column: x => x.FlightFareRuleTypeId,
                        principalTable: "FlightFareRuleTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict on the group key, matching the other children of
                    // RequestFlightProposalGroups.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalGroupFareRules_RequestFlightProposalGroups_RequestFlightProposalGroupId",
                        column: x => x.RequestFlightProposalGroupId,
                        principalTable: "RequestFlightProposalGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // RequestPassengerCoupons joins a passenger to a route group with a coupon status and
            // optional PNR and ticket number. All three keys are required and restricted.
            migrationBuilder.CreateTable(
                name: "RequestPassengerCoupons",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RequestCouponStatusTypeId = table.Column<int>(type: "int", nullable: false),
                    RequestFlightProposalGroupId = table.Column<int>(type: "int", nullable: false),
                    RequestPassengerId = table.Column<int>(type: "int", nullable: false),
                    PNR = table.Column<string>(type: "varchar(30)", nullable: true),
                    TicketNo = table.Column<string>(type: "varchar(50)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestPassengerCoupons", x => x.Id);
                    table.ForeignKey(
                        name: "FK_RequestPassengerCoupons_RequestCouponStatusTypes_RequestCouponStatusTypeId",
                        column: x => x.RequestCouponStatusTypeId,
                        principalTable: "RequestCouponStatusTypes",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_RequestPassengerCoupons_RequestFlightProposalGroups_RequestFlightProposalGroupId",
                        column: x => x.RequestFlightProposalGroupId,
                        principalTable: "RequestFlightProposalGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict: a passenger with coupons cannot be deleted, so coupons go first,
                    // then passengers, then the request.
                    table.ForeignKey(
                        name: "FK_RequestPassengerCoupons_RequestPassengers_RequestPassengerId",
                        column: x => x.RequestPassengerId,
                        principalTable: "RequestPassengers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Baggage allowances for one segment. BaggagePiece and BaggageWeight are required
            // strings of up to ten characters rather than numbers, and IsCalculated is a nullable
            // bit.
            migrationBuilder.CreateTable(
                name: "RequestFlightProposalGroupDetailBaggages",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RequestFlightProposalGroupDetailId = table.Column<int>(type: "int", nullable: false),
                    BaggageID = table.Column<string>(type: "varchar(100)", nullable: true),
                    BaggagePiece = table.Column<string>(type: "varchar(10)", nullable: false),
                    BaggageType = table.Column<string>(type: "varchar(10)", nullable: true),
                    BaggageWeight = table.Column<string>(type: "varchar(10)", nullable: false),
                    BaggageWeightMeasureUnit = table.Column<string>(type: "varchar(50)", nullable: true),
                    IsCalculated = table.Column<bool>(type: "bit", nullable: true),
                    PassengerType = table.Column<string>(type: "varchar(10)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RequestFlightProposalGroupDetailBaggages", x => x.Id);
                    // Restrict, so a segment's baggage rows must be removed before the segment
                    // itself.
                    table.ForeignKey(
                        name: "FK_RequestFlightProposalGroupDetailBaggages_RequestFlightProposalGroupDetails_RequestFlightProposalGroupDetailId",
                        column: x => x.RequestFlightProposalGroupDetailId,
                        principalTable: "RequestFlightProposalGroupDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes are created only after every table exists. Most are single-column and
            // non-unique, one per foreign-key column, which lets lookups by that column, and
            // checks when a parent row is deleted, avoid scanning the whole child table. This one
            // and the IATA and ICAO ones on Airlines are not on key columns and allow duplicates.
            migrationBuilder.CreateIndex(
                name: "IX_Airlines_Code",
                table: "Airlines",
                column: "Code");

            // Index on the nullable CountryId key; null values are indexed too, since the index
            // has no filter.
            migrationBuilder.CreateIndex(
                name: "IX_Airlines_CountryId",
                table: "Airlines",
                column: "CountryId");

            migrationBuilder.CreateIndex(
                name: "IX_Airlines_IATA",
                table: "Airlines",
                column: "IATA");

            migrationBuilder.CreateIndex(
                name: "IX_Airlines_ICAO",
                table: "Airlines",
                column: "ICAO");

            migrationBuilder.CreateIndex(
                name: "IX_Airports_CityId",
                table: "Airports",
                column: "CityId");

            // Unique: inserting a second airport with the same Code fails. char(3) pads shorter
            // codes, so "AB" and "AB " compare equal.
            migrationBuilder.CreateIndex(
                name: "IX_Airports_Code",
                table: "Airports",
                column: "Code",
                unique: true);

            // Unique over the whole table, not per country, as the index has the single column
            // Code.
            migrationBuilder.CreateIndex(
                name: "IX_Cities_Code",
                table: "Cities",
                column: "Code",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Cities_CountryId",
                table: "Cities",
                column: "CountryId");

            // ClientCredits gets indexes on both keys now, although the constraints themselves are
            // added only by the AddForeignKey calls after the indexes.
            migrationBuilder.CreateIndex(
                name: "IX_ClientCredits_ClientId",
                table: "ClientCredits",
                column: "ClientId");

            migrationBuilder.CreateIndex(
                name: "IX_ClientCredits_ModUserId",
                table: "ClientCredits",
                column: "ModUserId");

            // Unique pair: client 3 with provider 5 can appear once, while client 3 with provider
            // 6 is a separate allowed row. ClientId leads the index, so it also serves lookups by
            // ClientId alone, and no separate ClientId index is created; ProviderId gets its own
            // below.
            migrationBuilder.CreateIndex(
                name: "IX_ClientProviders_ClientId_ProviderId",
                table: "ClientProviders",
                columns: new[] { "ClientId", "ProviderId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ClientProviders_ModUserId",
                table: "ClientProviders",
                column: "ModUserId");

            // Needed because ProviderId is the second column of the composite index above, which
            // cannot serve lookups by ProviderId alone.
            migrationBuilder.CreateIndex(
                name: "IX_ClientProviders_ProviderId",
                table: "ClientProviders",
                column: "ProviderId");

            // Both Clients indexes are created before their key constraints, which are added last
            // in Up.
            migrationBuilder.CreateIndex(
                name: "IX_Clients_CurrencyId",
                table: "Clients",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_Clients_ModUserId",
                table: "Clients",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChatDetails_ClientUserChatId",
                table: "ClientUserChatDetails",
                column: "ClientUserChatId");

            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChatDetails_MessageOwnerUserId",
                table: "ClientUserChatDetails",
                column: "MessageOwnerUserId");

            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChatDetails_ModUserId",
                table: "ClientUserChatDetails",
                column: "ModUserId");

            // RegDateTime is not a key; this index supports searching or ordering messages by
            // time.
            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChatDetails_RegDateTime",
                table: "ClientUserChatDetails",
                column: "RegDateTime");

            // The flag leads and the time follows, so a query filtering on AdminHasUnanwerdChat
            // can read the matching rows already ordered by LastChatRegDateTime.
            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChats_AdminHasUnanwerdChat_LastChatRegDateTime",
                table: "ClientUserChats",
                columns: new[] { "AdminHasUnanwerdChat", "LastChatRegDateTime" });

            // The same pattern for the other flag, ClientUserHasUnanwerdChat, followed by the
            // time.
            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChats_ClientUserHasUnanwerdChat_LastChatRegDateTime",
                table: "ClientUserChats",
                columns: new[] { "ClientUserHasUnanwerdChat", "LastChatRegDateTime" });

            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChats_ClientUserId",
                table: "ClientUserChats",
                column: "ClientUserId");

            // A separate index on the time alone, for queries that filter or sort on it without
            // either flag.
            migrationBuilder.CreateIndex(
                name: "IX_ClientUserChats_LastChatRegDateTime",
                table: "ClientUserChats",
                column: "LastChatRegDateTime");

            // Unique pair, so a permission is withheld from a given user at most once.
            // ClientUserId leads, so there is no separate index on it; the permission column gets
            // its own index next.
            migrationBuilder.CreateIndex(
                name: "IX_ClientUserDisallowPermissions_ClientUserId_ClientUserPermissionId",
                table: "ClientUserDisallowPermissions",
                columns: new[] { "ClientUserId", "ClientUserPermissionId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ClientUserDisallowPermissions_ClientUserPermissionId",
                table: "ClientUserDisallowPermissions",
                column: "ClientUserPermissionId");

            migrationBuilder.CreateIndex(
                name: "IX_ClientUserDisallowPermissions_ModUserId",
                table: "ClientUserDisallowPermissions",
                column: "ModUserId");

            // Countries.Code and Code3 are unique independently: a new country with a fresh Code
            // but an existing Code3 is still rejected.
            migrationBuilder.CreateIndex(
                name: "IX_Countries_Code",
                table: "Countries",
                column: "Code",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Countries_Code3",
                table: "Countries",
                column: "Code3",
                unique: true);

            // Index for the restricted ModUserId key, one of the Users references every currency
            // row carries.
            migrationBuilder.CreateIndex(
                name: "IX_Currencies_ModUserId",
                table: "Currencies",
                column: "ModUserId");

            // Index on CurrencyId, the column the cascade from Currencies uses to find history
            // rows to delete.
            migrationBuilder.CreateIndex(
                name: "IX_CurrencyChangeHistories_CurrencyId",
                table: "CurrencyChangeHistories",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_CurrencyChangeHistories_ModUserId",
                table: "CurrencyChangeHistories",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRuleChangeHistories_CurrencyExchangeRateRuleId",
                table: "CurrencyExchangeRateRuleChangeHistories",
                column: "CurrencyExchangeRateRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRuleChangeHistories_ModUserId",
                table: "CurrencyExchangeRateRuleChangeHistories",
                column: "ModUserId");

            // Separate index on ClientId because ClientId is the second column of the composite
            // unique index that follows.
            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRuleClients_ClientId",
                table: "CurrencyExchangeRateRuleClients",
                column: "ClientId");

            // Unique pair, so a client is linked to a given rate rule once; the leading rule
            // column also serves lookups by rule.
            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRuleClients_CurrencyExchangeRateRuleId_ClientId",
                table: "CurrencyExchangeRateRuleClients",
                columns: new[] { "CurrencyExchangeRateRuleId", "ClientId" },
                unique: true);

            // Same unique-pair rule for providers of a rate rule; ProviderId gets its own index
            // below.
            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRuleProviders_CurrencyExchangeRateRuleId_ProviderId",
                table: "CurrencyExchangeRateRuleProviders",
                columns: new[] { "CurrencyExchangeRateRuleId", "ProviderId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRuleProviders_ProviderId",
                table: "CurrencyExchangeRateRuleProviders",
                column: "ProviderId");

            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRules_ClientCurrencyId",
                table: "CurrencyExchangeRateRules",
                column: "ClientCurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRules_ModUserId",
                table: "CurrencyExchangeRateRules",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_CurrencyExchangeRateRules_ProviderCurrencyId",
                table: "CurrencyExchangeRateRules",
                column: "ProviderCurrencyId");

            // The four fare-rule link tables get one index per key column and no composite or
            // unique index, so duplicate pairs are possible.
            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleAirlines_AirlineId",
                table: "FlightFareRuleAirlines",
                column: "AirlineId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleAirlines_FlightFareRuleId",
                table: "FlightFareRuleAirlines",
                column: "FlightFareRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleClients_ClientId",
                table: "FlightFareRuleClients",
                column: "ClientId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleClients_FlightFareRuleId",
                table: "FlightFareRuleClients",
                column: "FlightFareRuleId");

            // The seven indexes on FlightFareRuleOriginDestinations cover the six optional place
            // keys and the required rule key, one each.
            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleOriginDestinations_DestinationAirportId",
                table: "FlightFareRuleOriginDestinations",
                column: "DestinationAirportId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleOriginDestinations_DestinationCityId",
                table: "FlightFareRuleOriginDestinations",
                column: "DestinationCityId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleOriginDestinations_DestinationCountryId",
                table: "FlightFareRuleOriginDestinations",
                column: "DestinationCountryId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleOriginDestinations_FlightFareRuleId",
                table: "FlightFareRuleOriginDestinations",
                column: "FlightFareRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleOriginDestinations_OriginAirportId",
                table: "FlightFareRuleOriginDestinations",
                column: "OriginAirportId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleOriginDestinations_OriginCityId",
                table: "FlightFareRuleOriginDestinations",
                column: "OriginCityId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleOriginDestinations_OriginCountryId",
                table: "FlightFareRuleOriginDestinations",
                column: "OriginCountryId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleProviders_FlightFareRuleId",
                table: "FlightFareRuleProviders",
                column: "FlightFareRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRuleProviders_ProviderId",
                table: "FlightFareRuleProviders",
                column: "ProviderId");

            // Index for the required CurrencyId of fare rules, followed by one index per lookup
            // key and the modifying user.
            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRules_CurrencyId",
                table: "FlightFareRules",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRules_FlightFareRuleCalculationMethodTypeId",
                table: "FlightFareRules",
                column: "FlightFareRuleCalculationMethodTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRules_FlightFareRuleCalculationTypeId",
                table: "FlightFareRules",
                column: "FlightFareRuleCalculationTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRules_FlightFareRuleTypeId",
                table: "FlightFareRules",
                column: "FlightFareRuleTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightFareRules_ModUserId",
                table: "FlightFareRules",
                column: "ModUserId");

            // The output-rule child tables get the same treatment: a single non-unique index on
            // each key column.
            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleAirlines_AirlineId",
                table: "FlightSearchOutputRuleAirlines",
                column: "AirlineId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleAirlines_FlightSearchOutputRuleId",
                table: "FlightSearchOutputRuleAirlines",
                column: "FlightSearchOutputRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleClients_ClientId",
                table: "FlightSearchOutputRuleClients",
                column: "ClientId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleClients_FlightSearchOutputRuleId",
                table: "FlightSearchOutputRuleClients",
                column: "FlightSearchOutputRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleOriginDestinations_DestinationAirportId",
                table: "FlightSearchOutputRuleOriginDestinations",
                column: "DestinationAirportId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleOriginDestinations_DestinationCityId",
                table: "FlightSearchOutputRuleOriginDestinations",
                column: "DestinationCityId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleOriginDestinations_DestinationCountryId",
                table: "FlightSearchOutputRuleOriginDestinations",
                column: "DestinationCountryId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleOriginDestinations_FlightSearchOutputRuleId",
                table: "FlightSearchOutputRuleOriginDestinations",
                column: "FlightSearchOutputRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleOriginDestinations_OriginAirportId",
                table: "FlightSearchOutputRuleOriginDestinations",
                column: "OriginAirportId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleOriginDestinations_OriginCityId",
                table: "FlightSearchOutputRuleOriginDestinations",
                column: "OriginCityId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleOriginDestinations_OriginCountryId",
                table: "FlightSearchOutputRuleOriginDestinations",
                column: "OriginCountryId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleProviders_FlightSearchOutputRuleId",
                table: "FlightSearchOutputRuleProviders",
                column: "FlightSearchOutputRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRuleProviders_ProviderId",
                table: "FlightSearchOutputRuleProviders",
                column: "ProviderId");

            // Indexes on the three required keys of FlightSearchOutputRules.
            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRules_FlightRuleInclusionTypeId",
                table: "FlightSearchOutputRules",
                column: "FlightRuleInclusionTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRules_FlightTypeId",
                table: "FlightSearchOutputRules",
                column: "FlightTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchOutputRules_ModUserId",
                table: "FlightSearchOutputRules",
                column: "ModUserId");

            // Search-rule links are indexed one column at a time like the other rule links.
            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleClients_ClientId",
                table: "FlightSearchRuleClients",
                column: "ClientId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleClients_FlightSearchRuleId",
                table: "FlightSearchRuleClients",
                column: "FlightSearchRuleId");

            // Four place indexes plus the rule index; there are no airport indexes because this
            // table has no airport columns.
            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleOriginDestinations_DestinationCityId",
                table: "FlightSearchRuleOriginDestinations",
                column: "DestinationCityId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleOriginDestinations_DestinationCountryId",
                table: "FlightSearchRuleOriginDestinations",
                column: "DestinationCountryId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleOriginDestinations_FlightSearchRuleId",
                table: "FlightSearchRuleOriginDestinations",
                column: "FlightSearchRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleOriginDestinations_OriginCityId",
                table: "FlightSearchRuleOriginDestinations",
                column: "OriginCityId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleOriginDestinations_OriginCountryId",
                table: "FlightSearchRuleOriginDestinations",
                column: "OriginCountryId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleProviders_FlightSearchRuleId",
                table: "FlightSearchRuleProviders",
                column: "FlightSearchRuleId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRuleProviders_ProviderId",
                table: "FlightSearchRuleProviders",
                column: "ProviderId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRules_FlightRuleInclusionTypeId",
                table: "FlightSearchRules",
                column: "FlightRuleInclusionTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_FlightSearchRules_ModUserId",
                table: "FlightSearchRules",
                column: "ModUserId");

            // Index on the author key of Notifications.
            migrationBuilder.CreateIndex(
                name: "IX_Notifications_RegUserId",
                table: "Notifications",
                column: "RegUserId");

            // Separate NotificationId index because NotificationId is the second column of the
            // unique index that follows.
            migrationBuilder.CreateIndex(
                name: "IX_NotificationUsers_NotificationId",
                table: "NotificationUsers",
                column: "NotificationId");

            // Unique pair: the same notification can reach a receiver only once. ReceiverUserId
            // leads, which also serves per-receiver lookups.
            migrationBuilder.CreateIndex(
                name: "IX_NotificationUsers_ReceiverUserId_NotificationId",
                table: "NotificationUsers",
                columns: new[] { "ReceiverUserId", "NotificationId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_NotificationUsers_SenderUserId",
                table: "NotificationUsers",
                column: "SenderUserId");

            // The two ProviderCredits keys get one index each.
            migrationBuilder.CreateIndex(
                name: "IX_ProviderCredits_ModUserId",
                table: "ProviderCredits",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_ProviderCredits_ProviderId",
                table: "ProviderCredits",
                column: "ProviderId");

            // One index per required Providers key: currency, modifying user and provider type.
            migrationBuilder.CreateIndex(
                name: "IX_Providers_CurrencyId",
                table: "Providers",
                column: "CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_Providers_ModUserId",
                table: "Providers",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_Providers_ProviderTypeId",
                table: "Providers",
                column: "ProviderTypeId");

            // Index on the client-side currency key of RequestExtraServices.
            migrationBuilder.CreateIndex(
                name: "IX_RequestExtraServices_Client_CurrencyId",
                table: "RequestExtraServices",
                column: "Client_CurrencyId");

            // Unique and unfiltered; the column is non-null, so every extra-service row needs its
            // own distinct client credit.
            migrationBuilder.CreateIndex(
                name: "IX_RequestExtraServices_ClientCreditId",
                table: "RequestExtraServices",
                column: "ClientCreditId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_RequestExtraServices_ModUserId",
                table: "RequestExtraServices",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestExtraServices_Provider_CurrencyId",
                table: "RequestExtraServices",
                column: "Provider_CurrencyId");

            // Unique on the proposal key, so a proposal has at most one extra-service row.
            migrationBuilder.CreateIndex(
                name: "IX_RequestExtraServices_RequestFlightProposalId",
                table: "RequestExtraServices",
                column: "RequestFlightProposalId",
                unique: true);

            // Four non-unique indexes, one per key of the proposal-level fare-rule table; several
            // fare-rule rows per proposal are allowed.
            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalFareRules_AgeTypeId",
                table: "RequestFlightProposalFareRules",
                column: "AgeTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalFareRules_FareRuleRefCurrencyId",
                table: "RequestFlightProposalFareRules",
                column: "FareRuleRefCurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalFareRules_FlightFareRuleTypeId",
                table: "RequestFlightProposalFareRules",
                column: "FlightFareRuleTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalFareRules_RequestFlightProposalId",
                table: "RequestFlightProposalFareRules",
                column: "RequestFlightProposalId");

            // Index on the segment key of the baggage rows.
            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalGroupDetailBaggages_RequestFlightProposalGroupDetailId",
                table: "RequestFlightProposalGroupDetailBaggages",
                column: "RequestFlightProposalGroupDetailId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalGroupDetails_RequestFlightProposalGroupId",
                table: "RequestFlightProposalGroupDetails",
                column: "RequestFlightProposalGroupId");

            // Four indexes for the keys of the group-level fare-rule table.
            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalGroupFareRules_AgeTypeId",
                table: "RequestFlightProposalGroupFareRules",
                column: "AgeTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalGroupFareRules_FareRuleRefCurrencyId",
                table: "RequestFlightProposalGroupFareRules",
                column: "FareRuleRefCurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalGroupFareRules_FlightFareRuleTypeId",
                table: "RequestFlightProposalGroupFareRules",
                column: "FlightFareRuleTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalGroupFareRules_RequestFlightProposalGroupId",
                table: "RequestFlightProposalGroupFareRules",
                column: "RequestFlightProposalGroupId");

            // Not unique: a proposal may have many route groups.
            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalGroups_RequestFlightProposalId",
                table: "RequestFlightProposalGroups",
                column: "RequestFlightProposalId");

            // Unique: at most one price-change row per proposal.
            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposalPriceChanges_RequestFlightProposalId",
                table: "RequestFlightProposalPriceChanges",
                column: "RequestFlightProposalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposals_Client_CurrencyId",
                table: "RequestFlightProposals",
                column: "Client_CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposals_Provider_CurrencyId",
                table: "RequestFlightProposals",
                column: "Provider_CurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposals_ProviderId",
                table: "RequestFlightProposals",
                column: "ProviderId");

            // Unique: at most one proposal per request, giving Requests and RequestFlightProposals
            // a one-to-one link.
            migrationBuilder.CreateIndex(
                name: "IX_RequestFlightProposals_RequestId",
                table: "RequestFlightProposals",
                column: "RequestId",
                unique: true);

            // Coupon lookups by status, group and passenger each get an index.
            migrationBuilder.CreateIndex(
                name: "IX_RequestPassengerCoupons_RequestCouponStatusTypeId",
                table: "RequestPassengerCoupons",
                column: "RequestCouponStatusTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestPassengerCoupons_RequestFlightProposalGroupId",
                table: "RequestPassengerCoupons",
                column: "RequestFlightProposalGroupId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestPassengerCoupons_RequestPassengerId",
                table: "RequestPassengerCoupons",
                column: "RequestPassengerId");

            // Not unique: a request may have many passengers.
            migrationBuilder.CreateIndex(
                name: "IX_RequestPassengers_RequestId",
                table: "RequestPassengers",
                column: "RequestId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestPassengers_RequestPassengerDocumentTypeId",
                table: "RequestPassengers",
                column: "RequestPassengerDocumentTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestRefunds_Client_CurrencyId",
                table: "RequestRefunds",
                column: "Client_CurrencyId");

            // Unique: each client credit backs at most one refund, as with extra services.
            migrationBuilder.CreateIndex(
                name: "IX_RequestRefunds_ClientCreditId",
                table: "RequestRefunds",
                column: "ClientCreditId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_RequestRefunds_ModUserId",
                table: "RequestRefunds",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_RequestRefunds_Provider_CurrencyId",
                table: "RequestRefunds",
                column: "Provider_CurrencyId");

            // Unique: at most one refund per proposal.
            migrationBuilder.CreateIndex(
                name: "IX_RequestRefunds_RequestFlightProposalId",
                table: "RequestRefunds",
                column: "RequestFlightProposalId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_RequestRefunds_RequestStatusTypeId",
                table: "RequestRefunds",
                column: "RequestStatusTypeId");

            // The filter keeps null rows out of the index. Without it, SQL Server's unique index
            // would allow only one request with a null ClientCreditId; with it, any number of
            // requests may have no credit, while two requests naming credit 7 are still rejected.
            migrationBuilder.CreateIndex(
                name: "IX_Requests_ClientCreditId",
                table: "Requests",
                column: "ClientCreditId",
                unique: true,
                filter: "[ClientCreditId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Requests_ClientId",
                table: "Requests",
                column: "ClientId");

            migrationBuilder.CreateIndex(
                name: "IX_Requests_ModUserId",
                table: "Requests",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_Requests_RegUserId",
                table: "Requests",
                column: "RegUserId");

            migrationBuilder.CreateIndex(
                name: "IX_Requests_RequestCreationMethodTypeId",
                table: "Requests",
                column: "RequestCreationMethodTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Requests_RequestStatusTypeId",
                table: "Requests",
                column: "RequestStatusTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Requests_RequestTypeId",
                table: "Requests",
                column: "RequestTypeId");

            // ReservationID is not a key and the index is not unique, so lookups by reservation id
            // avoid a scan but duplicate ids are still accepted.
            migrationBuilder.CreateIndex(
                name: "IX_Requests_ReservationID",
                table: "Requests",
                column: "ReservationID");

            migrationBuilder.CreateIndex(
                name: "IX_Requests_TripTypeId",
                table: "Requests",
                column: "TripTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_SystemUserDisallowPermissions_ModUserId",
                table: "SystemUserDisallowPermissions",
                column: "ModUserId");

            // Unique pair for system-user permissions, mirroring the client-user table;
            // SystemUserId leads the index.
            migrationBuilder.CreateIndex(
                name: "IX_SystemUserDisallowPermissions_SystemUserId_SystemUserPermissionId",
                table: "SystemUserDisallowPermissions",
                columns: new[] { "SystemUserId", "SystemUserPermissionId" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_SystemUserDisallowPermissions_SystemUserPermissionId",
                table: "SystemUserDisallowPermissions",
                column: "SystemUserPermissionId");

            // TempRequests gets one index per key column, including the nullable RequestId used by
            // the cascade from Requests.
            migrationBuilder.CreateIndex(
                name: "IX_TempRequests_ClientCurrencyId",
                table: "TempRequests",
                column: "ClientCurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_TempRequests_ClientId",
                table: "TempRequests",
                column: "ClientId");

            migrationBuilder.CreateIndex(
                name: "IX_TempRequests_ModUserId",
                table: "TempRequests",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_TempRequests_ProviderCurrencyId",
                table: "TempRequests",
                column: "ProviderCurrencyId");

            migrationBuilder.CreateIndex(
                name: "IX_TempRequests_ProviderId",
                table: "TempRequests",
                column: "ProviderId");

            // The cascade from Requests uses this index to find the temp rows of a deleted
            // request.
            migrationBuilder.CreateIndex(
                name: "IX_TempRequests_RequestId",
                table: "TempRequests",
                column: "RequestId");

            migrationBuilder.CreateIndex(
                name: "IX_TempRequests_TripTypeId",
                table: "TempRequests",
                column: "TripTypeId");

            // Index on the nullable ClientId, the key Down drops first.
            migrationBuilder.CreateIndex(
                name: "IX_Users_ClientId",
                table: "Users",
                column: "ClientId");

            migrationBuilder.CreateIndex(
                name: "IX_Users_LanguageId",
                table: "Users",
                column: "LanguageId");

            migrationBuilder.CreateIndex(
                name: "IX_Users_ModUserId",
                table: "Users",
                column: "ModUserId");

            migrationBuilder.CreateIndex(
                name: "IX_Users_UserGroupId",
                table: "Users",
                column: "UserGroupId");

            // Unique: two users cannot share a Username. Because the column is varchar, whether
            // names differing only in letter case count as equal depends on the column collation.
            migrationBuilder.CreateIndex(
                name: "IX_Users_Username",
                table: "Users",
                column: "Username",
                unique: true);

            // From here on Up adds the seven keys that could not be declared inside their
            // CreateTable calls, because the principal tables did not yet exist at that point.
            // Rows already inserted by the time these run must satisfy them or the statement
            // fails.
            migrationBuilder.AddForeignKey(
                name: "FK_ClientCredits_Clients_ClientId",
                table: "ClientCredits",
                column: "ClientId",
                principalTable: "Clients",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // ModUserId of ClientCredits is nullable, so credits with no modifying user pass this
            // key.
            migrationBuilder.AddForeignKey(
                name: "FK_ClientCredits_Users_ModUserId",
                table: "ClientCredits",
                column: "ModUserId",
                principalTable: "Users",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // ClientProviders gets its three keys now that Clients, Providers and Users all exist.
            migrationBuilder.AddForeignKey(
                name: "FK_ClientProviders_Clients_ClientId",
                table: "ClientProviders",
                column: "ClientId",
                principalTable: "Clients",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Providers was created long after ClientProviders, so this key could only be added
            // here.
            migrationBuilder.AddForeignKey(
                name: "FK_ClientProviders_Providers_ProviderId",
                table: "ClientProviders",
                column: "ProviderId",
                principalTable: "Providers",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // ModUserId is non-null in ClientProviders, so every link row must name an existing
            // user.
            migrationBuilder.AddForeignKey(
                name: "FK_ClientProviders_Users_ModUserId",
                table: "ClientProviders",
                column: "ModUserId",
                principalTable: "Users",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Closes the cycle: Clients → Currencies → Users → Clients. From here on, every client
            // must point to an existing currency.
            migrationBuilder.AddForeignKey(
                name: "FK_Clients_Currencies_CurrencyId",
                table: "Clients",
                column: "CurrencyId",
                principalTable: "Currencies",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);

            // Last key of Up; every client now needs an existing user as ModUserId.
            migrationBuilder.AddForeignKey(
                name: "FK_Clients_Users_ModUserId",
                table: "Clients",
                column: "ModUserId",
                principalTable: "Users",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Users.ClientId and Clients.ModUserId point at each other, so neither table could be
            // dropped while the other holds its key. Dropping this one key first lets Clients go
            // before Users near the end of Down.
            migrationBuilder.DropForeignKey(
                name: "FK_Users_Clients_ClientId",
                table: "Users");

            // Tables are dropped children first. DropTable removes a table's own indexes and
            // outgoing keys with it, so no separate DropIndex or DropForeignKey calls are needed.
            // It fails only if another table still references the one being dropped.
            migrationBuilder.DropTable(
                name: "ClientProviders");

            // Chat messages go before ClientUserChats, which is dropped further down.
            migrationBuilder.DropTable(
                name: "ClientUserChatDetails");

            migrationBuilder.DropTable(
                name: "ClientUserDisallowPermissions");

            // Both history tables and the rate-rule link tables go before Currencies and
            // CurrencyExchangeRateRules, their principals.
            migrationBuilder.DropTable(
                name: "CurrencyChangeHistories");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRuleChangeHistories");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRuleClients");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRuleProviders");

            // All four fare-rule link tables are dropped here, which frees FlightFareRules,
            // Airlines, Airports, Cities, Countries and Providers of those references.
            migrationBuilder.DropTable(
                name: "FlightFareRuleAirlines");

            migrationBuilder.DropTable(
                name: "FlightFareRuleClients");

            migrationBuilder.DropTable(
                name: "FlightFareRuleOriginDestinations");

            migrationBuilder.DropTable(
                name: "FlightFareRuleProviders");

            // The output-rule and search-rule link tables follow, clearing the remaining
            // references to rules, airlines, places and providers.
            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleAirlines");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleClients");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleOriginDestinations");

            migrationBuilder.DropTable(
                name: "FlightSearchOutputRuleProviders");

            migrationBuilder.DropTable(
                name: "FlightSearchRuleClients");

            migrationBuilder.DropTable(
                name: "FlightSearchRuleOriginDestinations");

            migrationBuilder.DropTable(
                name: "FlightSearchRuleProviders");

            // Per-recipient rows go before Notifications.
            migrationBuilder.DropTable(
                name: "NotificationUsers");

            migrationBuilder.DropTable(
                name: "ProviderCredits");

            // Extra services and refunds reference ClientCredits and RequestFlightProposals, so
            // both must go before either principal.
            migrationBuilder.DropTable(
                name: "RequestExtraServices");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalFareRules");

            // Baggage rows go before RequestFlightProposalGroupDetails, which is dropped further
            // down.
            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroupDetailBaggages");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroupFareRules");

            migrationBuilder.DropTable(
                name: "RequestFlightProposalPriceChanges");

            // Coupons reference passengers and groups, so they are dropped before
            // RequestPassengers and RequestFlightProposalGroups.
            migrationBuilder.DropTable(
                name: "RequestPassengerCoupons");

            migrationBuilder.DropTable(
                name: "RequestRefunds");

            migrationBuilder.DropTable(
                name: "SystemUserDisallowPermissions");

            // TempRequests references Requests, Providers, Clients and Currencies, so it must be
            // gone before any of them.
            migrationBuilder.DropTable(
                name: "TempRequests");

            // Chats can go once their message table is gone.
            migrationBuilder.DropTable(
                name: "ClientUserChats");

            // Both disallow tables are gone, so the two permission lookups no longer have
            // referrers.
            migrationBuilder.DropTable(
                name: "ClientUserPermissions");

            migrationBuilder.DropTable(
                name: "CurrencyExchangeRateRules");

            // FlightFareRules is dropped only after all four of its link tables.
            migrationBuilder.DropTable(
                name: "FlightFareRules");

            // Airlines is free now that both airline link tables are gone.
            migrationBuilder.DropTable(
                name: "Airlines");

            // Airports is dropped before Cities, which it references.
            migrationBuilder.DropTable(
                name: "Airports");

            // Both rule tables go after every link and origin/destination table pointing to them.
            migrationBuilder.DropTable(
                name: "FlightSearchOutputRules");

            migrationBuilder.DropTable(
                name: "FlightSearchRules");

            migrationBuilder.DropTable(
                name: "Notifications");

            // Group details go after their baggage rows.
            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroupDetails");

            migrationBuilder.DropTable(
                name: "AgeTypes");

            migrationBuilder.DropTable(
                name: "RequestCouponStatusTypes");

            // Passengers go after coupons and before Requests.
            migrationBuilder.DropTable(
                name: "RequestPassengers");

            migrationBuilder.DropTable(
                name: "SystemUserPermissions");

            migrationBuilder.DropTable(
                name: "FlightFareRuleCalculationMethodTypes");

            migrationBuilder.DropTable(
                name: "FlightFareRuleCalculationTypes");

            migrationBuilder.DropTable(
                name: "FlightFareRuleTypes");

            // Cities goes after Airports and the origin/destination tables and before Countries.
            migrationBuilder.DropTable(
                name: "Cities");

            migrationBuilder.DropTable(
                name: "FlightTypes");

            migrationBuilder.DropTable(
                name: "FlightRuleInclusionTypes");

            // Groups go after their details, fare rules and coupons, and before
            // RequestFlightProposals.
            migrationBuilder.DropTable(
                name: "RequestFlightProposalGroups");

            migrationBuilder.DropTable(
                name: "RequestPassengerDocumentTypes");

            // Countries is free once Airlines, Cities and every origin/destination table are gone.
            migrationBuilder.DropTable(
                name: "Countries");

            // Proposals go after all their children and before Providers and Requests, which they
            // reference.
            migrationBuilder.DropTable(
                name: "RequestFlightProposals");

            // Providers goes after proposals, temp requests, provider credits, ClientProviders and
            // the rule link tables.
            migrationBuilder.DropTable(
                name: "Providers");

            // Requests goes after its proposal, passengers and temp requests, and before
            // ClientCredits and the request lookups.
            migrationBuilder.DropTable(
                name: "Requests");

            migrationBuilder.DropTable(
                name: "ProviderTypes");

            // ClientCredits can go only after Requests, RequestExtraServices and RequestRefunds,
            // which all reference it.
            migrationBuilder.DropTable(
                name: "ClientCredits");

            // The three request lookups are free now that Requests and RequestRefunds are gone.
            migrationBuilder.DropTable(
                name: "RequestCreationMethodTypes");

            migrationBuilder.DropTable(
                name: "RequestStatusTypes");

            migrationBuilder.DropTable(
                name: "RequestTypes");

            migrationBuilder.DropTable(
                name: "TripTypes");

            // Clients can go because the Users-to-Clients key was dropped first and every other
            // referencing table is gone.
            migrationBuilder.DropTable(
                name: "Clients");

            // Currencies goes after Clients, Providers, rules and proposals, and before Users,
            // which it references.
            migrationBuilder.DropTable(
                name: "Currencies");

            // Users goes last of the main tables; its self-reference does not block dropping the
            // table itself.
            migrationBuilder.DropTable(
                name: "Users");

            // Languages and UserGroups are dropped last because Users referenced both.
            migrationBuilder.DropTable(
                name: "Languages");

            migrationBuilder.DropTable(
                name: "UserGroups");
        }
    }
}
