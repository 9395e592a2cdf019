/*
 * Logging facade with info, warn, debug and error levels. Each level takes either a plain string
 * or any reference-type object, and the error level also takes an exception.
 */
using System;

namespace Application.Contracts.Application.Logger.Shared
{
    public interface ILoggerManager
    {
        void LogInfo<T>(T message) where T : class;
        void LogInfo(string message);
        void LogWarn<T>(T message) where T : class;
        void LogWarn(string message);
        void LogDebug<T>(T message) where T : class;
        void LogDebug(string message);
        void LogError(Exception ex);
        void LogError(string message);
        void LogError<T>(T message) where T : class;
    }
}
