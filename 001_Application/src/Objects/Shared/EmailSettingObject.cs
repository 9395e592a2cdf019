/*
 * Recipient, subject and body text for a single email.
 */
namespace Application.Objects.Shared;

public class EmailSettingObject
{
    public string To { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
}
