/*
 * Contract for recording an exception together with the error response built for it.
 */
using Application.DTOs.Api.BaseDTOModels;
using System;

namespace Application.Contracts.Application.Logger.Api
{
    public interface ISystemExceptionLogger
    {
        void Write(ResponseErrorDTOModel responseError, Exception exception);
    }
}
