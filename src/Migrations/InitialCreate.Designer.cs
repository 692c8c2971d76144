using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace WeltaRia.Migrations
{
    [DbContext(typeof(Data.AppDbContext))]
    [Migration("20240101000000_InitialCreate")]
    partial class InitialCreate
    {
    }
}
