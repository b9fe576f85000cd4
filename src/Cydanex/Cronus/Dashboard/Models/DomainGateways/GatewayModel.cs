/*
 * Name and id of one gateway, read from federation query replies.
 */
namespace Cydanex.Cronus.Dashboard.Models.DomainGateways
{
    public class GatewayModel
    {
        public string Name { get; set; }
        public string Id { get; set; }
    }
}
