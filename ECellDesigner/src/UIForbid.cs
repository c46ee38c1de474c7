/*
 * Declares the internal UIForbid values, numbered 0 to 5.
 */
namespace ECellDesigner
{
    enum UIForbid
    {
        没有 = 0,
        函数参数指定 = 1,
        取数函数 = 2,
        写入函数 = 3,
        //工作流
        工作流定义 = 4,
        数据项管理 = 5
    }
}
