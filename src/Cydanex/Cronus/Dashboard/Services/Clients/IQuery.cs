namespace Cydanex.Cronus.Dashboard.Services.Clients
{
    /// <summary>
    /// Marks a query and names the type of its result.
    /// </summary>
    public interface IQuery<TResult>
    {
    }
}
