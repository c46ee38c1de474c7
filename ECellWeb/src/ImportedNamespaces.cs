// Namespaces that the bill, report, list and workflow pages import; nothing they call is in them.
namespace PELRILOR.SysManager.Utility { }
namespace PELRILOR.BusinessPackage.DbTableManager.Imp { }
namespace PELRILOR.Forms { }
namespace PELRILOR.Workflows.Messaging.Messages { }
