/*
 * Holds one shared list of font sizes in ascending order, which starts as 6, then 8 to 11, then
 * the even sizes 12 to 28, then 36, 48 and 72. Find looks up an exact size, and Insert adds a size
 * in order.
 */
using System;
using System.Collections.Generic;

namespace ECellDesigner
{
    class FontSizeHelper
    {
        private static FontSizeHelper s_instance;
        public static FontSizeHelper Singleton
        {
            get
            {
                if( s_instance == null )
                {
                    s_instance = new FontSizeHelper();
                }
                return s_instance;
            }
        }
        private FontSizeHelper()
        {
            _sizearr = new List<float>();
            _sizearr.Add( 6 );
            for( int i = 8 ; i < 12 ; i++ )
            {
                _sizearr.Add( i );
            }
            for( int i = 12 ; i < 29 ; i += 2 )
            {
                _sizearr.Add( i );
            }
            _sizearr.Add( 36 );
            _sizearr.Add( 48 );
            _sizearr.Add( 72 );
        }
        private List<float> _sizearr;
        /// <summary>
        /// Returns the live list rather than a copy, so sizes added by Insert are visible to every
        /// caller.
        /// </summary>
        public List<float> GetSizeArr()
        {
            return _sizearr;
        }

        /// <summary>
        /// Halves round to even, so 10.5 gives 10 and 11.5 gives 12.
        /// </summary>
        public float Round( float n )
        {
            return n = float.Parse( Math.Round( n ).ToString() );
        }

        /// <summary>
        /// Inserts the value before the first larger entry and does not reject duplicates. On the
        /// starting list, 13 goes to index 6 and 100 goes to index 17.
        /// </summary>
        public int Insert( float n )
        {
            int index = -1;
            for( int i = 0 ; i < _sizearr.Count ; i++ )
            {
                if( _sizearr[i] > n )
                {
                    index = i;
                    break;
                }
            }
            if( index == -1 )
            {
                index = _sizearr.Count;
            }
            _sizearr.Insert( index, n );
            return index;
        }

        /// <summary>
        /// Uses an exact float match and returns the first matching index, or -1 if there is none.
        /// </summary>
        public int Find( float n )
        {
            for( int i = 0 ; i < _sizearr.Count ; i++ )
            {
                if( _sizearr[i] == n )
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
