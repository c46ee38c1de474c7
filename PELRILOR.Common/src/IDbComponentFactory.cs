/*
 * Creates a database-backed node for an item together with its batch command.
 */
using System.Data.Linq;

namespace PELRILOR.Common
{
    public interface IDbComponentFactory
    {
        IDbComponent<T> CreateInstance<T>(T data,IDoubleCommand<T> command, bool compistor) where T: class,IDbState,new();
    }
}
