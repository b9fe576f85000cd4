using Cydanex.Cronus.Dashboard.Models.DomainAggregates;
using Cydanex.Cronus.Dashboard.Services.Clients;
using System.Collections.Generic;

namespace Cydanex.Cronus.Dashboard.Services.Federation
{
    /// <summary>
    /// Query sent to the federation endpoint for one domain's aggregates. Its Domain property goes
    /// into the JSON body.
    /// </summary>
    public class GetDomainAggregates : IQuery<IEnumerable<AggregateModel>>
    {
        public string Domain { get; set; }

        public GetDomainAggregates(string domain)
        {
            Domain = domain;
        }
    }
}
