/*
 * Holds application settings as settable properties. They cover a general connection string, the
 * MongoDB connection and database name, and the Redis connection. They also cover file and
 * documentation paths, CDN, application and web service URLs, and the mail host, port and login.
 * Further entries are a JWT token key and options such as DOMCodes, PAXPriceChangeLimit and
 * flightErrorLogCollectionName.
 */
namespace Application.Objects.Shared;

public class AppConfig
{
    public bool isApplyDaylightSaving { get; set; }
    public string connectionString { get; set; }
    public string mongoDatabaseConnectionString { get; set; }
    public string mongoDatabaseName { get; set; }
    public string redisConnectionString { get; set; }
    public string appFilePath { get; set; }
    public string cdnUrl { get; set; }
    public string emailAddress { get; set; }
    public string emailHost { get; set; }
    public int emailPort { get; set; }
    public string emailUsername { get; set; }
    public string emailPassword { get; set; }
    public string applicationUrl { get; set; }
    public string jwtTokenKey { get; set; }
    public string documentationPath { get; set; }
    public bool HasMainThread { get; set; }
    public int PAXPriceChangeLimit { get; set; }
    public string DOMCodes { get; set; }
    public string ClientsForValidateAirlineCode { get; set; }
    public string webServiceUrl { get; set; }
    public string flightErrorLogCollectionName { get; set; }
}
