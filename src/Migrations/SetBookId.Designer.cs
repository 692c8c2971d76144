using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace WeltaRia.Migrations
{
    [DbContext(typeof(Data.AppDbContext))]
    [Migration("20240401000000_SetBookId")]
    partial class SetBookId
    {
    }
}
