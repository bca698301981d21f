// Stand-in for the Dapper.Oracle package, which no registry serves here.
namespace Dapper.Oracle
{
    public enum OracleMappingType
    {
        NVarchar2,
        Int32,
        RefCursor
    }
}
