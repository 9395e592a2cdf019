/*
 * Contract that records one exception and takes no other context.
 */
using System;

namespace Application.Contracts.Application.Logger.Api
{
    public interface IUpdateRequestForRetrieveExceptionLogger
    {
        void Write(Exception exception);
    }
}
