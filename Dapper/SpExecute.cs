/*
 * Fluent builder for a stored procedure call: name it on a connection, add parameters, then supply
 * a mapping that yields a deferred SpExecute<T>. Nothing runs until ExecuteCallAsync, and each
 * call of it runs the procedure again.
 */
using Dapper.Oracle;
using System;
using System.Data;
using System.Threading.Tasks;

namespace Dapper
{
    public static class SpExecuteExtensions
    {
        public static SpExecute WithSpExecute(this IDbConnection connection, string name) => new SpExecute(connection, name);
    }

    public class SpExecute(IDbConnection connection, string name)
    {
        readonly OracleDynamicParameters parameters = new();

        public SpExecute WithDParameters(Action<OracleDynamicParameters> add)
        {
            add(parameters);
            return this;
        }

        public SpExecute<T> WithNonQueryExecuteMapping<T>(Func<OracleDynamicParameters, T> mapping) => new(async () =>
        {
            // The reader's result sets are loaded into the parameters object and the reader is
            // disposed before the mapping runs, so the mapping reads only from parameters.
            using (var reader = await connection.ExecuteReaderAsync(name, parameters, commandType: CommandType.StoredProcedure))
                parameters.Load(reader);
            return mapping(parameters);
        });
    }

    public class SpExecute<T>(Func<Task<T>> call)
    {
        public Task<T> ExecuteCallAsync() => call();
    }
}
