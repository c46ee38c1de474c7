/*
 * Carries a warning number and its text for data contract serialization, with no validation or
 * change tracking.
 */
#pragma warning disable 1591

namespace PELRILOR.Model
{
	using System;
	using System.Runtime.Serialization;

    [Serializable]
	[DataContract]
	public class MessageInfo
	{
		public MessageInfo()
		{
			// Only the number is initialized, so WarnContent stays null until it is set.
			_warnno = ((int)0);
		}

        #region Private Fields

        private int _warnno;
        private string _warncontent;

        #endregion

        #region Public Properties


        [DataMember]
        public string WarnContent
        {
            get { return _warncontent; }
            set { _warncontent = value; }
        }
        [DataMember]
        public int WarnNo
        {
            get { return _warnno; }
            set { _warnno = value; }
        }

        #endregion
    }
}
#pragma warning restore 1591
