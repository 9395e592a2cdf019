/*
 * NationalID is 1 and Passport is 2, so zero names neither.
 */
namespace Application.Enums.Shared;

public enum RequestPassengerDocumentType
{
    NationalID = 1,

    Passport = 2,
}
