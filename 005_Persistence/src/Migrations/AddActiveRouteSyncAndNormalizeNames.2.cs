#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    [Migration("20260616092028_14050326-1250")]
    public partial class AddActiveRouteSyncAndNormalizeNames : Migration
    {

    }
}
