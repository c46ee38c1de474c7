/*
 * The static constructor creates a SystemFactory and stores it in Instance before the type's first
 * use.
 */
using System;
using PELRILOR.SysManager;


namespace PELRILOR.Factory
{
	[Serializable]
	public partial class SystemFactory: SysFactory
	{
		static SystemFactory()
		{
			Instance = new SystemFactory();
		}

		public SystemFactory()
		{

		}
	}
}
