/*
 * One commit header message with optional id and visibility type, code and text.
 */
namespace Application.DTOs.Api.Flights.Paximum.Issue
{
    public class PaximumMessageDTOModel
    {
        public int? Id { get; set; }
        /// <summary>
        /// Non-nullable strings hold null until assigned.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// ViewableInAll = 0, ViewableInFirst1 = 1, ViewableInFirst10 = 2, ViewableInFirst100 = 3
        /// </summary>
        public int? MessageType { get; set; }
        public string Message { get; set; }
    }
}
