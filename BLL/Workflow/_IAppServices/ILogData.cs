/*
 * Empty interface for log data that declares no members.
 */
namespace BLL.Workflow._IAppServices
{
    public interface ILogData
    {
    }
}
