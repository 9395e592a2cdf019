using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260331090014_14050111-1239")]
    public partial class AddLanguageCultureColumn : Migration
    {
    }
}
