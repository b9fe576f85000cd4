/*
 * Name and id of one port, read from federation query replies.
 */
namespace Cydanex.Cronus.Dashboard.Models.DomainPorts
{
    public class PortModel
    {
        public string Name { get; set; }
        public string Id { get; set; }
    }
}
