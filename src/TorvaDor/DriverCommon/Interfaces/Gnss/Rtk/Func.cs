/*
 * A delegate taking five arguments and returning TResult; inside this namespace it is chosen over
 * System.Func.
 */
using System;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	public delegate TResult Func<T1,T2,T3,T4,T5,TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
}
