/*
 * Constant route fragments for the home and connections pages.
 */
namespace Cydanex.Cronus.Dashboard.Models
{
    public static class Paths
    {
        public const string HomePath = "";
        public const string ConnectionPath = "connections";
    }
}
