using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace WeltaRia.Migrations
{
    [DbContext(typeof(Data.AppDbContext))]
    [Migration("20240201000000_RemoveNotificationTable")]
    partial class RemoveNotificationTable
    {
    }
}
