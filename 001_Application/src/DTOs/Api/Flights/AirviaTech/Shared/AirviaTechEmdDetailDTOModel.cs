/*
 * One EMD document: its number, price, per-segment coupons, issuing PCC and a non-nullable issue
 * date, which reads DateTime.MinValue when not set.
 */
using System.Collections.Generic;
using System;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechEmdDetailDTOModel
{
    public string emdNumber { get; set; }
    public AirviaTechPriceDTOModel price { get; set; }
    public List<AirviaTechCouponDTOModel> coupons { get; set; }
    public string issuePcc { get; set; }
    public DateTime issueDate { get; set; }
}
