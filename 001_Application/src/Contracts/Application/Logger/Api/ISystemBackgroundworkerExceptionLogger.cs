/*
 * Contract for recording one exception thrown by background work.
 */
using System;

namespace Application.Contracts.Application.Logger.Api
{
    public interface ISystemBackgroundworkerExceptionLogger
    {
        void Write(Exception exception);
    }
}
