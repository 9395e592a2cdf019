/*
 * Wraps a single text string for a log message.
 */
namespace Application.Objects.Shared;

public class LogMessageTextObject
{
    public string text { get; set; }
}
