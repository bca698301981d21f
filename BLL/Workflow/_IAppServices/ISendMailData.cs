/*
 * Empty interface for mail-sending data that declares no members.
 */
namespace BLL.Workflow._IAppServices
{
    public interface ISendMailData
    {
    }
}
