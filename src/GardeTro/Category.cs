using System.Configuration;
using System.Data.SqlClient;
using GardeTro.Common;

namespace GardeTro.Services
{
    public class Category
    {
        public int Id { get; private set; }
        public string Description { get; private set; }

        // Reads the category's description in the given language.
        public Response Read(int id, int languageId)
        {
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["connOne"].ConnectionString))
            {
                SqlCommand cmd = new SqlCommand("SELECT [Description] FROM Categories WHERE [ID] = @ID AND [IDLanguage] = @IDLanguage", conn);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@IDLanguage", languageId);
                conn.Open();
                object description = cmd.ExecuteScalar();
                if (description == null)
                    return Response.NotFound;
                Id = id;
                Description = (string)description;
                return Response.Success;
            }
        }
    }
}
