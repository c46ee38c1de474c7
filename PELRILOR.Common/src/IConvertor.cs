/*
 * Converts one T to a TResult, or a whole list at once.
 */
using System.Collections.Generic;

namespace PELRILOR.Common
{
    public interface IConvertor<T, TResult>
    {
         TResult Convert(T data);
         IList<TResult> Convert(IList<T> datalist);
    }
}
