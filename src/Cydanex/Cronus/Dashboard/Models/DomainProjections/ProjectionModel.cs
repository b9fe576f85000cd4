/*
 * Name and id of one projection, read from federation query replies.
 */
namespace Cydanex.Cronus.Dashboard.Models.DomainProjections
{
    public class ProjectionModel
    {
        public string Name { get; set; }
        public string Id { get; set; }
    }
}
