/*
 * Name and id of one saga, read from federation query replies.
 */
namespace Cydanex.Cronus.Dashboard.Models.DomainSagas
{
    public class SagaModel
    {
        public string Name { get; set; }
        public string Id { get; set; }
    }
}
