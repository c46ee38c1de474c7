/*
 * Declares BaseData as a FormList subclass that adds no members.
 */
using PELRILOR.BusinessPackage.Dao;
using PELRILOR.Model;
using PELRILOR.DataAccess;

namespace PELRILOR.BusinessPackage.Imp
{
    public class BaseData : FormList
    {
    }
}
