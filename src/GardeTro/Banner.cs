using System.Configuration;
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
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["connOne"].ConnectionString))
            {
                SqlCommand cmd = new SqlCommand("SELECT [ID] FROM Banners WHERE [IDArea] = @IDArea AND [AreaIndex] = @AreaIndex", conn);
                cmd.Parameters.AddWithValue("@IDArea", area);
                cmd.Parameters.AddWithValue("@AreaIndex", index);
                conn.Open();
                object id = cmd.ExecuteScalar();
                if (id == null)
                    return Response.NotFound;
                Id = System.Convert.ToInt32(id);
                return Response.Success;
            }
        }
    }
}
