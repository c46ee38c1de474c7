/*
 * Reports loading progress as a message string ss together with an integer value v.
 */
using System;

namespace ECellDesigner
{
    public interface ILoading
    {
        void Progress( string ss , int v );
    }
}
