/*
 * Flight helper contract: look up an airline name, get a validated airline code per client, check
 * a string for an illegal expression, and compare two prices within a decimal tolerance.
 */
namespace Application.Contracts.Application.Utilities.Api
{
    public interface IFlightUtilities
    {
        public string GetAirlineName(string airlineCode);
        public string GetValidatedAirlineCode(int clientId, string airlineCode);
        public bool HasIllegalExpr(string Expr);
        public bool IsPriceChanged(object value1, object value2, decimal tolerance);
    }
}
