/*
 * Makes the inherited IDConvertHelper behaviour available under a service class name and adds
 * nothing.
 */
using PELRILOR.SysManager;
using System.ServiceModel;
namespace SysPlatServiceLibrary
{
    public class TranslateService: IDConvertHelper
    {
    }
}
