/*
 * Declares DataSourceTypes, valued 0 to 2, and IDITreeOperate, whose Open method takes one of
 * those values.
 */
using log4net;

namespace ECellDesigner
{
    public enum DataSourceTypes
    {
        数据表 = 0,
        数据规范 = 1,
        关系视图 = 2
    }

    public interface IDITreeOperate
    {
        bool SetDataSourceState( bool state );
        void Setting();
        void Open( DataSourceTypes dsType );
    }
}
