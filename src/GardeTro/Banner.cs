/*
 * Looks up the ID of the banner stored for one area and index through Database.Scalar. On a hit it
 * keeps the ID in Id and answers Success; with no row it answers NotFound and leaves Id as it was.
 */
using System.Data.SqlClient;
using GardeTro.Common;

namespace GardeTro.Banners
{
    public class Banner
    {
        public int Id { get; private set; }

        // Reads the banner placed at the given index of a page area.
        public Response ReadAreaBanner(int area, int index)
        {
            object id = Database.Scalar("SELECT [ID] FROM Banners WHERE [IDArea] = @IDArea AND [AreaIndex] = @AreaIndex",
                new SqlParameter("@IDArea", area), new SqlParameter("@AreaIndex", index));
            if (id == null)
                return Response.NotFound;
            // Convert.ToInt32 takes whichever numeric type the ID column comes back as, so a long
            // 7 becomes 7.
            Id = System.Convert.ToInt32(id);
            return Response.Success;
        }
    }
}
