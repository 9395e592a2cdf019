using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    [Migration("20260526110411_14050305-1433")]
    public partial class BookingSchemaMigration4 : Migration
    {

    }
}
