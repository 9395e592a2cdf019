using Persistence.ApplicationDbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260331064225_14050111-1012")]
    public partial class AddCalendarTypeTable : Migration
    {
    }
}
