/*
 * Every message goes to ILogger first, and object messages are serialized as JSON. Only provider
 * search errors take an extra step: a fresh service scope supplies a repository, the request body
 * is read again from the current HTTP context, and both are inserted together before LogError
 * returns.
 */
using Application.Contracts.Application.Logger.Shared;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.Objects.Shared;
using Domain.MongoModels.LogMessages;
using Domain.MongoModels.Logs;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

namespace Application.Logger.Shared;

/// <summary>
/// Writes log messages to the host's logging; failed provider searches also go to the
/// flightErrorLogCollectionName collection with the posted search body, where the Panel's statistics read them.
/// </summary>
public class LoggerManager : ILoggerManager, ISingleton
{
    private readonly ILogger<LoggerManager> _logger;
    /// <summary>
    /// A scope is created for each write, so a scoped repository can be resolved from this class.
    /// </summary>
    private readonly IServiceScopeFactory _scopeFactory;
    private readonly IHttpContextAccessor _httpContextAccessor;
    private readonly IOptions<AppConfig> _appConfig;

    public LoggerManager(ILogger<LoggerManager> logger, IServiceScopeFactory scopeFactory, IHttpContextAccessor httpContextAccessor, IOptions<AppConfig> appConfig)
    {
        _logger = logger;
        _scopeFactory = scopeFactory;
        _httpContextAccessor = httpContextAccessor;
        _appConfig = appConfig;
    }

    public void LogInfo<T>(T message) where T : class => _logger.LogInformation(JsonConvert.SerializeObject(message));
    public void LogInfo(string message) => _logger.LogInformation(message);
    public void LogWarn<T>(T message) where T : class => _logger.LogWarning(JsonConvert.SerializeObject(message));
    public void LogWarn(string message) => _logger.LogWarning(message);
    public void LogDebug<T>(T message) where T : class => _logger.LogDebug(JsonConvert.SerializeObject(message));
    public void LogDebug(string message) => _logger.LogDebug(message);
    public void LogError(Exception ex) => _logger.LogError(ex, ex.Message);
    public void LogError(string message) => _logger.LogError(message);

    public void LogError<T>(T message) where T : class
    {
        _logger.LogError(JsonConvert.SerializeObject(message));
        if (message is not ProviderSearchErrorLogMessageModel providerSearchError)
            return;
        try
        {
            using var scope = _scopeFactory.CreateScope();
            var repository = scope.ServiceProvider.GetRequiredService<IMongoRepository<ProviderSearchErrorLogModel>>();
            // The repository is pointed at the configured collection before the insert.
            repository.SetManualCollection(_appConfig.Value.flightErrorLogCollectionName);
            // Blocks on the async insert, so the caller waits until the write finishes or fails.
            repository.InsertOneAsync(new ProviderSearchErrorLogModel { postedBody = PostedBody(), message = providerSearchError }).GetAwaiter().GetResult();
        }
        catch (Exception ex)
        {
            // A storage failure is logged and not rethrown, so logging an error never raises a
            // second exception to the caller.
            _logger.LogError(ex, ex.Message);
        }
    }

    private FlightSearchPostedBodyModel PostedBody()
    {
        var body = _httpContextAccessor.HttpContext?.Request.Body;
        // With no current request, or a body that cannot seek, the stored log has a null body.
        if (body is not { CanSeek: true })
            return null;
        // The lock stops concurrent error logs on the same request from moving the stream position
        // in the middle of a read.
        lock (body)
        {
            // Rewinds so that the whole body is read, wherever earlier readers left the position.
            body.Position = 0;
            // leaveOpen keeps the request stream undisposed after the reader, with its position
            // left at the end.
            return JsonConvert.DeserializeObject<FlightSearchPostedBodyModel>(new StreamReader(body, leaveOpen: true).ReadToEnd());
        }
    }
}
