using Cydanex.Cronus.Dashboard.Models.DomainSagas;
using Cydanex.Cronus.Dashboard.Services.Clients;
using System.Collections.Generic;

namespace Cydanex.Cronus.Dashboard.Services.Federation
{
    /// <summary>
    /// Query sent to the federation endpoint for one domain's sagas. Domain goes into the JSON
    /// body.
    /// </summary>
    public class GetDomainSagas : IQuery<IEnumerable<SagaModel>>
    {
        public string Domain { get; set; }

        public GetDomainSagas(string domain)
        {
            Domain = domain;
        }
    }
}
