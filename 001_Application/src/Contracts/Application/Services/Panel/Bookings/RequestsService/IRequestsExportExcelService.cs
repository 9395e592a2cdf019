/*
 * Panel contract that exports the requests matching a filter to an Excel export result model,
 * wrapped in a SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.RequestsService
{
    public interface IRequestsExportExcelService
    {
        public Task<SysResult<ExcelExportResultDTOModel>> Handle(RequestFilterDTOModel request);
    }
}
