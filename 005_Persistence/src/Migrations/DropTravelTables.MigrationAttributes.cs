using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(Persistence.ApplicationDbContexts.MainDBContext))]
    [Migration("20260125081243_14041105-1142")]
    public partial class DropTravelTables : Migration
    {
    }
}
