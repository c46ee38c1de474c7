/*
 * Single and batch add, update, remove and save commands bound to one DataContext.
 */
using System.Data.Linq;
using Microsoft.Win32;

namespace PELRILOR.Common
{
    public interface ILinqCommand<T> :ICommand<T> ,ISingleCommand<T>,ISingleEdit<T>,ISingleSave<T>,IDoubleCommand<T>,IDoubleSave<T>,IDoubleEdit<T> where T : class
    {
        DataContext Context { get; }

    }
}
