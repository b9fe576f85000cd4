using Cydanex.Cronus.Dashboard.Models.DomainProjections;
using Cydanex.Cronus.Dashboard.Services.Clients;
using System.Collections.Generic;

namespace Cydanex.Cronus.Dashboard.Services.Federation
{
    /// <summary>
    /// Query sent to the federation endpoint for one domain's projections. Its Domain property
    /// travels in the JSON body of the post.
    /// </summary>
    public class GetDomainProjections : IQuery<IEnumerable<ProjectionModel>>
    {
        public string Domain { get; set; }

        public GetDomainProjections(string domain)
        {
            Domain = domain;
        }
    }
}
