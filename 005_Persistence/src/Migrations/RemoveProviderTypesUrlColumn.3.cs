#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Persistence.Migrations
{
    public partial class RemoveProviderTypesUrlColumn : Migration
    {
    }
}
