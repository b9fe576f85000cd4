/*
 * Name and id of one aggregate, read from federation query replies.
 */
namespace Cydanex.Cronus.Dashboard.Models.DomainAggregates
{
    public class AggregateModel
    {
        public string Name { get; set; }
        public string Id { get; set; }
    }
}
