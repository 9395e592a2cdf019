/*
 * MediatR request for the calculated price details of a temp request, carrying the current
 * details, the calculation parameters and two flags, answered inside a SysResult.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Queries
{
    public class GetTempRequestCalculatedPriceDetailsQuery
            : IRequest<SysResult<TempRequestPriceDetailsDTOModel>>
    {
        public TempRequestPriceDetailsDTOModel Request { get; set; }

        public TempRequestCalculatedPriceDetailParamsDTOModel CalculateParams { get; set; }

        /// <summary>
        /// Defaults to true, so a caller must set it to false explicitly to turn it off.
        /// </summary>
        public bool IsValidateAllInputParams { get; set; } =true;
        public bool SetAdjustementAsFareRuleAmount { get; set; }


    }
}
