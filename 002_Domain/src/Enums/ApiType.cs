/*
 * Request kinds; RESTGet makes HttpRestClient send GET, and Rest is another name for REST.
 */
namespace Domain.Enums
{
    public enum ApiType
    {
        REST = 1,
        Rest = REST,
        RESTGet = 2,
        REST_JSON = 3,
        SOAP = 4,
        Flight = 5,
        Hotel = 6,
        Airtour = 7
    }
}
