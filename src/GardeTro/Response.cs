/*
 * Results of the GardeTro lookups: a row found, or none.
 */
namespace GardeTro.Common
{
    public enum Response
    {
        Success,
        NotFound
    }
}
