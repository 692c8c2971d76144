using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace WeltaRia.Migrations
{
    [DbContext(typeof(Data.AppDbContext))]
    [Migration("20240301000000_AddServerBookIdAndUpdateThumbnail")]
    partial class AddServerBookIdAndUpdateThumbnail
    {
    }
}
