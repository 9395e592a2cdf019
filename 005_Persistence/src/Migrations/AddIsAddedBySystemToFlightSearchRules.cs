using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260613110106_14050323-1430")]
    public partial class AddIsAddedBySystemToFlightSearchRules : Migration
    {

    }
}
