/*
 * Reports the state of every service tracked by the shared BackgroundServicesHealthRegistry as one
 * JSON snapshot. This makes the registry updates from workers such as
 * UpdateProvidersActiveRoutesBackgroundService visible over HTTP.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Identities;
using Application.DTOs.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Panel.Identities.Users.Queries;
using Infrastructure.HealthChecks;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Security.Claims;

namespace Panel.Controllers
{
    public class BackgroundServiceStatusController : Controller
    {
        private readonly BackgroundServicesHealthRegistry _registry;
        public BackgroundServiceStatusController(BackgroundServicesHealthRegistry registry)
        {
            _registry = registry;
        }

        /// <summary>
        /// The attribute route is absolute, so the action answers at /GetBackgroundServiceStatus
        /// without the controller name; it carries no [Authorize].
        /// </summary>
        [HttpGet("GetBackgroundServiceStatus")]
        public IActionResult GetStatus()
        {
            // States are keyed by service name. TotalServices counts every entry, and
            // RunningServices counts only those with IsRunning set.
            var stats = _registry.GetAllStates();
            // Uptime uses server local time and is filled only for running services: started 08:00
            // and now 10:30 gives 02:30. A stopped service reports null.
            var result = new BackgroundServiceHealthStatusResponseDTOModel
            {
                Timestamp = DateTime.Now,
                TotalServices = stats.Count,
                RunningServices = stats.Count(x => x.Value.IsRunning),
                Services = stats.Select(s => new BackgroundServiceHealthStatusDetailDTOModel
                {
                    ServiceName = s.Key,
                    IsRunning = s.Value.IsRunning,
                    ExecutionCount = s.Value.ExecutionCount,
                    LastExecution = s.Value.LastExecutionTime,
                    StartTime = s.Value.StartTime,
                    Uptime = s.Value.IsRunning ? DateTime.Now - s.Value.StartTime : null,
                    EndTime = s.Value.EndTime,
                    HasError = s.Value.HasError,
                    ErrorExecutionCount = s.Value.ErrorExecutionCount,
                    SuccessExecutionCount = s.Value.SuccessExecutionCount,
                    LastSuccessExecutionTime = s.Value.LastSuccessExecutionTime
                }).ToList()
            };

            return Ok(result);
        }
    }
}
