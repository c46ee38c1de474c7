// 代码中以using引用、但不含类型的命名空间
namespace PELRILOR.Workflows.Server { }
namespace PELRILOR.Workflows.Activities.Core.Custom { }
namespace PELRILOR.Guids { }
namespace PELRILOR.Security { }
namespace PELRILOR.Common.Client { }
namespace PELRILOR.Common.DataAccess { }
namespace PELRILOR.Server.DataModel { }
namespace PELRILOR.Common.Configure { }
