// ReportDao 的 using 所指、没有类型的命名空间
namespace PELRILOR.Common.Log { }
namespace PELRILOR.Common.CommUtils { }
