/*
 * Event data whose constructor stores a reading string, a length and a single-character flag, each
 * returned unchanged by a read-only property.
 */
using System;

namespace ImeComposition
{
	/// <summary>
	/// ConvertedEventArgs の概要の説明です。
	/// </summary>
	public class ConvertedEventArgs : System.EventArgs
	{
		private string yomi;
		private bool  bSingle;
		private int yomiLength = 0;

		public ConvertedEventArgs(string f, bool singleFlag,int friLen)
		{
			yomi = f;
			bSingle = singleFlag;
			// The length is stored as given, not computed from f.
			yomiLength = friLen;
		}

		public string YomiString
		{
			get
			{
				return yomi;
			}
		}
		public int YomiLen
		{
			get
			{
				return yomiLength;
			}
		}
		public bool IsSingleChar
		{
			get
			{
				return bSingle;
			}
		}
	}
}
