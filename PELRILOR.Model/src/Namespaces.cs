// 几个实体文件引用了这两个命名空间，但没有用到其中的任何类型；这里只声明命名空间本身。
namespace PELRILOR.Configuration { }
namespace PELRILOR.DataBaseServer { }
