/*
 * Keeps connections as one JSON array in a file. Get reads the whole file, and Save reads it,
 * inserts or replaces the entry by Id, and writes the whole array back.
 */
using Cydanex.Cronus.Dashboard.Models.Connections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Cydanex.Cronus.Dashboard.Repository
{
    public class ConnectionRepositoryService : IConnectionRepositoryService
    {
        private readonly string file;

        public ConnectionRepositoryService(string file)
        {
            this.file = file;
        }

        public List<T> Get<T>()
        {
            // A missing file reads as an empty list, so the first Save creates the file.
            if (!File.Exists(file))
                return new List<T>();
            return JsonSerializer.Deserialize<List<T>>(File.ReadAllText(file));
        }

        public void Save(ConnectionModel connection)
        {
            var connections = Get<ConnectionModel>();
            var index = connections.FindIndex(x => x.Id == connection.Id);
            if (index < 0)
                connections.Add(connection);
            else
                connections[index] = connection;
            File.WriteAllText(file, JsonSerializer.Serialize(connections));
        }
    }
}
