using Cydanex.Cronus.Dashboard.Models.DomainGateways;
using Cydanex.Cronus.Dashboard.Services.Clients;
using System.Collections.Generic;

namespace Cydanex.Cronus.Dashboard.Services.Federation
{
    /// <summary>
    /// Query sent to the federation endpoint for one domain's gateways. Its Domain property goes
    /// into the JSON body.
    /// </summary>
    public class GetDomainGateways : IQuery<IEnumerable<GatewayModel>>
    {
        public string Domain { get; set; }

        public GetDomainGateways(string domain)
        {
            Domain = domain;
        }
    }
}
