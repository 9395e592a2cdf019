/*
 * Holds shared message texts for common error, validation, expiry and success outcomes.
 */
namespace Application.Objects.Panel;

public static class SystemCommonMessage
{
    #region Static text

    /// <summary>
    /// Each message is a static property with a setter and an initializer. Any code can replace a
    /// text at runtime, and the new text is then seen across the whole process.
    /// </summary>
    public static string InternalError { get; set; } = "Internal Error";
    public static string AuthenticationFailed { get; set; } = "Authentication Failed";
    public static string ResellerNotAvailable { get; set; } = "Unavailable";
    public static string TargetSystemError { get; set; } = "Target System Internal Error";
    public static string ProviderNotAvailable { get; set; } = "Provider Not Available";
    public static string InvalidInputParameters { get; set; } = "Invalid Input Parameters";
    public static string InvalidOriginOrDestination { get; set; } = "Invalid Origin and/or Destination";
    public static string InvalidPassengerParameters { get; set; } = "Invalid Passenger Parameter";
    public static string InvalidFlightProposalId { get; set; } = "Invalid FlightProposalID Parameter";
    /// <summary>
    /// N and M are literal letters in this text and in the two lines below. Nothing in this class
    /// puts counts in their place.
    /// </summary>
    public static string MismatchAdultCount { get; set; } = "N ADULT given while search but M ADULT information present in booking request";
    public static string MismatchChildCount { get; set; } = "N CHILD given while search but M CHILD information present in booking request";
    public static string MismatchInfantCount { get; set; } = "N INFANT given while search but M INFANT information present in booking request";
    public static string MismatchRoundtripBooking { get; set; } = "The departure and return flights do not match";
    /// <summary>
    /// This is the only success text in the class.
    /// </summary>
    public static string OperationDoneSuccessfullyEN { get; set; } = "The operation was successful";
    public static string SearchExpired { get; set; } = "Search result expired";
    public static string BookExpired { get; set; } = "Reservation expired";
    public static string InvalidRequest { get; set; } = "Invalid Request";
    public static string InvalidPrice { get; set; } = "Invalid Price";
    public static string InsufficientCredit { get; set; } = "Insufficient Credit";
    /// <summary>
    /// BookError, IssueError and IssueUpdateRequestError share the same text, so a reader cannot
    /// tell them apart by the text alone.
    /// </summary>
    public static string BookError { get; set; } = "Error occurred! Contact support.";
    public static string IssueError { get; set; } = "Error occurred! Contact support.";
    public static string IssueUpdateRequestError { get; set; } = "Error occurred! Contact support.";
    public static string ReservePriceChangeConfirmError { get; set; } = "Price Change Confirmation Error!";
    public static string InvalidResponseFromProvider { get; set; } = "Invalid response received from provider";
    public static string ReserveUnavailable { get; set; } = "Reserved unavailable!";
    public static string NoFlightFound { get; set; } = "No flight found";

    #endregion
}
