/*
 * Measures how different two pictures are as the sum of squared byte differences, either between
 * two arrays or between an array and unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenrario.Algorithms
{
	public class PictureHelper
	{
		public static decimal Compare(byte[] pic1, byte[] pic2)
		{
			// Arrays of different lengths are reported as maximally different.
			if(pic1.Length != pic2.Length)
			{
				return ulong.MaxValue;
			}

			ulong temp;
			ulong ret = 0;
			for(int i = 0;i < pic1.Length;i++)
			{
				// In unchecked arithmetic a negative difference wraps around, but its square wraps
				// to the same value as the true square, so the sum stays exact while it fits in 64
				// bits.
				temp = ((ulong)pic1[i] - (ulong)pic2[i]);
				ret += temp*temp;
			}

			return (decimal)ret;
		}

		/// <summary>
		/// Reads length bytes from each source, so pic1 must hold at least length bytes.
		/// </summary>
		public static decimal Compare(byte[] pic1, IntPtr vergl, int length)
		{
			ulong temp;
			ulong ret = 0;
			for(int i = 0;i < length;i++)
			{
				temp = ((ulong)pic1[i] - (ulong)Marshal.ReadByte(vergl, i));
				ret += temp*temp;
			}

			return (decimal)ret;
		}
	}
}
