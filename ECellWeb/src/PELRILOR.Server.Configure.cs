// OnLineUserMgr and ViewBill import this namespace; nothing they call is in it.
namespace PELRILOR.Server.Configure
{
}
