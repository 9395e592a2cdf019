/*
 * Names the user whose client the dashboard shows and the group that decides whether the issue
 * counts appear.
 */
using Application.DTOs.Panel.Base;
using Application.Enums.Panel;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.System.Dashboard.Queries
{
    public class GetDashboardQuery : IRequest<SysResult<DashboardDTOModel>>
    {
        public int userId { get; set; }
        public UserGroup userGroup { get; set; }
    }
}
