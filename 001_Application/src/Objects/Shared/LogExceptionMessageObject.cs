/*
 * Flattens an exception into text, inner exception message, type name and stack trace strings.
 */
namespace Application.Objects.Shared;

public class LogExceptionMessageObject
{
    public string text { get; set; }
    public string innerExceptionMessage { get; set; }
    public string exceptionType { get; set; }
    public string stackTrace { get; set; }
}
