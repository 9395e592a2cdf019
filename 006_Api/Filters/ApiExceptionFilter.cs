/*
 * Catches an exception from a controller action, looks up its exact type to get a FlightErrorCode,
 * builds a failed ResponseErrorDTOModel with the request's trace id, logs it, and sends it as the
 * response body. Known types get 400 and the two authentication codes get 401. Any other exception
 * gets FM001 with 500.
 */
using Application.Contracts.Application.Logger.Api;
using Application.DTOs.Api.BaseDTOModels;
using Application.Enums.Api;
using Application.Exceptions.Api;
using Application.Extentions.Shared;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Api.Filters;

/// <summary>
/// Turns an exception into the error payload with its FlightErrorCode, and logs both. A known
/// exception's message is the detail that follows the code's description.
/// </summary>
public class ApiExceptionFilter : IExceptionFilter
{
    /// <summary>
    /// The lookup uses the exact runtime type, so a subclass of a listed exception finds no entry
    /// and is reported as FM001 with 500.
    /// </summary>
    private static readonly Dictionary<Type, FlightErrorCode> ErrorCodes = new()
    {
        [typeof(UnauthorizedException)] = FlightErrorCode.FM401,
        [typeof(InvalidAuthenticationAccessKeyException)] = FlightErrorCode.FM402,
        [typeof(ProviderNotAvailableException)] = FlightErrorCode.FM060,
        [typeof(InvalidInputParametersException)] = FlightErrorCode.FM101,
        [typeof(InvalidPassengerParametersException)] = FlightErrorCode.FM103,
        [typeof(InvalidFlightProposalIdException)] = FlightErrorCode.FM104,
        [typeof(MismatchAdultCountException)] = FlightErrorCode.FM105,
        [typeof(MismatchChildCountException)] = FlightErrorCode.FM106,
        [typeof(MismatchInfantCountException)] = FlightErrorCode.FM107,
        [typeof(MismatchRoundtripBookingException)] = FlightErrorCode.FM108,
        [typeof(SearchExpiredException)] = FlightErrorCode.FM140,
        [typeof(BookExpiredException)] = FlightErrorCode.FM141,
        [typeof(InvalidRequestException)] = FlightErrorCode.FM150,
        [typeof(ReserveUnavailableException)] = FlightErrorCode.FM403,
        [typeof(InsufficientCreditException)] = FlightErrorCode.FM901,
        [typeof(IssueUpdateRequestErrorException)] = FlightErrorCode.FM908,
        [typeof(ReservePriceChangeConfirmErrorException)] = FlightErrorCode.FM911,
    };

    private readonly ISystemExceptionLogger _systemExceptionLogger;

    public ApiExceptionFilter(ISystemExceptionLogger systemExceptionLogger)
    {
        _systemExceptionLogger = systemExceptionLogger;
    }

    public void OnException(ExceptionContext context)
    {
        var isKnown = ErrorCodes.TryGetValue(context.Exception.GetType(), out var errorCode);
        if (!isKnown)
            errorCode = FlightErrorCode.FM001;
        // An exception made without a message reports "Exception of type '...' was thrown." instead: no detail.
        var detail = isKnown && !context.Exception.Message.Contains(context.Exception.GetType().FullName!) ? context.Exception.Message : "";

        // For a known exception with message "x", ErrorMessage is the code's description, a space,
        // then "x". An unknown exception's own message never reaches the client, which sees only
        // FM001's description.
        var responseError = new ResponseErrorDTOModel
        {
            Status = "Failed",
            ErrorCode = errorCode.ToString(),
            ErrorMessage = string.IsNullOrWhiteSpace(detail) ? errorCode.GetDescription() : errorCode.GetDescription() + " " + detail,
            TraceId = context.HttpContext.TraceIdentifier,
            ResponseTimestamp = DateTime.UtcNow
        };
        // The logger gets the same DTO the client receives, so its TraceId links the log entry to
        // the response.
        _systemExceptionLogger.Write(responseError, context.Exception);

        // FM401 and FM402 are tested first, so those two known types get 401 rather than the 400
        // that other known types get.
        context.Result = new ObjectResult(responseError)
        {
            StatusCode = errorCode is FlightErrorCode.FM401 or FlightErrorCode.FM402 ? StatusCodes.Status401Unauthorized
                : isKnown ? StatusCodes.Status400BadRequest : StatusCodes.Status500InternalServerError
        };
        // Marking the exception handled stops it from propagating, so this ObjectResult is what
        // the client receives.
        context.ExceptionHandled = true;
    }
}
