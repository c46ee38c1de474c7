/*
 * Field service combining IBaseFieldMap and ICommand<FieldMapInfo>, with a delete check that also
 * takes a form id.
 */
using System;
using PELRILOR.Common;
using PELRILOR.Model;
using System.ServiceModel;

namespace PELRILOR.BusinessPackage
{
    /// <summary>
    /// 字段服务
    /// </summary>
    public interface IFieldMap : IBaseFieldMap, ICommand<FieldMapInfo>
    {
        bool DelFieldCheck(Guid fieldId, Guid tableId, Guid formId);
    }
}
