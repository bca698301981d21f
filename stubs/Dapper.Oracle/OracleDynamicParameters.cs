// Stand-in for the Dapper.Oracle package, which no registry serves here: a RefCursor is a result set of the call.
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dapper.Oracle
{
    public class OracleDynamicParameters : SqlMapper.IDynamicParameters
    {
        readonly Dictionary<string, MySqlParameter> parameters = new();
        readonly Dictionary<string, DataTable> cursors = new();

        public void Add(string name, object value = null, OracleMappingType? dbType = null, ParameterDirection? direction = null)
        {
            // A RefCursor here adds no command parameter and only reserves a table for a result
            // set, unlike Dapper.Oracle, which binds it as an output cursor parameter.
            if (dbType == OracleMappingType.RefCursor)
                cursors[name] = new DataTable();
            else
                parameters[name] = new MySqlParameter(name, value) { Direction = direction ?? ParameterDirection.Input };
        }

        public void AddParameters(IDbCommand command, SqlMapper.Identity identity)
        {
            foreach (var parameter in parameters.Values)
                command.Parameters.Add(parameter);
        }

        internal void Load(IDataReader reader)
        {
            foreach (var cursor in cursors.Values)
                cursor.Load(reader);
        }

        public T Get<T>(string name)
        {
            if (!cursors.TryGetValue(name, out var cursor))
                return (T)Convert.ChangeType(parameters[name].Value, typeof(T));
            var type = typeof(T).GetGenericArguments()[0];
            var rows = cursor.CreateDataReader().Parse(type).ToArray();
            var array = Array.CreateInstance(type, rows.Length);
            rows.CopyTo(array, 0);
            return (T)(object)array;
        }
    }
}
