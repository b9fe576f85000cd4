using Cydanex.Cronus.Dashboard.Models.DomainPorts;
using Cydanex.Cronus.Dashboard.Services.Clients;
using System.Collections.Generic;

namespace Cydanex.Cronus.Dashboard.Services.Federation
{
    /// <summary>
    /// Query sent to the federation endpoint for one domain's ports. Domain goes into the JSON
    /// body.
    /// </summary>
    public class GetDomainPorts : IQuery<IEnumerable<PortModel>>
    {
        public string Domain { get; set; }

        public GetDomainPorts(string domain)
        {
            Domain = domain;
        }
    }
}
