/*
 * Fetches a category's description for one language through Database.Scalar. On a hit it stores
 * the text in Description and answers Success; otherwise it answers NotFound and leaves
 * Description unchanged.
 */
using System.Data.SqlClient;
using GardeTro.Common;

namespace GardeTro.Services
{
    public class Category
    {
        public string Description { get; private set; }

        // Reads the category's description in the given language.
        public Response Read(int id, int languageId)
        {
            object description = Database.Scalar("SELECT [Description] FROM Categories WHERE [ID] = @ID AND [IDLanguage] = @IDLanguage",
                new SqlParameter("@ID", id), new SqlParameter("@IDLanguage", languageId));
            // A null result means no row matched both the ID and the language.
            if (description == null)
                return Response.NotFound;
            Description = (string)description;
            return Response.Success;
        }
    }
}
